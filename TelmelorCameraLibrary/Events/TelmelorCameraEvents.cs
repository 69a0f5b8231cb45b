/*
 * Declares only a public parameterless constructor with an empty body.
 */
namespace TelmelorCameraLibrary.Events
{
    public class TelmelorCameraEvents
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public TelmelorCameraEvents()
        {

        }
    }
}
