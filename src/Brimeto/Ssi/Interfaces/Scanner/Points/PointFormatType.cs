namespace Brimeto.Ssi.Interfaces.Scanner.Points
{
    /// <summary>
    /// Formats of scanned points.
    /// </summary>
    public enum PointFormatType
    {
        /// <summary>Points with X, Y and Z.</summary>
        XYZ
    }
}
