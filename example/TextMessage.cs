using Aspen.ixreRio.Message;

namespace Example
{
    /// <summary>
    /// A text request or reply.
    /// </summary>
    public class TextMessage : AspenMessage
    {
        /// <summary>
        /// The session of the text.
        /// </summary>
        public string SessionID { get; set; }

        /// <summary>
        /// The user of the session.
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// The text.
        /// </summary>
        public string Text { get; set; }
    }
}
