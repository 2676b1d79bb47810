namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Resolution as an angular interval.
    /// </summary>
    public interface IResolutionAngular : IScanResolution
    {
        /// <summary>
        /// Interval in radian.
        /// </summary>
        SphericalAngles IntervalInRadian { get; set; }
    }
}
