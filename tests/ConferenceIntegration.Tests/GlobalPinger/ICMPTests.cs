/*
 * Two tests start the ICMP watcher, wait on a TaskCompletionSource fed by one of its events, then
 * stop it. Pinging loopback must raise PingResult with Success and leave IsReachable true. A host
 * that cannot resolve must raise EndpointMissing carrying the name it was given.
 */
using System.Net.NetworkInformation;
using Global.Pinger;
using Global.Pinger.Events.Args;
using Xunit;

namespace ConferenceIntegration.Tests.GlobalPinger
{
    public class ICMPTests
    {
        [Fact]
        public async Task Watching_Loopback_RaisesPingResult_AndIsReachable()
        {
            ICMP icmp = new("127.0.0.1");
            var result = new TaskCompletionSource<PingResultArgs>();
            icmp.Events.PingResult += (_, e) => result.TrySetResult(e);

            icmp.Start();
            PingResultArgs args = await result.Task.WaitAsync(TimeSpan.FromSeconds(10));
            icmp.Stop();

            Assert.Equal(IPStatus.Success, args.Status);
            Assert.Equal("127.0.0.1", args.Address);
            Assert.True(icmp.IsReachable());
        }

        [Fact]
        public async Task UnresolvableHost_RaisesEndpointMissing_AfterTheAllowedMisses()
        {
            // The .invalid top-level domain is reserved and never resolves, so every attempt
            // misses.
            ICMP icmp = new("nonexistent.invalid");
            var missing = new TaskCompletionSource<EndpointMissingArgs>();
            icmp.Events.EndpointMissing += (_, e) => missing.TrySetResult(e);

            icmp.Start();
            // The longer wait allows for the several misses the watcher counts before it raises
            // EndpointMissing.
            EndpointMissingArgs args = await missing.Task.WaitAsync(TimeSpan.FromSeconds(20));
            icmp.Stop();

            Assert.Equal("nonexistent.invalid", args.Endpoint);
        }
    }
}
