using Brimeto.Ssi.Interfaces.Scanner;
using System;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Implements <see cref="IResolutionSpeed"/>.
    /// </summary>
    public class ResolutionSpeed : IResolutionSpeed
    {
        private readonly double _freqMin;
        /// <summary>
        /// These defaults apply only to the parameterless constructor, where the frequency minimum
        /// is 0 and the maximum 100.
        /// </summary>
        private double _freq = 1.0;
        private double _vertSpeed = 0.1;
        private readonly double _vertSpeedMin = 0.0;
        private readonly double _freqMax = 100.0;
        private readonly double _vertSpeedMax = 100.0;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="frequencyMin">Frequency limit minimal value.</param>
        /// <param name="frequencyMax">Frequency limit maximal value.</param>
        /// <param name="vspeedMin">Vertical speed minimal value.</param>
        /// <param name="vspeedMax">Vertical speed maximal value.</param>
        protected ResolutionSpeed(double frequencyMin, double frequencyMax, double vspeedMin, double vspeedMax)
        {
            // The current frequency and vertical speed keep their defaults of 1.0 and 0.1 and are
            // not checked against the new limits; with a frequency minimum of 5, Frequency still
            // reads 1.0.
            _freqMin = frequencyMin;
            _freqMax = frequencyMax;
            _vertSpeedMin = vspeedMin;
            _vertSpeedMax = vspeedMax;
        }
        /// <summary>
        /// Parameterless Constructor.
        /// </summary>
        protected ResolutionSpeed()
        {}

        /// <summary>
        /// IResolution.
        /// </summary>
        /// <returns><see cref="ResolutionType"/>.Speed.</returns>
        public ResolutionType ResolutionType { get { return ResolutionType.Speed; } }
        /// <summary>
        /// Frequency.
        /// </summary>
        public virtual double Frequency
        {
            get { return _freq; }
            set
            {
                // A NaN value passes both checks, since every comparison with NaN is false.
                if (value < FrequencyMin)
                { throw new ArgumentOutOfRangeException("value", "Lower than minimal value."); }

                if (value > FrequencyMax)
                { throw new ArgumentOutOfRangeException("value", "Greater than maximal value."); }

                _freq = value;
            }
        }
        /// <summary>
        /// Frequency minimal value.
        /// </summary>
        public virtual double FrequencyMin { get { return _freqMin; } }
        /// <summary>
        /// Frequency maximal value.
        /// </summary>
        public virtual double FrequencyMax { get { return _freqMax; } }
        /// <summary>
        /// Vertical speed.
        /// </summary>
        public virtual double VerticalSpeed
        {
            get { return _vertSpeed; }
            set
            {
                if (value < VerticalSpeedMin)
                { throw new ArgumentOutOfRangeException("value", "Lower than minimal value."); }

                if (value > VerticalSpeedMax)
                { throw new ArgumentOutOfRangeException("value", "Greater than maximal value."); }

                _vertSpeed = value;
            }
        }
        /// <summary>
        /// Vertical speed minimal value.
        /// </summary>
        public virtual double VerticalSpeedMin { get { return _vertSpeedMin; } }
        /// <summary>
        /// Vertical speed maximal value.
        /// </summary>
        public virtual double VerticalSpeedMax { get { return _vertSpeedMax; } }

        /// <summary>
        /// IEquatable.
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
            { return false; }

            if (!(other is IResolutionSpeed))
            { return false; }

            // Both frequency and vertical speed must be identical; the tolerance of double.Epsilon
            // allows no rounding difference.
            if (Math.Abs(Frequency - ((IResolutionSpeed)other).Frequency) < double.Epsilon)
            { return (Math.Abs(VerticalSpeed - ((IResolutionSpeed)other).VerticalSpeed) < double.Epsilon); }

            return false;
        }
    }
}
