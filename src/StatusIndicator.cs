namespace Aspen.ixreRio.Admin.Message
{
    /// <summary>
    /// The state of a service instance.
    /// </summary>
    public enum StatusIndicator
    {
        Unknown,
        Startup,
        Shutdown
    }
}
