/*
 * Presence flag where Absent is zero and Presence is one.
 */
namespace ralreRo.Rest.Client.Enums
{
    public enum PresenceStatus
    {
        Presence = 1,
        Absent = 0
    }
}
