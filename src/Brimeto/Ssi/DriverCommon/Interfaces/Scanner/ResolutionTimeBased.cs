/*
 * Holds a scan time limit as a TimeSpan that must stay within inclusive bounds. The parameterless
 * constructor keeps the default bounds of zero and TimeSpan.MaxValue, so any non-negative limit is
 * accepted. The other constructor replaces only the bounds and leaves the limit at zero, even if
 * zero is below the new minimum. Equals compares limits exactly and ignores the bounds.
 */
using Brimeto.Ssi.Interfaces.Scanner;
using System;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Implements <see cref="IResolutionTimeBased"/>.
    /// </summary>
    public class ResolutionTimeBased : IResolutionTimeBased
    {
        private readonly TimeSpan _timeLimitMin = TimeSpan.Zero;
        private TimeSpan _timeLimit = TimeSpan.Zero;
        /// <summary>
        /// These field initializers run before either constructor body. The two-argument
        /// constructor then overwrites the bounds, which is allowed for readonly fields.
        /// </summary>
        private readonly TimeSpan _timeLimitMax = TimeSpan.MaxValue;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="timeLimitMin">Minimal resolution value.</param>
        /// <param name="timeLimitMax">Maximal resolution value.</param>
        protected ResolutionTimeBased(TimeSpan timeLimitMin, TimeSpan timeLimitMax)
        {
            _timeLimitMin = timeLimitMin;
            _timeLimitMax = timeLimitMax;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ResolutionTimeBased()
        { }

        /// <summary>
        /// IResolution.
        /// </summary>
        /// <returns><see cref="ResolutionType"/>.TimeBased.</returns>
        public ResolutionType ResolutionType { get { return ResolutionType.TimeBased; } }
        /// <summary>
        /// IResolutionTimeBased.
        /// </summary>
        public virtual TimeSpan TimeLimit
        {
            get { return _timeLimit; }
            set
            {
                // Both bounds are inclusive, compared tick by tick. With bounds of 1 s and 10 s,
                // 10 s is accepted, while 10 s plus one tick throws. Negative spans are rejected
                // under the default bounds.
                if (value < TimeLimitMin) { throw new ArgumentOutOfRangeException("value", "Lower than minimal value."); }

                if (value > TimeLimitMax) { throw new ArgumentOutOfRangeException("value", "Greater than maximal value."); }

                _timeLimit = value;
            }
        }
        /// <summary>
        /// Minimal resolution interval.
        /// </summary>
        public virtual TimeSpan TimeLimitMin { get { return _timeLimitMin; } }
        /// <summary>
        /// Maximal resolution interval.
        /// </summary>
        public virtual TimeSpan TimeLimitMax { get { return _timeLimitMax; } }

        /// <summary>
        /// IEquatable.
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
            { return false; }

            // TimeSpan equality is exact to the tick, so no tolerance is needed here, unlike the
            // double-based resolutions.
            if (other is IResolutionTimeBased)
            { return TimeLimit == (other as IResolutionTimeBased).TimeLimit; }

            return false;
        }
    }
}
