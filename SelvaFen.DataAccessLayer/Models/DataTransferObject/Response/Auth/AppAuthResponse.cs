namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Auth
{
    /// <summary>
    /// The bearer token given for a sign-in.
    /// </summary>
    public class AppAuthResponse
    {
        public string Token { get; set; } = string.Empty;
    }
}
