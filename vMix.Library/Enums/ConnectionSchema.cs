namespace vMix.Library.Enums
{
    /// <summary>
    /// URL scheme of the vMix web API; the values match the program's own schema setting
    /// (0 http, 1 https).
    /// </summary>
    public enum ConnectionSchema
    {
        HTTP = 0,
        HTTPS = 1
    }
}
