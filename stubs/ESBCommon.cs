// Stand-in for the ESB client library that the service provider owns: it reaches no bus,
// and sendMessage hands each message to MessageSent in this process.
using System;
using Aspen.ixreRio.Message;

namespace Aspen.ixreRio.ESBCommon
{
    /// <summary>
    /// Properties of an event received from the ESB.
    /// </summary>
    public interface IESBEventProperties
    {
    }

    /// <summary>
    /// Sends messages to the ESB; created and managed by the service provider.
    /// </summary>
    public class ESBConnectionHandler
    {
        /// <summary>
        /// Raised with each message sent.
        /// </summary>
        public event Action<AspenMessage> MessageSent;

        /// <summary>
        /// Hands the message to MessageSent.
        /// </summary>
        public void sendMessage(AspenMessage message)
        {
            MessageSent?.Invoke(message);
        }
    }
}
