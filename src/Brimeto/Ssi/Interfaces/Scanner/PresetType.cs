namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Resolution presets, from coarse to fine.
    /// </summary>
    public enum PresetType
    {
        /// <summary>Coarse.</summary>
        Low,
        /// <summary>Medium.</summary>
        Medium,
        /// <summary>Fine.</summary>
        High,
        /// <summary>Finest.</summary>
        Highest
    }
}
