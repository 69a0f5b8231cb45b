/*
 * Empty event data signalling that no npcap driver was found.
 */
namespace Common.Shark.Events.Args
{
    public class NoPcapDriverArgs
    {
    }
}
