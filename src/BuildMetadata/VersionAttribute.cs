/*
 * Declares an assembly-level version attribute, allowed once per assembly, and a set of build
 * metadata string constants.
 */
using System;

namespace BuildMetadata
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	class VersionAttribute : Attribute
	{
		public VersionAttribute(string versionString)
		{
			// Null throws ArgumentNullException; any other string, including an empty one, is
			// stored unchanged.
			if (versionString == null)
				throw new ArgumentNullException("version");
            Version = versionString;
		}
        public string Version { get; private set; }
	}

    static class BuildConstants
    {
        internal const string Company = "Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
        internal const string ProductVersion = "2018.0.0.0";
        internal const string FullVersion = "2018.0.153.16647";
    }

}
