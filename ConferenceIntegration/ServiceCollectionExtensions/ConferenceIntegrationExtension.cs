/*
 * Groups the application's dependency-injection registrations into four extension methods on
 * IServiceCollection: models, windows and controls, services, and validators. Most types are
 * singletons, so the container hands every consumer the same MainModel, AppSetting and view
 * instance, which is how TelmelorDiagnostics and other consumers see one shared model. Transient
 * services get a fresh instance on each resolution, and the validator is scoped. The methods only
 * add descriptors, so they may run in any order as long as all run before the provider is built.
 */
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services;
using ConferenceIntegration.Services.Interfaces;
using ConferenceIntegration.Validators;
using ConferenceIntegration.Views;
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;

namespace ConferenceIntegration.ServiceCollectionExtensions
{
    internal static class ConferenceIntegrationExtension
    {
        /// <summary>
        /// Both models are singletons, so a setting changed through one consumer is seen by every
        /// other holder of the same AppSetting instance.
        /// </summary>
        public static void AddModels(this IServiceCollection services)
        {
            services.AddSingleton<MainModel>();
            services.AddSingleton<AppSetting>();
        }

        /// <summary>
        /// Each view is created once per container, so subscriptions made in a view's constructor,
        /// such as those in TelmelorDiagnostics, are made once.
        /// </summary>
        public static void AddViews(this IServiceCollection services)
        {
            services.AddSingleton<MainWindow>();
            services.AddSingleton<Loader>();
            services.AddSingleton<TelmelorDiagnostics>();
            services.AddSingleton<HomeControl>();
            services.AddSingleton<UsersControl>();
            services.AddSingleton<MicrophoneControl>();
            services.AddSingleton<SpeakersControl>();
            services.AddSingleton<CentralUnitControl>();
            services.AddSingleton<CameraControl>();   
            services.AddSingleton<TestModeControl>();            
            services.AddSingleton<IntegrationTest>();
            services.AddSingleton<SettingsControl>();
            services.AddSingleton<VersionDownload>();
        }

        public static void AddServices(this IServiceCollection services)
        {
            services.AddSingleton<IVotingService, VotingService>();
            services.AddSingleton<IApplicationComponentStatusService, ApplicationComponentStatusService>();
            services.AddSingleton<ITelmelorDiagnosticsService, TelmelorDiagnosticsService>();
            services.AddSingleton<IIntegrationService, IntegrationService>();
            services.AddSingleton<IDiscussionService, DiscussionService>();
            services.AddSingleton<IMicrophoneService, MicrophoneService>();
            services.AddSingleton<IAudioService, AudioService>();
            services.AddSingleton<ICameraDiscussService, CameraDiscussService>();
            services.AddSingleton<ILedIndicatorService, LedIndicatorService>();
            services.AddSingleton<ITestService, TestService>();
            services.AddSingleton<IPresenceObserveService, PresenceObserveService>();
            // Transient: each resolution creates a new NotificationService, so a singleton that
            // takes it in its constructor keeps the one instance it received.
            services.AddTransient<INotificationService, NotificationService>();
            services.AddSingleton<IControlUnitService, ControlUnitService>();
            services.AddTransient<ILanguageSwitcher, LanguageSwitcher>();
            services.AddSingleton<IIdentityService, IdentityService>();
            services.AddTransient<IVotingMapperService, VotingMapperService>();
            services.AddTransient<ISettingService, SettingService>();
            services.AddTransient<ICamerasService, CamerasService>();
            services.AddTransient<ICameraQueueService, CameraQueueService>();
            services.AddTransient<IVoteSenderService, VoteSenderService>();
            services.AddTransient<IUsersService, UsersService>();
        }

        /// <summary>
        /// Scoped: one validator per scope, and one that lives as long as the root provider if it
        /// is resolved from the root.
        /// </summary>
        public static void AddValidators(this IServiceCollection services)
        {
            services.AddScoped<IValidator<AppSetting>, AppSettingsValidator>();
        }
    }
}
