using System;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Implementation of <see cref="IScanEstimate"/>.
    /// </summary>
    public class ScanEstimate : IScanEstimate
    {
        private ITimeEstimate _timeEstimate;
        private int _pointsNumberRemaining;
        private int _pointsNumberScanned;
        private int _pointsNumberPredicted;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ScanEstimate()
        {
            // All counts start at zero, and the time estimate is never null with this constructor.
            TimeEstimate = new TimeEstimate();
            PointsNumberRemaining = 0;
            PointsNumberScanned = 0;
            PointsNumberPredicted = 0;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="timeEstimate">Estimated time of scanning <see cref="TimeEstimate"/>.</param>
        /// <param name="scanned">Count of scanned points.</param>
        /// <param name="remaining">Count of remaining points.</param>
        /// <param name="predicted">Count of predicted measurements.</param>
        public ScanEstimate(TimeEstimate timeEstimate, int scanned, int remaining, int predicted)
        {
            // The time estimate is stored as given; a null argument leaves TimeEstimate null.
            TimeEstimate = timeEstimate;
            // The counts are stored without checks, so they need not add up and may be negative.
            PointsNumberPredicted = predicted;
            PointsNumberRemaining = remaining;
            PointsNumberScanned = scanned;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="predictedTime">Predicted time of finishing the scanning process.</param>
        /// <param name="predictedPoints">Predicted number of points.</param>
        public ScanEstimate(TimeSpan predictedTime, int predictedPoints)
        {
            TimeEstimate = new TimeEstimate(predictedTime);
            PointsNumberPredicted = predictedPoints;
            // Only a prediction is known here, so scanned and remaining are both zero.
            PointsNumberRemaining = 0;
            PointsNumberScanned = 0;
        }

        /// <summary>
        /// Time estimate <see cref="ITimeEstimate"/>.
        /// </summary>
        public ITimeEstimate TimeEstimate { get { return _timeEstimate; } private set { _timeEstimate = value; } }
        /// <summary>
        /// Count of remaining points.
        /// </summary>
        public int PointsNumberRemaining { get { return _pointsNumberRemaining; } private set { _pointsNumberRemaining = value; } }
        /// <summary>
        /// Count of scanned points.
        /// </summary>
        public int PointsNumberScanned { get { return _pointsNumberScanned; } private set { _pointsNumberScanned = value; } }
        /// <summary>
        /// Count of predicted measurements.
        /// </summary>
        public int PointsNumberPredicted { get { return _pointsNumberPredicted; } private set { _pointsNumberPredicted = value; } }
    }
}
