using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Data of a scan data event.
    /// </summary>
    public class ScanDataEventArgs : EventArgs
    {
        private readonly IEnumerable<I3DPoint> _pointSet;
        private readonly PointFormatType _format;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pointSet">The point set.</param>
        /// <param name="format">The format.</param>
        public ScanDataEventArgs(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            _pointSet = pointSet;
            _format = format;
        }

        /// <summary>
        /// The point set.
        /// </summary>
        public IEnumerable<I3DPoint> PointSet { get { return _pointSet; } }
        /// <summary>
        /// The format of the points.
        /// </summary>
        public PointFormatType Format { get { return _format; } }
    }
}
