using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Estimate of a scan's time and points.
    /// </summary>
    public interface IScanEstimate
    {
        /// <summary>
        /// Time estimate.
        /// </summary>
        ITimeEstimate TimeEstimate { get; }
        /// <summary>
        /// Count of remaining points.
        /// </summary>
        int PointsNumberRemaining { get; }
        /// <summary>
        /// Count of scanned points.
        /// </summary>
        int PointsNumberScanned { get; }
        /// <summary>
        /// Count of predicted measurements.
        /// </summary>
        int PointsNumberPredicted { get; }
    }
}
