namespace Brimeto.Ssi.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point in space.
    /// </summary>
    public interface I3DPoint
    {
        /// <summary>X coordinate.</summary>
        double X { get; }
        /// <summary>Y coordinate.</summary>
        double Y { get; }
        /// <summary>Z coordinate.</summary>
        double Z { get; }
    }
}
