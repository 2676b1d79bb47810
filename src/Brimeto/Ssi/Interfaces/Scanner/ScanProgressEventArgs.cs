using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Data of a scan progress event.
    /// </summary>
    public class ScanProgressEventArgs : EventArgs
    {
        private readonly IScanEstimate _scanEstimate;
        private readonly double _percentage;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="scanEstimate">The scan estimate.</param>
        /// <param name="percentage">The percentage done.</param>
        public ScanProgressEventArgs(IScanEstimate scanEstimate, double percentage)
        {
            _scanEstimate = scanEstimate;
            _percentage = percentage;
        }

        /// <summary>
        /// Constructor with no estimate.
        /// </summary>
        /// <param name="percentage">The percentage done.</param>
        public ScanProgressEventArgs(double percentage)
            : this(null, percentage)
        {
        }

        /// <summary>
        /// The scan estimate, or null.
        /// </summary>
        public IScanEstimate ScanEstimate { get { return _scanEstimate; } }
        /// <summary>
        /// The percentage done.
        /// </summary>
        public double Percentage { get { return _percentage; } }
    }
}
