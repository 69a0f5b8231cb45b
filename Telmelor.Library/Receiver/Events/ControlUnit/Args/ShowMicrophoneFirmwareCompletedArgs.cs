/*
 * Empty payload; raising the completion event is the whole signal.
 */
namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
	internal class ShowMicrophoneFirmwareCompletedArgs
	{
		internal ShowMicrophoneFirmwareCompletedArgs() 
		{ 
		}
	}
}
