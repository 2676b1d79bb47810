namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Interface types of scanners.
    /// </summary>
    public static class InterfaceTypeScanner
    {
        /// <summary>
        /// The scanner interface type.
        /// </summary>
        public static readonly InterfaceType Scanner = new InterfaceType();
    }
}
