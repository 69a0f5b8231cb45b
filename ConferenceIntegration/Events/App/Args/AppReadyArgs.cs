/*
 * Argument type for the AppReady event; it carries no data.
 */
namespace ConferenceIntegration.Events.App.Args
{
    public class AppReadyArgs
    {

        public AppReadyArgs()
        {

        }
    }
}
