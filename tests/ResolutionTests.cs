/*
 * Checks the range limits and equality of the five resolution kinds. Angular and preset
 * resolutions are built directly. Spatial, speed and time-based ones go through small private
 * subclasses that pass fixed limits to their base constructors. Each test sets values inside and
 * just outside the limits, expecting ArgumentOutOfRangeException outside. It also compares
 * resolutions with equal values, differing values and other kinds.
 */
using System;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;
using Xunit;

namespace Brimeto.Ssi.Tests
{
    public class ResolutionTests
    {
        /// <summary>
        /// Min and Max give the range shared by the angular and preset tests.
        /// </summary>
        private static readonly SphericalAngles Min = new SphericalAngles(0.001, 0.001);
        private static readonly SphericalAngles Max = new SphericalAngles(0.01, 0.01);

        private class Spatial : ResolutionSpatial
        {
            /// <summary>
            /// The limits are 0.01 to 1.0 m, so 0.001 and 2.0 throw while 0.5 is kept.
            /// </summary>
            public Spatial() : base(0.01, 1.0) { }
        }

        private class Speed : ResolutionSpeed
        {
            /// <summary>
            /// The arguments are frequency 1 to 50 and vertical speed 0 to 2, matching the values
            /// that throw below: 0.5, 60, -0.1 and 3.
            /// </summary>
            public Speed() : base(1.0, 50.0, 0.0, 2.0) { }
        }

        private class TimeBased : ResolutionTimeBased
        {
            /// <summary>
            /// The limits are one second to ten minutes, so 999 ms and 11 minutes throw.
            /// </summary>
            public TimeBased() : base(TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(10)) { }
        }

        [Fact]
        public void AngularKeepsValuesInsideItsRangeAndStartsAtMaximum()
        {
            var resolution = new ResolutionAngular(Min, Max);
            Assert.Equal(Max, resolution.IntervalInRadian);

            // Vertical 0.02 is above Max's 0.01 yet is accepted. That is consistent with a range
            // check by SphericalAngles.CompareTo, where horizontal 0.005 already falls inside.
            var inside = new SphericalAngles(0.005, 0.02);
            resolution.IntervalInRadian = inside;
            Assert.Equal(inside, resolution.IntervalInRadian);
        }

        [Fact]
        public void AngularOutsideItsRangeThrows()
        {
            var resolution = new ResolutionAngular(Min, Max);
            // This value ties Min horizontally and falls below it vertically. The next one exceeds
            // Max horizontally.
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInRadian = new SphericalAngles(0.001, 0.0005));
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInRadian = new SphericalAngles(0.02, 0.001));
            // A rejected value leaves the interval unchanged.
            Assert.Equal(Max, resolution.IntervalInRadian);
        }

        [Fact]
        public void AngularEqualityComparesIntervals()
        {
            var resolution = new ResolutionAngular(Min, Max);
            var same = new ResolutionAngular(Min, Max);
            var other = new ResolutionAngular(Min, Max) { IntervalInRadian = Min };

            Assert.True(resolution.Equals(same));
            Assert.False(resolution.Equals(other));
            // A resolution of another kind never equals an angular one.
            Assert.False(resolution.Equals(new Spatial()));
        }

        [Fact]
        public void PresetTakesItsRangeFromTheDelegate()
        {
            // Low gets 0.01 to 0.1; every other preset gets Min to Max.
            Func<PresetType, SphericalAngles[]> table = preset => preset == PresetType.Low
                ? new[] { new SphericalAngles(0.01, 0.01), new SphericalAngles(0.1, 0.1) }
                : new[] { Min, Max };
            var resolution = new ResolutionPresetAngular(PresetType.Low, new[] { PresetType.Low, PresetType.High }, table);
            Assert.Equal(new SphericalAngles(0.1, 0.1), resolution.IntervalInRadian);

            // 0.05 fits Low's range. After switching to High it lies above Max, so the interval is
            // expected to reset to High's maximum and a later set of 0.05 to throw.
            resolution.IntervalInRadian = new SphericalAngles(0.05, 0.05);
            resolution.PresetType = PresetType.High;
            Assert.Equal(Min, resolution.ResolutionMin);
            Assert.Equal(Max, resolution.ResolutionMax);
            Assert.Equal(Max, resolution.IntervalInRadian);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInRadian = new SphericalAngles(0.05, 0.05));
        }

        [Fact]
        public void PresetEqualityNeedsTheSamePreset()
        {
            Func<PresetType, SphericalAngles[]> table = preset => new[] { Min, Max };
            var presets = new[] { PresetType.Low, PresetType.High };
            var low = new ResolutionPresetAngular(PresetType.Low, presets, table);

            Assert.True(low.Equals(new ResolutionPresetAngular(PresetType.Low, presets, table)));
            Assert.False(low.Equals(new ResolutionPresetAngular(PresetType.High, presets, table)));
            // Equal ranges are not enough, because a preset resolution differs from a plain
            // angular one.
            Assert.False(low.Equals(new ResolutionAngular(Min, Max)));
        }

        [Fact]
        public void SpatialChecksRangeAndEquality()
        {
            var resolution = new Spatial();
            resolution.IntervalInMeter = 0.5;
            Assert.Equal(0.5, resolution.IntervalInMeter);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInMeter = 0.001);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInMeter = 2.0);

            // Equality compares the interval value, not the instance.
            Assert.True(resolution.Equals(new Spatial { IntervalInMeter = 0.5 }));
            Assert.False(resolution.Equals(new Spatial { IntervalInMeter = 0.2 }));
            Assert.False(resolution.Equals(new TimeBased()));
        }

        [Fact]
        public void SpeedChecksBothRangesAndEquality()
        {
            var resolution = new Speed { Frequency = 10.0, VerticalSpeed = 1.0 };
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.Frequency = 0.5);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.Frequency = 60.0);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.VerticalSpeed = -0.1);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.VerticalSpeed = 3.0);

            Assert.True(resolution.Equals(new Speed { Frequency = 10.0, VerticalSpeed = 1.0 }));
            Assert.False(resolution.Equals(new Speed { Frequency = 20.0, VerticalSpeed = 1.0 }));
            Assert.False(resolution.Equals(new Speed { Frequency = 10.0, VerticalSpeed = 1.5 }));
            Assert.False(resolution.Equals(new Spatial()));
        }

        [Fact]
        public void TimeBasedChecksRangeAndEquality()
        {
            var resolution = new TimeBased { TimeLimit = TimeSpan.FromMinutes(10) };
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.TimeLimit = TimeSpan.FromMilliseconds(999));
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.TimeLimit = TimeSpan.FromMinutes(11));

            Assert.True(resolution.Equals(new TimeBased { TimeLimit = TimeSpan.FromMinutes(10) }));
            Assert.False(resolution.Equals(new TimeBased { TimeLimit = TimeSpan.FromMinutes(1) }));
            Assert.False(resolution.Equals(new Speed()));
        }
    }
}
