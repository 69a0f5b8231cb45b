using NLog;
using NLog.Config;
using NLog.LayoutRenderers;
using NLog.LayoutRenderers.Wrappers;
using System;
using System.Security.Cryptography;
using System.Text;

namespace NLogEncrypt
{
    /// <summary>
    /// Renders the inner layout and writes it AES-CBC encrypted (PKCS7 padding, a fresh random
    /// IV per line) as Base64 of IV followed by ciphertext, so each log line stays one text line.
    /// Configuration: ${Encrypt:inner=...:key=...}, where key is the Base64 of a 16, 24 or 32 byte
    /// AES key.
    /// </summary>
    [LayoutRenderer("Encrypt")]
    public class EncryptLayoutRendererWrapper : WrapperLayoutRendererBase
    {
        private byte[] key = Array.Empty<byte>();

        public string Key { get; set; } = string.Empty;

        /// <summary>
        /// A missing or malformed key stops the renderer, so nothing is written in plain text.
        /// </summary>
        protected override void InitializeLayoutRenderer()
        {
            base.InitializeLayoutRenderer();
            try
            {
                key = Convert.FromBase64String(Key);
            }
            catch (FormatException ex)
            {
                throw new NLogConfigurationException("Encrypt: key must be Base64 of an AES key", ex);
            }
            using Aes aes = Aes.Create();
            if (!aes.ValidKeySize(key.Length * 8))
                throw new NLogConfigurationException("Encrypt: key must be 16, 24 or 32 bytes");
        }

        protected override string Transform(string text)
        {
            using Aes aes = Aes.Create();
            aes.Key = key;
            byte[] iv = RandomNumberGenerator.GetBytes(aes.BlockSize / 8);
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv);
            byte[] output = new byte[iv.Length + cipher.Length];
            iv.CopyTo(output, 0);
            cipher.CopyTo(output, iv.Length);
            return Convert.ToBase64String(output);
        }
    }
}
