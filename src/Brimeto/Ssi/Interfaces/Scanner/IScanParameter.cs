namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Parameters of a scan; a device's driver supplies the class.
    /// </summary>
    public interface IScanParameter
    {
    }
}
