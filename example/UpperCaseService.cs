/*
 * Implements the service side. Configuring stores the ID and key/value settings and moves the
 * status to Startup. Each text request records its session and user in the shared ServiceStatus,
 * sends a heartbeat through the stored handler and replies with the text upper-cased. A
 * termination message drops its session, and a status request returns a snapshot of the status. A
 * request made before setESBConnectionHandler fails with a NullReferenceException on the null
 * handler.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspen.ixreRio.ESBCommon;
using Aspen.ixreRio.Message;
using Aspen.ixreRio.Service;

namespace Example
{
    /// <summary>
    /// A service that answers each text request with its text in upper case.
    /// </summary>
    public class UpperCaseService : IService
    {
        /// <summary>
        /// This one object backs the ServiceStatus property and every status message, so sessions
        /// added by requests appear in the admin XML.
        /// </summary>
        private readonly ServiceStatus status = new ServiceStatus { ServiceType = "UpperCase", ServiceEndpointType = "Example" };
        private string serviceID;
        private ESBConnectionHandler handler;

        public IServiceStatus ServiceStatus => status;

        public Dictionary<string, string> ServiceConfiguration { get; private set; }

        public void configureService(string serviceID, Dictionary<string, string> configuration)
        {
            this.serviceID = serviceID;
            ServiceConfiguration = configuration;
            status.transitionToStartupState();
        }

        public void configureService(string serviceID, string configurationFile)
        {
            var configuration = new Dictionary<string, string>();
            // Each line splits at its first '=' only, so "a=b=c" gives key "a" and value "b=c".
            // Lines without '=' are skipped, and a repeated key keeps its last value.
            foreach (var pair in File.ReadLines(configurationFile).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2))
                configuration[pair[0].Trim()] = pair[1].Trim();
            configureService(serviceID, configuration);
        }

        public void setESBConnectionHandler(ESBConnectionHandler handler)
        {
            this.handler = handler;
        }

        public AspenMessage handleStatusRequest(RequestStatusMessage incoming, IESBEventProperties props)
        {
            return status.createComponentStatusMessage();
        }

        public AspenMessage handleServiceRequest(AspenMessage incoming, IESBEventProperties props)
        {
            // Any message other than a TextMessage throws InvalidCastException here.
            var request = (TextMessage)incoming;
            // The indexer replaces the entry on a repeated session, where Add would throw.
            status.ServiceSessions[request.SessionID] = new ServiceSession { UserID = request.UserID };
            handler.sendMessage(status.createHeartbeatMessage());
            // The reply carries only Text; its SessionID and UserID stay null.
            return new TextMessage { Text = request.Text.ToUpperInvariant() };
        }

        public void handleUserSessionTermination(UserSessionTerminatedMessage incoming, IESBEventProperties props)
        {
            // Removing an unknown session ID returns false without throwing.
            status.ServiceSessions.Remove(incoming.SessionID);
        }
    }
}
