namespace Brimeto.Ssi
{
    /// <summary>
    /// Names a kind of interface; each instance is one kind.
    /// </summary>
    public class InterfaceType
    {
    }
}
