namespace Aspen.ixreRio.Message
{
    /// <summary>
    /// The health of a service instance.
    /// </summary>
    public enum HealthCode
    {
        Unknown,
        Healthy,
        Degraded,
        Failed
    }
}
