using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A scan resolution.
    /// </summary>
    public interface IScanResolution : IEquatable<IScanResolution>
    {
        /// <summary>
        /// Kind of the resolution.
        /// </summary>
        ResolutionType ResolutionType { get; }
    }
}
