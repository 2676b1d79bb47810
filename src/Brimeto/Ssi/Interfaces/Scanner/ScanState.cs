namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Stages of a scan.
    /// </summary>
    public enum ScanState
    {
        /// <summary>Idle, ready for a new scan.</summary>
        IdleForNewScan,
        /// <summary>Scanning.</summary>
        Scanning,
        /// <summary>Suspended.</summary>
        Suspended,
        /// <summary>A stop is pending.</summary>
        Stopping,
        /// <summary>Stopped before completion.</summary>
        Stopped,
        /// <summary>The scan completed.</summary>
        ScanComplete
    }
}
