/*
 * Each test builds a private NLog LogFactory that registers EncryptLayoutRendererWrapper as the
 * Encrypt layout renderer. It logs one Info message to a Memory target and inspects the rendered
 * line. With a valid key, the line must be base64 of a 16 byte IV followed by AES-CBC ciphertext
 * of the inner layout. Without a usable key, the plain message must never appear.
 */
using System.Security.Cryptography;
using System.Text;
using NLog;
using NLog.Targets;
using NLogEncrypt;
using Xunit;

namespace ConferenceIntegration.Tests.LogEncryption
{
    public class EncryptLayoutRendererWrapperTests
    {
        // Base64 of a 32 byte AES key; '+', '/' and '=' show that such keys pass the config parser.
        private const string Key = "q+/Zk3vT8pW2xN7mR1cY4hL6bJ0sF9eA5dG/uK+oP3Q=";

        private static MemoryTarget Log(string layout, string message)
        {
            // The layout is spliced into an XML attribute, so a layout containing a double quote
            // would break this configuration.
            LogFactory factory = new LogFactory().Setup().SetupExtensions(s => s.RegisterLayoutRenderer<EncryptLayoutRendererWrapper>("Encrypt")).LoadConfigurationFromXml($"""
                <nlog>
                  <targets><target type="Memory" name="m" layout="{layout}" /></targets>
                  <rules><logger name="*" minlevel="Trace" writeTo="m" /></rules>
                </nlog>
                """).LogFactory;
            factory.GetLogger("test").Info(message);
            // Flush runs before the target is read, so the line is already rendered when the
            // assertions look at it.
            factory.Flush();
            return factory.Configuration!.FindTargetByName<MemoryTarget>("m")!;
        }

        [Fact]
        public void LogLine_ReachesTargetEncrypted_AndDecryptsWithTheKey()
        {
            MemoryTarget target = Log("${Encrypt:inner=${level}|${message}:key=" + Key + "}", "first line\nsecond line");

            string line = Assert.Single(target.Logs);
            // The message contains both "line" and a newline, so neither showing up proves the
            // whole text was encrypted into a single base64 line.
            Assert.DoesNotContain("line", line);
            Assert.DoesNotContain("\n", line);
            byte[] data = Convert.FromBase64String(line);
            using Aes aes = Aes.Create();
            aes.Key = Convert.FromBase64String(Key);
            // data[..16] is the IV and data[16..] the ciphertext; DecryptCbc removes PKCS7 padding
            // by default, so any other padding would throw here.
            string plain = Encoding.UTF8.GetString(aes.DecryptCbc(data[16..], data[..16]));
            Assert.Equal("Info|first line\nsecond line", plain);
        }

        [Theory]
        [InlineData("${Encrypt:inner=${message}}")]
        [InlineData("${Encrypt:inner=${message}:key=not-base64}")]
        public void MissingOrBadKey_NeverWritesThePlainText(string layout)
        {
            MemoryTarget target = Log(layout, "secret text");

            // Empty output or no output at all also passes; the only requirement is that the word
            // "secret" never reaches the target.
            Assert.DoesNotContain(target.Logs, l => l.Contains("secret"));
        }
    }
}
