/*
 * Checks that ScanEstimate returns the time estimate and the three counts it was built with. It
 * also checks that the parameterless constructor gives a non-null time estimate and counts summing
 * to zero.
 */
using System;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Utilities.Time;
using Xunit;

namespace Brimeto.Ssi.Tests
{
    public class ScanEstimateTests
    {
        [Fact]
        public void EstimateKeepsTheTimeAndCountsGiven()
        {
            var time = new TimeEstimate(TimeSpan.FromSeconds(30));
            var estimate = new ScanEstimate(time, 3, 7, 10);
            // Assert.Same requires the very instance passed in to come back.
            Assert.Same(time, estimate.TimeEstimate);
            Assert.Equal(3, estimate.PointsNumberScanned);
            Assert.Equal(7, estimate.PointsNumberRemaining);
            Assert.Equal(10, estimate.PointsNumberPredicted);

            var empty = new ScanEstimate();
            Assert.NotNull(empty.TimeEstimate);
            Assert.Equal(0, empty.PointsNumberScanned + empty.PointsNumberRemaining + empty.PointsNumberPredicted);
        }
    }
}
