using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A scanner.
    /// </summary>
    public interface ISsiScanner
    {
        /// <summary>
        /// Starts a scan.
        /// </summary>
        void StartScan(IScanParameter scanParameter);
        /// <summary>
        /// Stops the scan.
        /// </summary>
        void StopScan();
        /// <summary>
        /// Suspends the scan.
        /// </summary>
        void SuspendScan();
        /// <summary>
        /// Resumes a suspended scan.
        /// </summary>
        void ResumeScan();
        /// <summary>
        /// Creates the scanner's scan parameter.
        /// </summary>
        IScanParameter CreateScanParameter();

        /// <summary>
        /// This event occurs when data point arrives.
        /// </summary>
        event EventHandler<ScanDataEventArgs> ScanData;
        /// <summary>
        /// This event occurs for any change in the scan progress.
        /// </summary>
        event EventHandler<ScanProgressEventArgs> ScanProgress;
        /// <summary>
        /// This event occurs when the scanning process changes stage.
        /// </summary>
        event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;
        /// <summary>
        /// The current scanning stage.
        /// </summary>
        ScanState ScanningState { get; }

        /// <summary>
        /// The interface type.
        /// </summary>
        InterfaceType InterfaceType { get; }
    }
}
