/*
 * Argument type for the NoCameraUser event; it carries no data.
 */
namespace ConferenceIntegration.Events.Camera.Args
{
    public class NoCameraUserArgs
    {
        public NoCameraUserArgs()
        {

        }
    }
}
