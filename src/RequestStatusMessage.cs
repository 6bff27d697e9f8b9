namespace Aspen.ixreRio.Message
{
    /// <summary>
    /// A request for the status of a service.
    /// </summary>
    public class RequestStatusMessage : AspenMessage
    {
    }
}
