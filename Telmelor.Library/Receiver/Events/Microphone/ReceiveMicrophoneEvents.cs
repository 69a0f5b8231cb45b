/*
 * Exposes microphone-floor notifications as events and pairs each with an internal Handler method
 * that re-raises it with the caller's sender and arguments unchanged. Request-style events carry
 * the whole ParsedMessage, ChairmanGiveVoice carries only a microphone ID, and the muted and
 * unmuted events carry empty payloads.
 */
using System;

using Telmelor.Library.Receiver.Events.Microphone.Args;

namespace Telmelor.Library.Receiver.Events.Microphone
{
    internal class ReceiveMicrophoneEvents
    {
        public event EventHandler<RequestVoiceArgs>? RequestVoice;
        public event EventHandler<RequestEndTalkArgs>? RequestEndTalk;
        public event EventHandler<RequestCloseMicrophoneArgs>? RequestCloseMicrophone;
        public event EventHandler<RequestOpenMicrophoneArgs>? RequestOpenMicrophone;
        /// <summary>
        /// CharimanRequestAllOff hands subscribers the full parsed request rather than a decoded
        /// ID.
        /// </summary>
        public event EventHandler<CharimanRequestAllOffArgs>? CharimanRequestAllOff;
        public event EventHandler<RequestFormalApplicationArgs>? RequestFormalApplication;
        public event EventHandler<RequestAdVocemArgs>? RequestAdVocem;
        /// <summary>
        /// These two events signal by their type alone; their argument objects hold no data.
        /// </summary>
        public event EventHandler<MicrophonesMutedArgs>? MicrophonesMuted;
        public event EventHandler<MicrophonesUnmutedArgs>? MicrophonesUnmuted;
        public event EventHandler<ChairmanGiveVoiceArgs>? ChairmanGiveVoice;
       
        /// <summary>
        /// Each Handler can be subscribed to an upstream event of the same argument type or called
        /// directly; with no subscribers the call is a no-op, and subscribers run synchronously
        /// before it returns.
        /// </summary>
        internal void HandlerRequestVoice(object? sender, RequestVoiceArgs args) => RequestVoice?.Invoke(sender, args);
        internal void HandlerRequestEndTalk(object? sedner, RequestEndTalkArgs args) => RequestEndTalk?.Invoke(sedner, args);
        internal void HandlerRequestCloseMicrophone(object? sender, RequestCloseMicrophoneArgs args) => RequestCloseMicrophone?.Invoke(sender, args);
        internal void HandlerRequestOpenMicrophone(object? sedner, RequestOpenMicrophoneArgs args) => RequestOpenMicrophone?.Invoke(sedner, args);
        internal void HandlerCharimanRequestAllOff(object? sedenr, CharimanRequestAllOffArgs args) => CharimanRequestAllOff?.Invoke(sedenr, args);
        internal void HandlerRequestFormalApplication(object? sender, RequestFormalApplicationArgs args) => RequestFormalApplication?.Invoke(sender, args);
        internal void HandlerRequestAdVocem(object? sender, RequestAdVocemArgs args) => RequestAdVocem?.Invoke(sender, args);
        internal void HandlerMicrophonesMuted(object? sender, MicrophonesMutedArgs args) => MicrophonesMuted?.Invoke(sender, args);
        internal void HandlerMicrophonesUnmuted(object? sender, MicrophonesUnmutedArgs args) => MicrophonesUnmuted?.Invoke(sender, args);
        internal void HandlerChairmanGiveVoice(object? sender, ChairmanGiveVoiceArgs args) => ChairmanGiveVoice?.Invoke(sender, args);
    }
}
