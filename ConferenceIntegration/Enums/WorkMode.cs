/*
 * Application work modes, with Unknow as the value 2.
 */
namespace ConferenceIntegration.Enums
{
    public enum WorkMode
    {
        Integration = 0,
        Test = 1,
        Unknow=2
    }
}
