/*
 * Exposes microphone request and state events to library users, and gives internal code one
 * Handler method per event to raise it. Each Handler passes sender and args through unchanged.
 * With no subscribers, the null-conditional invoke makes the call a no-op. Handlers run
 * synchronously on the raising thread in subscription order, and an exception from one skips the
 * later ones and reaches the caller.
 */
using System;
using Telmelor.Library.Event.Microphone.Args;

namespace Telmelor.Library.Event.Microphone
{
    public class DeviceMicrophoneEvents
    {
        public event EventHandler<RequestVoiceArgs> RequestVoice;
        public event EventHandler<RequestEndTalkArgs> RequestEndTalk;
        public event EventHandler<RequestCloseMicrophoneArgs> RequestCloseMicrophone;
        /// <summary>
        /// The event and its Handler are spelled RequsetOpenMicrophone, and subscribers and
        /// internal callers must use that same spelling.
        /// </summary>
        public event EventHandler<RequestOpenMicrophoneArgs> RequsetOpenMicrophone;
        public event EventHandler<CharimanRequestAllOffArgs> CharimanRequestAllOff;
        /// <summary>
        /// FormalApplication and AdVocem carry Request...Args types, but their event names drop the
        /// Request prefix.
        /// </summary>
        public event EventHandler<RequestFormalApplicationArgs> FormalApplication;
        public event EventHandler<RequestAdVocemArgs> AdVocem;
        /// <summary>
        /// Muted and UnMuted carry no microphone ID because their args types are empty.
        /// </summary>
        public event EventHandler<MutedArgs> Muted;
        public event EventHandler<UnmutedArgs> UnMuted;
        public event EventHandler<ChairmanGiveVoiceArgs> ChairmanGiveVoice;



        internal void HandlerCharimanRequestAllOff(object sender, CharimanRequestAllOffArgs args)
        {
            CharimanRequestAllOff?.Invoke(sender, args);
        }

        /// <summary>
        /// Here the sender parameter is named seder; it is forwarded as the event sender exactly
        /// like the others.
        /// </summary>
        internal void HandlerRequsetOpenMicrophone(object seder, RequestOpenMicrophoneArgs args)
        {
            RequsetOpenMicrophone?.Invoke(seder, args);
        }

        internal void HandlerRequestCloseMicrophone(object sender, RequestCloseMicrophoneArgs args)
        {
            RequestCloseMicrophone?.Invoke(sender, args);
        }


        internal void HandlerRequestVoice(object sender, RequestVoiceArgs args)
        {
            RequestVoice?.Invoke(sender, args);
        }

        internal void HandlerRequestEndTalk(object sender, RequestEndTalkArgs args)
        {
            RequestEndTalk?.Invoke(sender, args);
        }

		internal void HandlerFormalApplication(object sender, RequestFormalApplicationArgs args)
		{
			FormalApplication?.Invoke(sender, args);

		}

		internal void HandlerAdVocem(object sender, RequestAdVocemArgs args)
		{
			AdVocem?.Invoke(sender, args);
		}

        internal void HandlerMuted(object sender, MutedArgs args)
        {
            Muted?.Invoke(sender, args);
        }

        internal void HandlerUnMuted(object sender, UnmutedArgs args)
        {
            UnMuted?.Invoke(sender, args);
        }

        internal void HandlerChairmanGiveVoice(object sender, ChairmanGiveVoiceArgs args)
        {
            ChairmanGiveVoice?.Invoke(sender, args);
        }
    }
}
