/*
 * Discussion request kinds numbered one to four; DiscustionItem reads them from typ.
 */
namespace ralreRo.Rest.Client.Enums
{
    public enum DiscussionStatus
    {
        Resignation = 1,
        RequestVoice = 2,
        AdVocem = 3,
        FormalApplication = 4
    }
}
