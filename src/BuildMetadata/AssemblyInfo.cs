using System.Reflection;
using BuildMetadata;

[assembly: AssemblyCompany(BuildConstants.Company)]
[assembly: AssemblyProduct(BuildConstants.Product)]
[assembly: AssemblyCopyright(BuildConstants.Copyright)]
[assembly: AssemblyVersion(BuildConstants.ProductVersion)]
[assembly: AssemblyFileVersion(BuildConstants.FullVersion)]
[assembly: Version(BuildConstants.FullVersion)]
