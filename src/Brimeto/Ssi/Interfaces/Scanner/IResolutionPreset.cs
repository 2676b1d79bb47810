namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Resolution chosen by preset.
    /// </summary>
    public interface IResolutionPreset : IScanResolution
    {
        /// <summary>
        /// Resolution preset.
        /// </summary>
        PresetType PresetType { get; set; }
    }
}
