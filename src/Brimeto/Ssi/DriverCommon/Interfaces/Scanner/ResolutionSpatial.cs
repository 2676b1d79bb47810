/*
 * Holds a spatial scan interval in meters, kept within inclusive bounds that are fixed at
 * construction. The constructors are protected, so only subclasses create instances. Neither
 * constructor sets the interval, so it starts at 0 even when 0 lies outside the bounds. The
 * parameterless constructor leaves both bounds at 0, so only 0 can be assigned unless a subclass
 * overrides the virtual bounds. Equals compares intervals only.
 */
using System;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Implements <see cref="IResolutionSpatial"/>.
    /// </summary>
    public class ResolutionSpatial : IResolutionSpatial
    {
        private readonly double _resolutionMin;
        private double _intervalInMeter;
        private readonly double _resolutionMax;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="resolutionMin">Minimal resolution value.</param>
        /// <param name="resolutionMax">Maximal resolution value.</param>
        protected ResolutionSpatial(double resolutionMin, double resolutionMax)
        {
            _resolutionMin = resolutionMin;
            _resolutionMax = resolutionMax;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ResolutionSpatial()
        { }

        /// <summary>
        /// IResolution.
        /// </summary>
        /// <returns><see cref="ResolutionType"/>.Spatial.</returns>
        public ResolutionType ResolutionType { get { return ResolutionType.Spatial; } }
        /// <summary>
        /// IResolutionSpatial.
        /// </summary>
        public virtual double IntervalInMeter
        {
            get { return _intervalInMeter; }
            set
            {
                // Both bounds are inclusive. With bounds 0.01 and 0.5, 0.5 is stored and 0.51
                // throws. A NaN value fails neither comparison, so it is stored.
                if (value < ResolutionMin)
                { throw new ArgumentOutOfRangeException("value", "Lower than minimal value."); }

                if (value > ResolutionMax)
                { throw new ArgumentOutOfRangeException("value", "Greater than maximal value."); }

                _intervalInMeter = value;
            }
        }
        /// <summary>
        /// Minimal resolution interval.
        /// </summary>
        public virtual double ResolutionMin { get { return _resolutionMin; } }
        /// <summary>
        /// Maximal resolution interval.
        /// </summary>
        public virtual double ResolutionMax { get { return _resolutionMax; } }

        /// <summary>
        /// IEquatable.
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
            { return false; }

            // The comparison uses double.Epsilon, so it passes only when the two intervals are
            // exactly equal. The bounds are not compared.
            if (other is IResolutionSpatial)
            { return Math.Abs(IntervalInMeter - (other as IResolutionSpatial).IntervalInMeter) < double.Epsilon; }

            return false;
        }
    }
}
