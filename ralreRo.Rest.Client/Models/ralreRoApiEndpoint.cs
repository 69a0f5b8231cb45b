/*
 * Relative endpoint names for the session server, internal so that code outside this assembly
 * cannot use them. Most are .asp pages, but CheckDiscussion and CheckVoting have no extension, and
 * SetDiscuss points to discuss_new.asp rather than a name matching the constant.
 */
namespace ralreRo.Rest.Client.Models
{
    internal static class ralreRoApiEndpoint
    {
        public const string CheckDiscussion = "checkdiscussion";
        public const string GetDiscussion = "getdiscussion.asp";
        public const string GetKid = "getkid.asp";
        public const string GetMics = "getmics.asp";
        public const string EnableFirstInQueue = "enablefirstinqueue.asp";
        public const string GetRid = "getrid.asp";
        public const string CheckVoting = "checkvoting";
        public const string SetDiscuss = "discuss_new.asp";
        public const string GetPresence = "getpresence_ralrero.asp";
        public const string SetMic = "setmic.asp";
        public const string Presence = "presence.asp";
        public const string SendVote = "sendvote.asp";
        public const string MicOnInfo = "micon.asp";
        public const string ResetDiscussStatus = "resetdiscussion.asp";
        public const string GetCams = "getcams.asp";
    }
}
