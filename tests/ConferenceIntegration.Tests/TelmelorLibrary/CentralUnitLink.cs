using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using StandIns;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;
using Telmelor.Library.ServiceCollectionExtensions;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorLibrary
{
    /// <summary>
    /// The device as the app wires it (RegisterTelmelorLibrary with logging and configuration),
    /// connected to a central-unit stand-in on a free port and past its start-up sequence.
    /// </summary>
    internal sealed class CentralUnitLink : IDisposable
    {
        private readonly List<string> _log = new();
        private int _mark;

        public CentralUnitLink(ControlUnitModel model = ControlUnitModel.VISDCP2000W, params (string Key, string Value)[] settings)
        {
            Unit.Start();
            var values = settings.ToDictionary(s => s.Key, s => (string?)s.Value);
            values["Device:Port"] = Unit.Port.ToString();
            Services = new ServiceCollection()
                .AddLogging()
                .AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(values).Build())
                .RegisterTelmelorLibrary()
                .BuildServiceProvider();
            Device = Services.GetRequiredService<ITelmelorDevice>();
            Device.Events.Device.DeviceReady += (_, _) => Log("ready");
            Device.Connect("127.0.0.1", model);
            // Ready once the unit's handshake arrived and the clock and unmute-all went out.
            WaitUntil(() => Events.Contains("ready") && Unit.HasReceived(0x11, 0xFA, 0xFF));
            Mark();
        }

        public CentralUnitStandIn Unit { get; } = new CentralUnitStandIn(0);
        public ServiceProvider Services { get; }
        public ITelmelorDevice Device { get; }

        public List<string> Events
        {
            get { lock (_log) return _log.ToList(); }
        }

        public void Log(string entry)
        {
            lock (_log) _log.Add(entry);
        }

        /// <summary>Later checks see only the telegrams and events from here on.</summary>
        public void Mark()
        {
            _mark = Unit.Received.Count;
            lock (_log) _log.Clear();
        }

        /// <summary>Telegrams since the mark as "GG SS PP", without the app's handshake replies.</summary>
        public List<string> Telegrams() => Unit.Received.Skip(_mark)
            .Select(t => $"{t[3]:X2} {t[4]:X2} {t[5]:X2}")
            .Where(t => t != "00 0E 00")
            .ToList();

        public void ExpectTelegrams(params string[] expected)
        {
            WaitUntil(() => Telegrams().Count >= expected.Length);
            Assert.Equal(expected, Telegrams());
        }

        public void ExpectEvents(params string[] expected)
        {
            WaitUntil(() => Events.Count >= expected.Length);
            Assert.Equal(expected, Events);
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 5000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition() && DateTime.UtcNow < deadline)
                Thread.Sleep(10);
            Assert.True(condition(), "condition not met in time");
        }

        public void Dispose()
        {
            Device.Disconnect();
            Unit.Dispose();
            Services.Dispose();
        }
    }
}
