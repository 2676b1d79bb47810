namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Kinds of scan resolution.
    /// </summary>
    public enum ResolutionType
    {
        /// <summary>Angular interval.</summary>
        Angular,
        /// <summary>Preset angular interval.</summary>
        Preset,
        /// <summary>Spatial interval.</summary>
        Spatial,
        /// <summary>Frequency and vertical speed.</summary>
        Speed,
        /// <summary>Time limit.</summary>
        TimeBased
    }
}
