namespace Aspen.ixreRio.Message
{
    /// <summary>
    /// Tells that the session of a user has ended.
    /// </summary>
    public class UserSessionTerminatedMessage : AspenMessage
    {
        /// <summary>
        /// The session that ended.
        /// </summary>
        public string SessionID { get; set; }
    }
}
