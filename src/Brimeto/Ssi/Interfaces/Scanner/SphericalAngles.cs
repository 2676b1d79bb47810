using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A horizontal and a vertical angle, in radian.
    /// </summary>
    public struct SphericalAngles : IComparable<SphericalAngles>
    {
        private readonly double _horizontalAngle;
        private readonly double _verticalAngle;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="horizontalAngle">Horizontal angle in radian.</param>
        /// <param name="verticalAngle">Vertical angle in radian.</param>
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            _horizontalAngle = horizontalAngle;
            _verticalAngle = verticalAngle;
        }

        /// <summary>
        /// Horizontal angle in radian.
        /// </summary>
        public double HorizontalAngle { get { return _horizontalAngle; } }
        /// <summary>
        /// Vertical angle in radian.
        /// </summary>
        public double VerticalAngle { get { return _verticalAngle; } }

        /// <summary>
        /// Orders by the horizontal angle, the vertical angle breaking a tie.
        /// </summary>
        public int CompareTo(SphericalAngles other)
        {
            int horizontal = _horizontalAngle.CompareTo(other._horizontalAngle);
            return horizontal != 0 ? horizontal : _verticalAngle.CompareTo(other._verticalAngle);
        }
    }
}
