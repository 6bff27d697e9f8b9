using System.Collections.Generic;
using Aspen.ixreRio.Message;
using Aspen.ixreRio.ESBCommon;


namespace Aspen.ixreRio.Service
{
    /// <summary>
    /// Implemented by classes that have functionality for an IxreRio Service.
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// The status of the service.
        /// </summary>
        IServiceStatus ServiceStatus { get; }


        /// <summary>
        /// Map of configuration properties associated with the running instance of the service provider.
        /// The configuration can be loaded from the Configuration service.
        /// </summary>
        Dictionary<string, string> ServiceConfiguration { get; }


        /// <summary>
        /// Configures the service with the given propertyValue key/value pairs.  The service will
        /// be configured based on the provide serviceID.
        /// </summary>
        /// <param name="serviceID">The service ID used to name this instance of the service in the ESB.
        /// </param>
        /// <param name="configuration">Map of configuration parameter name value pairs.</param>
        void configureService(string serviceID,
            Dictionary<string, string> configuration);


        /// <summary>
        /// Configures the service by reading the specified file.  The service will
        /// be configured based on the provide serviceID.
        /// </summary>
        /// <param name="serviceID">The service ID used to name this instance of the service in the ESB.
        /// </param>
        /// <param name="configurationFile">Configuration file to read.</param>
        void configureService(string serviceID,
            string configurationFile);


        /// <summary>
        /// Sets the ESBConnectionHandler.  The ESBConnectionHandler is created and managed by the service provider.
        /// The Service Provider will register the proper event handlers
        /// for the IxreRio service.
        /// 
        /// The ServiceProvider will set the ESBConnectionHandler on the service implementation
        /// and the service implementation can use the ESBConnectionHandler
        /// to send response messages.  It will be your responsibility to make sure
        /// that the appropriate message is sent to the ESB.
        /// 
        /// </summary>
        /// <param name="handler">The ESBConnectionHandler instance that will be used
        /// to send responses to the ESB.</param>
        void setESBConnectionHandler(ESBConnectionHandler handler);


        /// <summary>
        /// Handles an incoming request for the status of the service.
        /// The service should populate the response with information that it
        /// deems useful to the requestor.
        /// 
        /// Note that implementors of the IService interface should consider the
        /// Service configuration to determine what kind of information to include
        /// in the response.  For example, if a service is configured to be
        /// in 'Production Mode', it may be inappropriate to include certain details
        /// in the response that might be considered inappropriate to provide 
        /// to people who don't have enough authority.
        ///  
        /// </summary>
        /// <param name="incoming">Incoming status event</param>
        /// <param name="props">Properties associated with the service event.</param>
        /// <returns>The message to send back to the entity that issued the request.  If set
        /// to null, no response will be sent.</returns>
        AspenMessage handleStatusRequest(
            RequestStatusMessage incoming,
            IESBEventProperties props);


        /// <summary>
        /// Handles an incoming request for the service.  The 
        /// incoming AspenMessage contains a service-specific message type
        /// that the service is built to process.
        /// </summary>
        /// <param name="incoming">The request for the service</param>
        /// <param name="props">Service event properties associated with the request.</param>
        /// <returns>The message to send back to the entity that issued the request.  If set
        /// to null, no response will be sent.</returns>
        AspenMessage handleServiceRequest(
            AspenMessage incoming,
            IESBEventProperties props);


        /// <summary>
        /// Handles an incoming event that a particular user has logged out
        /// and the service can use this to cease processing any
        /// requests for that user.
        /// 
        /// Note that some services might ignore this and let the user
        /// session continue to completion so that it can be processed
        /// afterwhich point the user would return to an idle state.
        /// 
        /// </summary>
        void handleUserSessionTermination(
            UserSessionTerminatedMessage incoming,
            IESBEventProperties props);
    }
}
