/*
 * Holds a service instance's health, heartbeat, state and open sessions, and builds a heartbeat
 * message, a component status message and an admin status XML string from them. The three state
 * methods change the fields first and then raise OnServiceStatusChange with this object as sender,
 * so handlers read the new values. Setting a property directly raises nothing.
 */
using Aspen.ixreRio.Message;
using Aspen.ixreRio.Admin.Message;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aspen.ixreRio.Service
{
    /// <summary>
    /// The status of a service instance, and the status messages built from it.
    /// </summary>
    public class ServiceStatus : IServiceStatus
    {
        public HealthCode HealthCode { get; set; }

        public Heartbeat Heartbeat { get; set; } = new Heartbeat();

        public string ServiceType { get; set; }

        public string ServiceEndpointType { get; set; }

        public StatusIndicator StatusIndicator { get; set; }

        public Dictionary<string, ServiceSession> ServiceSessions { get; set; } = new Dictionary<string, ServiceSession>();

        public event EventHandler OnServiceStatusChange;

        public HeartbeatMessage createHeartbeatMessage()
        {
            // The message shares this Heartbeat object, so a later change to Interval also shows
            // in messages already built.
            return new HeartbeatMessage { ServiceType = ServiceType, HealthCode = HealthCode, Heartbeat = Heartbeat };
        }

        public string createAdminStatusMessage()
        {
            // Null strings become empty attributes, and enums are written by name. For example,
            // Echo with one session gives <ServiceStatus ServiceType="Echo" ... Heartbeat="30"
            // StatusIndicator="Startup"><Session ID="s1" UserID="alice" /></ServiceStatus>.
            return new XElement("ServiceStatus",
                new XAttribute("ServiceType", ServiceType ?? ""),
                new XAttribute("ServiceEndpointType", ServiceEndpointType ?? ""),
                new XAttribute("HealthCode", HealthCode),
                new XAttribute("Heartbeat", Heartbeat.Interval),
                new XAttribute("StatusIndicator", StatusIndicator),
                ServiceSessions.Select(session => new XElement("Session",
                    new XAttribute("ID", session.Key),
                    new XAttribute("UserID", session.Value.UserID ?? "")))).ToString();
        }

        public ComponentStatusMessage createComponentStatusMessage()
        {
            // Unlike the admin XML, this message carries no sessions and no heartbeat.
            return new ComponentStatusMessage
            {
                ServiceType = ServiceType,
                ServiceEndpointType = ServiceEndpointType,
                HealthCode = HealthCode,
                StatusIndicator = StatusIndicator
            };
        }

        public void resetStatus()
        {
            // Reset keeps Heartbeat, ServiceType and ServiceEndpointType.
            HealthCode = HealthCode.Unknown;
            StatusIndicator = StatusIndicator.Unknown;
            ServiceSessions.Clear();
            OnServiceStatusChange?.Invoke(this, EventArgs.Empty);
        }

        public void transitionToStartupState()
        {
            StatusIndicator = StatusIndicator.Startup;
            OnServiceStatusChange?.Invoke(this, EventArgs.Empty);
        }

        public void transitionToShutdownState()
        {
            StatusIndicator = StatusIndicator.Shutdown;
            OnServiceStatusChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
