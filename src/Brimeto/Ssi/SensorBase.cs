namespace Brimeto.Ssi
{
    /// <summary>
    /// Base of a scanner's sensor, the sender of its data and progress events.
    /// </summary>
    public abstract class SensorBase
    {
    }
}
