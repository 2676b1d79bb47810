/*
 * Checks that the scanner library's assembly carries the expected assembly version, file version
 * and product name, including the custom VersionAttribute.
 */
using System.Linq;
using System.Reflection;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Xunit;

namespace Brimeto.Ssi.Tests
{
    public class BuildMetadataTests
    {
        [Fact]
        public void AssemblyCarriesTheBuildConstants()
        {
            Assembly assembly = typeof(SsiScannerBase).Assembly;
            Assert.Equal("2018.0.0.0", assembly.GetName().Version.ToString());
            Assert.Equal("2018.0.153.16647", assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
            Assert.Equal("Brimeto Precision SDK", assembly.GetCustomAttribute<AssemblyProductAttribute>().Product);

            // The attribute is found by its full type name and read by reflection, so no reference
            // to its type is needed. Single fails if the attribute is absent or repeated.
            object version = assembly.GetCustomAttributes().Single(a => a.GetType().FullName == "BuildMetadata.VersionAttribute");
            Assert.Equal("2018.0.153.16647", version.GetType().GetProperty("Version").GetValue(version));
        }
    }
}
