namespace TelmelorCameraLibrary.Struct.Camera
{
    /// <summary>
    /// The string fields start as empty strings, not null; AdressPort is 0 until set.
    /// </summary>
    internal class CameraSetting
    {
        /// <summary>
        /// Adres IP
        /// </summary>
        public string AdressIP { get; set; } = string.Empty;
        /// <summary>
        /// Port
        /// </summary>
        public int AdressPort { get; set; }
        /// <summary>
        /// Nazwa użytkownika
        /// </summary>
        public string Username { get; set; } = string.Empty;
        /// <summary>
        /// Hasło
        /// </summary>
        public string Password { get; set; } = string.Empty;
    }
}
