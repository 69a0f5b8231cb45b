/*
 * Registers all of the library's services in a Microsoft.Extensions.DependencyInjection container
 * through one extension call. A host calls RegisterTelmelorLibrary on its IServiceCollection to
 * add them.
 */
using Microsoft.Extensions.DependencyInjection;
using Telmelor.Library.HandShake;
using Telmelor.Library.HandShake.Interface;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Online;
using Telmelor.Library.Online.Interface;
using Telmelor.Library.Receiver;
using Telmelor.Library.Receiver.Interfaces;
using Telmelor.Library.Sender;
using Telmelor.Library.Sender.Interface;
using Telmelor.Library.SenderManager;
using Telmelor.Library.SenderManager.Interface;
using Telmelor.Library.VoteMicrophoneManager;
using Telmelor.Library.VoteMicrophoneManager.Interface;
using Telmelor.Library.WirelessDiagnosticsData;
using Telmelor.Library.WirelessDiagnosticsData.Interface;

namespace Telmelor.Library.ServiceCollectionExtensions
{
    public static class TelmelorLibraryExtensions
    {
        public static IServiceCollection RegisterTelmelorLibrary(this IServiceCollection services)
        {
            // Every service except ITelmelorSender is a singleton, so all consumers share one
            // instance of each, such as the sender manager, the receiver and the vote microphone
            // manager, along with its state. ITelmelorSender is transient, so each resolution
            // creates a new TelmelorSender. The same collection is returned so further
            // registrations can be chained.
            return services
                .AddSingleton<ITelmelorSenderManager, TelmelorSenderManager>()
                .AddTransient<ITelmelorSender, TelmelorSender>()
                .AddSingleton<ITelmelorReceiver, TelmelorReceiver>()
                .AddSingleton<ITelmelorDevice, TelmelorDevice>()
                .AddSingleton<ITelmelorOnlineStatus, TelmelorOnlineStatus>()
                .AddSingleton<ITelmelorWirelessDiagnosticsData, TelmelorWirelessDiagnosticsData>()
                .AddSingleton<ITelmelorVoteMicrophoneManager, TelmelorVoteMicrophoneManager>()
                .AddSingleton<ITelmelorHandShake, TelmelorHandShake>()

                ;
        }
    }
}
