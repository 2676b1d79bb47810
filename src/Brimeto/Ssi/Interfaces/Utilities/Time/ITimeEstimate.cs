using System;

namespace Brimeto.Ssi.Interfaces.Utilities.Time
{
    /// <summary>
    /// Estimate of a process's time.
    /// </summary>
    public interface ITimeEstimate
    {
        /// <summary>
        /// Predicted time of finishing.
        /// </summary>
        TimeSpan PredictedTime { get; }
    }
}
