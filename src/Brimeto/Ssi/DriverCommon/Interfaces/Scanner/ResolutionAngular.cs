/*
 * Holds an angular scan resolution as a pair of spherical angles that must stay between a minimum
 * and a maximum, and compares it with other resolutions. The constructor stores both bounds and
 * then assigns the maximum through the checked setter, so a new instance starts at its coarsest
 * allowed interval. Ordering against the bounds uses SphericalAngles.CompareTo, while equality
 * compares the horizontal and vertical angles one by one. Subclasses may write the protected
 * fields directly, which skips the range check.
 */
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Scanner;
using System;
using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Implements <see cref="IResolutionAngular"/> interface.
    /// </summary>
    public class ResolutionAngular : IResolutionAngular, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Protected so a subclass can replace the bounds and current value together without
        /// passing through the IntervalInRadian setter.
        /// </summary>
        protected SphericalAngles _resolutionMin;
        protected SphericalAngles _resolutionMax;
        protected SphericalAngles _resolution;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="resolutionMin">Minimal resolution value.</param>
        /// <param name="resolutionMax">Maximal resolution value.</param>
        public ResolutionAngular(SphericalAngles resolutionMin, SphericalAngles resolutionMax)
        {
            _resolutionMin = resolutionMin;
            _resolutionMax = resolutionMax;
            // Must run after both bounds are stored, because the setter checks against
            // ResolutionMin and ResolutionMax. If resolutionMax compares lower than resolutionMin,
            // this line throws ArgumentOutOfRangeException.
            IntervalInRadian = resolutionMax;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public ResolutionAngular()
        { }

        /// <summary>
        /// IResolution.
        /// </summary>
        /// <returns><see cref="ResolutionType"/>.Angular.</returns>
        public virtual ResolutionType ResolutionType { get { return ResolutionType.Angular; } }
        /// <summary>
        /// IResolutionAngular interal in radian.
        /// </summary>
        public virtual SphericalAngles IntervalInRadian
        {
            get { return _resolution; }

            set
            {
                // Both bounds are inclusive: a value that compares equal to the minimum or the
                // maximum is accepted.
                if (value.CompareTo(ResolutionMin) < 0)
                { throw new ArgumentOutOfRangeException("value", "Angular resolution lower than minimal value."); }

                if (value.CompareTo(ResolutionMax) > 0)
                { throw new ArgumentOutOfRangeException("value", "Angular resolution greater than maximal value."); }

                // The field changes only after both checks pass, so a rejected value leaves the
                // previous resolution in place.
                _resolution = value;
            }
        }
        /// <summary>
        /// Minimal resolution interval.
        /// </summary>
        public virtual SphericalAngles ResolutionMin { get { return _resolutionMin; } }
        /// <summary>
        /// Maximal resolution interval.
        /// </summary>
        public virtual SphericalAngles ResolutionMax { get { return _resolutionMax; } }

        /// <summary>
        /// IEquatable.
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
            { return false; }

            // Any IResolutionAngular implementation matches, and only the current intervals are
            // compared, not the bounds.
            if (other is IResolutionAngular otherAngularResolution)
            {
                SphericalAngles current = IntervalInRadian;
                // double.Epsilon is the smallest positive double, so this passes only when both
                // differences are exactly zero. For example, 0.001 and 0.0010000000000000002
                // compare unequal, and a NaN angle never compares equal.
                return (Math.Abs(current.HorizontalAngle - otherAngularResolution.IntervalInRadian.HorizontalAngle) < double.Epsilon
                    && Math.Abs(current.VerticalAngle - otherAngularResolution.IntervalInRadian.VerticalAngle) < double.Epsilon);
            }

            return false;
        }
    }
}
