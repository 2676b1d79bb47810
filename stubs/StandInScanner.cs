// Stand-in for a scanner device and its driver: no device is here, so this one "measures" the
// points it is given, one at a time on the calling thread, through SsiScannerBase's events.
using System.Collections.Generic;
using Brimeto.Ssi;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Stubs
{
    /// <summary>
    /// Stand-in scanner that measures the points it was constructed with.
    /// </summary>
    public class StandInScanner : SsiScannerBase
    {
        private readonly IList<I3DPoint> _points;
        private int _measured;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="points">The points the device will measure.</param>
        public StandInScanner(IList<I3DPoint> points)
            : base(new StandInSensor())
        {
            _points = points;
        }

        /// <summary>
        /// Starts measuring from the first point.
        /// </summary>
        public override void StartScan(IScanParameter scanParameter)
        {
            ScanningState = ScanState.IdleForNewScan;
            _measured = 0;
            Measure();
        }

        /// <summary>
        /// Stops the scan; the device acknowledges at once.
        /// </summary>
        public override void StopScan()
        {
            ScanningState = ScanState.Stopping;
            FireScanComplete();
        }

        /// <summary>
        /// Suspends the scan where it is.
        /// </summary>
        public override void SuspendScan()
        {
            ScanningState = ScanState.Suspended;
        }

        /// <summary>
        /// Reports the progress so far and measures on.
        /// </summary>
        public override void ResumeScan()
        {
            FireScanStatusUpdateEvent(LatestScanEstimate, Percentage());
            Measure();
        }

        /// <summary>
        /// Creates the stand-in's scan parameter.
        /// </summary>
        public override IScanParameter CreateScanParameter()
        {
            return new StandInScanParameter();
        }

        private void Measure()
        {
            while (_measured < _points.Count
                && (ScanningState == ScanState.IdleForNewScan || ScanningState == ScanState.Scanning))
            {
                I3DPoint point = _points[_measured++];
                FireScanDataEvent(new[] { point }, PointFormatType.XYZ);
                FireScanStatusUpdateEvent(new ScanEstimate(new TimeEstimate(), _measured, _points.Count - _measured, _points.Count), Percentage());
            }

            if (_measured == _points.Count && ScanningState == ScanState.Scanning)
            {
                FireScanComplete();
            }
        }

        private double Percentage()
        {
            return 100.0 * _measured / _points.Count;
        }
    }

    /// <summary>
    /// The stand-in scanner's sensor.
    /// </summary>
    public class StandInSensor : SensorBase
    {
    }

    /// <summary>
    /// A measured point.
    /// </summary>
    public class StandInPoint : I3DPoint
    {
        private readonly double _x;
        private readonly double _y;
        private readonly double _z;

        /// <summary>
        /// Constructor.
        /// </summary>
        public StandInPoint(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        /// <summary>X coordinate.</summary>
        public double X { get { return _x; } }
        /// <summary>Y coordinate.</summary>
        public double Y { get { return _y; } }
        /// <summary>Z coordinate.</summary>
        public double Z { get { return _z; } }
    }

    /// <summary>
    /// The stand-in scanner's scan parameter.
    /// </summary>
    public class StandInScanParameter : IScanParameter
    {
    }
}
