using System;

namespace Brimeto.Ssi.Interfaces.Utilities.Time
{
    /// <summary>
    /// Implementation of <see cref="ITimeEstimate"/>.
    /// </summary>
    public class TimeEstimate : ITimeEstimate
    {
        private readonly TimeSpan _predictedTime;

        /// <summary>
        /// Constructor with a zero predicted time.
        /// </summary>
        public TimeEstimate()
            : this(TimeSpan.Zero)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="predictedTime">Predicted time of finishing.</param>
        public TimeEstimate(TimeSpan predictedTime)
        {
            _predictedTime = predictedTime;
        }

        /// <summary>
        /// Predicted time of finishing.
        /// </summary>
        public TimeSpan PredictedTime { get { return _predictedTime; } }
    }
}
