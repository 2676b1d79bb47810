namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Resolution as frequency and vertical speed.
    /// </summary>
    public interface IResolutionSpeed : IScanResolution
    {
        /// <summary>
        /// Frequency.
        /// </summary>
        double Frequency { get; set; }
        /// <summary>
        /// Vertical speed.
        /// </summary>
        double VerticalSpeed { get; set; }
    }
}
