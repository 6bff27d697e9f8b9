namespace Aspen.ixreRio.Message
{
    /// <summary>
    /// Base class of every message on the ESB.
    /// </summary>
    public class AspenMessage
    {
    }
}
