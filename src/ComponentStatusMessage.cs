using Aspen.ixreRio.Message;

namespace Aspen.ixreRio.Admin.Message
{
    /// <summary>
    /// The status of a service instance, sent on the ESB.
    /// </summary>
    public class ComponentStatusMessage : AspenMessage
    {
        /// <summary>
        /// The type of the service.
        /// </summary>
        public string ServiceType { get; set; }

        /// <summary>
        /// The endpoint type of the service.
        /// </summary>
        public string ServiceEndpointType { get; set; }

        /// <summary>
        /// The health of the service.
        /// </summary>
        public HealthCode HealthCode { get; set; }

        /// <summary>
        /// The state of the service.
        /// </summary>
        public StatusIndicator StatusIndicator { get; set; }
    }
}
