namespace Aspen.ixreRio.Message
{
    /// <summary>
    /// The heartbeat of a service instance, sent on the ESB.
    /// </summary>
    public class HeartbeatMessage : AspenMessage
    {
        /// <summary>
        /// The type of the service.
        /// </summary>
        public string ServiceType { get; set; }

        /// <summary>
        /// The health of the service.
        /// </summary>
        public HealthCode HealthCode { get; set; }

        /// <summary>
        /// The heartbeat of the service.
        /// </summary>
        public Heartbeat Heartbeat { get; set; }
    }
}
