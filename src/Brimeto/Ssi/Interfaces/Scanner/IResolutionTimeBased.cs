using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Resolution as a time limit.
    /// </summary>
    public interface IResolutionTimeBased : IScanResolution
    {
        /// <summary>
        /// Time limit.
        /// </summary>
        TimeSpan TimeLimit { get; set; }
    }
}
