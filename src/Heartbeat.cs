namespace Aspen.ixreRio.Message
{
    /// <summary>
    /// The heartbeat expected from a service instance.
    /// </summary>
    public class Heartbeat
    {
        /// <summary>
        /// The seconds expected between two heartbeat messages.
        /// </summary>
        public int Interval { get; set; }
    }
}
