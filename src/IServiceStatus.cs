using Aspen.ixreRio.Message;
using Aspen.ixreRio.Admin.Message;
using System;
using System.Collections.Generic;

namespace Aspen.ixreRio.Service
{
    /// <summary>
    /// Encapsulates status and heartbeat data about the Service instance.
    /// <seealso cref="Aspen.ixreRio.Message.HealthCode"/>
    /// <seealso cref="Aspen.ixreRio.Message.Heartbeat"/>
    /// </summary>
    public interface IServiceStatus
    {
        #region Service status

        /// <summary> 
        /// The health indicator for an IxreRio Service instance.
        /// </summary>
        /// <value>The health code.</value>
        HealthCode HealthCode { get; set; }

        /// <summary>
        /// The estimated heartbeat for an IxreRio Service instance.
        /// </summary>
        /// <value>The heartbeat.</value>
        Heartbeat Heartbeat { get; set; }

        /// <summary>
        /// Service type identifier for a logical service to identify its role in the IxreRio ESB.
        /// </summary>
        /// <value>The type of the service.</value>
        string ServiceType { get; set; }

        /// <summary>
        /// Service endpoint type.
        /// </summary>
        /// <value>The type of the service End point.</value>
        string ServiceEndpointType { get; set; }

        /// <summary>
        /// StatusIndicator for the IStatusIndicator.
        /// </summary>
        StatusIndicator StatusIndicator { get; set; }

        /// <summary>
        /// Session indicator for UserDataSesssionEnded in aom to remove the sessions from webservice.
        /// </summary>
        Dictionary<string, ServiceSession> ServiceSessions { get; set; }
        #endregion
       
        /// <summary>
        /// creates the heartbeat message
        /// </summary>
        /// <returns></returns>
        HeartbeatMessage createHeartbeatMessage();

        /// <summary>
        /// creates the status message for admin service in xml
        /// </summary>
        /// <returns></returns>
        string createAdminStatusMessage();

        /// <summary>
        /// creates the component status messages with aspen message format
        /// </summary>
        /// <returns></returns>
        ComponentStatusMessage createComponentStatusMessage();

        /// <summary>
        /// reset the status values
        /// </summary>
        void resetStatus();

        /// <summary>
        /// transition to Startup state...
        /// </summary>
        void transitionToStartupState();

        /// <summary>
        /// transition to Shutdown state...
        /// </summary>
        void transitionToShutdownState();

        /// <summary>
        /// event hanlder
        /// </summary>
        event EventHandler OnServiceStatusChange;
    }
}
