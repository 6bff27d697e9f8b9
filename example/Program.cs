/*
 * Runs UpperCaseService once from start to end. It wires an ESBConnectionHandler that prints the
 * type of each message sent, configures the service from the file named in args[0] and sends
 * requests for sessions s1 and s2. It then ends s1 and prints the component status and the admin
 * status XML. The handler must be set before any request, because each request sends a heartbeat
 * through it.
 */
using System;
using Aspen.ixreRio.Admin.Message;
using Aspen.ixreRio.ESBCommon;
using Aspen.ixreRio.Message;
using Aspen.ixreRio.Service;

namespace Example
{
    /// <summary>
    /// Does the service provider's part for the example service.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the service configured from the file named by the first argument.
        /// </summary>
        public static void Main(string[] args)
        {
            var handler = new ESBConnectionHandler();
            handler.MessageSent += message => Console.WriteLine("sent: " + message.GetType().Name);
            IService service = new UpperCaseService();
            service.setESBConnectionHandler(handler);
            // With no arguments, args[0] throws IndexOutOfRangeException.
            service.configureService("uppercase-1", args[0]);
            foreach (var session in new[] { "s1", "s2" })
            {
                var request = new TextMessage { SessionID = session, UserID = "user-" + session, Text = "hello " + session };
                Console.WriteLine("reply: " + ((TextMessage)service.handleServiceRequest(request, null)).Text);
            }
            service.handleUserSessionTermination(new UserSessionTerminatedMessage { SessionID = "s1" }, null);
            var status = (ComponentStatusMessage)service.handleStatusRequest(new RequestStatusMessage(), null);
            // Prints "UpperCase Unknown Startup": nothing sets HealthCode, so it keeps its default
            // first member, and configureService set Startup.
            Console.WriteLine($"status: {status.ServiceType} {status.HealthCode} {status.StatusIndicator}");
            Console.WriteLine(service.ServiceStatus.createAdminStatusMessage());
        }
    }
}
