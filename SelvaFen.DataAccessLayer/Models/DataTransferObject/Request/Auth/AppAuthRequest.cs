namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Auth
{
    /// <summary>
    /// Sign-in of an application instance: its app token and ids.
    /// </summary>
    public class AppAuthRequest
    {
        public string Token { get; set; } = string.Empty;
        public int Kid { get; set; }
        public int Rid { get; set; }
    }
}
