/*
 * Connection settings for SelvaFenClient. Kid and Rid default to -1 and Token to empty; since
 * initialization is skipped only when Kid is 0, a default settings object still triggers it.
 */
namespace SelvaFen.Client.Models;

public class ClientSettings
{
    public string Token { get; set; } = string.Empty;
    public int Kid { get; set; } = -1;
    public int Rid { get; set; } = -1;
    public string BaseAddress { get; set; } = "https://api.apprepo.example/";
}
