/*
 * NFC status in test mode: Readed, Ejected, or Unknow at 2.
 */
namespace ConferenceIntegration.Enums
{
    public enum TestModeNfcStatus
    {
        Readed = 0,
        Ejected = 1,
        Unknow = 2
    }
}
