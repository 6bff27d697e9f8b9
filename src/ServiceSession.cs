namespace Aspen.ixreRio.Service
{
    /// <summary>
    /// A user session that a service is processing.
    /// </summary>
    public class ServiceSession
    {
        /// <summary>
        /// The user whose session it is.
        /// </summary>
        public string UserID { get; set; }
    }
}
