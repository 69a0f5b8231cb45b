/*
 * Relays application-level status events. Each internal Handler method has an EventHandler
 * signature, so it can be attached straight to another source's event. It then re-raises the
 * matching public event with the same sender and args. Because the invoke is null-conditional,
 * raising an event with no subscribers does nothing. Subscribers see connection, readiness and
 * microphone-state changes only through this class.
 */
using ConferenceIntegration.Events.App.Args;

namespace ConferenceIntegration.Events.App
{
    public class AppEvents
    {
        public event EventHandler<AnySystemsDisconnectedArgs>? AnySystemsDisconnected;
        public event EventHandler<AllSystemConnectedArgs>? AllSystemsConnected;
        public event EventHandler<UpdateMicrophoneStateArgs>? UpdateMicrophoneState;
        public event EventHandler<AppReadyArgs>? AppReady;
        public event EventHandler<AllSystemDisconnectedArgs>? AllSystemDisconnected;

        internal void HandlerAllSystemDisconnected(object? sender, AllSystemDisconnectedArgs args) => AllSystemDisconnected?.Invoke(sender, args);
        internal void HandlerAnySystemsDisconnected(object? sender, AnySystemsDisconnectedArgs args) => AnySystemsDisconnected?.Invoke(sender, args);
        internal void HanderlAllSystemsConnected(object? sender, AllSystemConnectedArgs args) => AllSystemsConnected?.Invoke(sender, args);
        internal void HandlerUpdateMicrophoneState(object? sender, UpdateMicrophoneStateArgs args) => UpdateMicrophoneState?.Invoke(sender, args);
        internal void HandlerAppReady(object? sender, AppReadyArgs args) => AppReady?.Invoke(sender, args);
    }
}
