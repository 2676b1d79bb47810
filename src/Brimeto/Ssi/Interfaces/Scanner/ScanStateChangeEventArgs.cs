using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Data of a scan state change event.
    /// </summary>
    public class ScanStateChangeEventArgs : EventArgs
    {
        private readonly ScanState _scanState;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="scanState">The new scan state.</param>
        public ScanStateChangeEventArgs(ScanState scanState)
        {
            _scanState = scanState;
        }

        /// <summary>
        /// The new scan state.
        /// </summary>
        public ScanState ScanState { get { return _scanState; } }
    }
}
