namespace Protocol
{
    /// <summary>
    /// A communication protocol shared by the devices of a meter manager.
    /// </summary>
    public interface IProtocol
    {
    }
}
