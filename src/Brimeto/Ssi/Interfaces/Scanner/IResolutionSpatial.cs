namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Resolution as a spatial interval.
    /// </summary>
    public interface IResolutionSpatial : IScanResolution
    {
        /// <summary>
        /// Interval in meter.
        /// </summary>
        double IntervalInMeter { get; set; }
    }
}
