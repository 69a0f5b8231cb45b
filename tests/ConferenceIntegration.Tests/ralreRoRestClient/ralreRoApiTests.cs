/*
 * Tests the session REST client against SessionServerStandIn, which records every form post. The
 * fixture fills users, microphones, chairmen and camera presets, then resolves the client as the
 * app registers it. The tests check how server data maps onto the client's result types:
 * microphone and camera lists, speaker queue, presence and votes. They also check that the kid is
 * fetched once and then sent with the trimmed code on each call. Error replies fail calls, and the
 * raised exception masks the code.
 */
using Microsoft.Extensions.DependencyInjection;
using ralreRo.Rest.Client;
using ralreRo.Rest.Client.Enums;
using ralreRo.Rest.Client.Exceptions;
using ralreRo.Rest.Client.Interface;
using StandIns;
using Xunit;

namespace ConferenceIntegration.Tests.ralreRoRestClient
{
    public sealed class ralreRoApiTests : IDisposable
    {
        /// <summary>
        /// Server expecting code TESTCODE and answering getkid with kid 7.
        /// </summary>
        private readonly SessionServerStandIn _server = new(0, "TESTCODE", 7);
        private readonly ServiceProvider _provider;
        private readonly IeSesjaApi _api;

        public ralreRoApiTests()
        {
            // Only users 10 and 11 get a microphone; user 12 has none and no voting right.
            _server.Users.Add(new SessionUser(10, "Anna", "Nowak", MicId: 1, Nfc: "04A1B2"));
            _server.Users.Add(new SessionUser(11, "Jan", "Kowalski", MicId: 2));
            _server.Users.Add(new SessionUser(12, "Guest", "Observer", Voting: false));
            _server.Microphones.Add(new SessionMicrophone(1, "VIS-DED-T", Nfc: true));
            _server.Microphones.Add(new SessionMicrophone(2, "VIS-DCD-T", Chairman: true));
            _server.Chairmen.Add(11);
            // Three presets: one tied to neither user nor microphone, one to user 10 and one to
            // microphone 2. The camera lists below split them along those lines.
            _server.CameraPresets.Add(new SessionCameraPreset("127.0.0.1", 1, "Hall", Overlay: 1));
            _server.CameraPresets.Add(new SessionCameraPreset("127.0.0.1", 2, "Anna", Overlay: 2, Uid: 10));
            _server.CameraPresets.Add(new SessionCameraPreset("127.0.0.1", 3, "Desk 2", MicId: 2));
            _server.Start();

            // As the app wires it: the registration extension, then the base address and the code.
            var services = new ServiceCollection().AddLogging();
            _ = services.AddeSesjaApi();
            _provider = services.BuildServiceProvider();
            _api = _provider.GetRequiredService<IeSesjaApi>();
            _api.SetBaseAddress(_server.BaseAddress);
            // Surrounding spaces are trimmed before sending, as the kod check in the first test
            // shows.
            _api.SetCode(" TESTCODE ");
        }

        public void Dispose()
        {
            _provider.Dispose();
            _server.Dispose();
        }

        [Fact]
        public async Task Kid_MicrophoneUserList_AndCameraList_ComeFromTheServer()
        {
            Assert.Equal(7, _api.GetKid());

            var users = await _api.GetMicList();
            // User 12 has no microphone, so only 10 and 11 appear in the assignments.
            Assert.Equal(new int?[] { 10, 11 }, users.UserMicrophoneAssigneds.Select(a => a.UserId));
            Assert.Equal("Jan Kowalski", users.UserMicrophoneAssigneds.Single(a => a.MicrophoneId == 2).User);
            Assert.Equal("04A1B2", users.UserNfcs.Single().Nfc);
            // IsNfc mirrors each microphone's Nfc flag in insertion order.
            Assert.Equal(new[] { true, false }, users.MicrophoneConfigurations.Select(m => m.IsNfc));
            Assert.True(users.MicrophoneConfigurations.Single(m => m.MicrophoneId == 2).IsPiority);
            Assert.Equal(new[] { true, true, false }, users.Users.Select(u => u.HasVoting));
            Assert.Equal(new[] { 11 }, users.ChairmensId);

            var cameras = await _api.GetCamsList();
            // The preset tied to neither user nor microphone is the plain camera, overlay 1.
            Assert.Equal(1, cameras.Cameras.Single().OverlayNumber);
            Assert.Equal((10, 2), (cameras.CameraUsers.Single().UserId, cameras.CameraUsers.Single().PresetnNumber));
            // The microphone-bound preset was given no overlay, so it reads as null.
            Assert.Null(cameras.CameraMicrophones.Single().OverlayNumber);

            // The kid is looked up once and then sent as id, with the trimmed code, on every call.
            var received = _server.Received;
            Assert.Equal(new[] { "getkid.asp", "getmics.asp", "getcams.asp" }, received.Select(r => r.Endpoint));
            // getkid.asp is skipped: only later calls carry id, the kid as text, with the trimmed
            // kod.
            Assert.All(received.Skip(1), r => Assert.Equal(("7", "TESTCODE"), (r.Form["id"], r.Form["kod"])));
        }

        [Fact]
        public async Task SpeakerQueue_IsSetAndRead_AndTheFirstIsGivenTheFloor()
        {
            Assert.True(await _api.SetDisscus(11, DiscussionStatus.AdVocem));
            Assert.True(await _api.SetDisscus(10, DiscussionStatus.RequestVoice));

            var queue = (await _api.GetDisscus()).ToList();
            // The queue keeps insertion order: 11 first, then 10.
            Assert.Equal(new int?[] { 11, 10 }, queue.Select(q => q.Id));
            Assert.Equal(new DiscussionStatus?[] { DiscussionStatus.AdVocem, DiscussionStatus.RequestVoice }, queue.Select(q => q.Type));
            Assert.Equal(("Jan", "Kowalski", 2), (queue[0].Name, queue[0].Surname, queue[0].MicrophoneId));
            Assert.DoesNotContain(queue, q => q.IsActive);

            // Returns the id of the user given the floor, who then shows as active.
            Assert.Equal(11, await _api.GiveFirstUserInQueueVoice());
            Assert.True((await _api.GetDisscus()).Single(q => q.Id == 11).IsActive);

            // Resignation removes the user from the queue instead of being listed as a status.
            Assert.True(await _api.SetDisscus(11, DiscussionStatus.Resignation));
            Assert.Equal(new int?[] { 10 }, (await _api.GetDisscus()).Select(q => q.Id));
            // RequestVoice travels as typ 2 in the form.
            Assert.Equal("2", _server.Received.First(r => r.Endpoint == "discuss_new.asp" && r.Form["uid"] == "10").Form["typ"]);
        }

        [Fact]
        public async Task Presence_IsSetAndRead()
        {
            Assert.True(await _api.SetPresence(10, PresenceStatus.Presence, 1));
            Assert.True(await _api.SetPresence(11, PresenceStatus.Presence, 2));
            Assert.True(await _api.SetPresence(11, PresenceStatus.Absent, 2));

            // A later Absent for 11 removes it, so only 10 is present.
            Assert.Equal(new HashSet<int> { 10 }, await _api.GetPresence());
            // The server keeps the third SetPresence argument per user; for user 10 it is 1.
            Assert.Equal(1, _server.Presence[10]);
        }

        [Fact]
        public async Task Vote_IsRecorded_AndARefusedVoteIsFalse()
        {
            Assert.True(await _api.SetVote("10", "55", VoteAnswer.Abstain));
            // User 12 has no voting right; the server replies `error` and the call returns false,
            // not an exception.
            Assert.False(await _api.SetVote("12", "55", VoteAnswer.Yes)); // no voting rights: `error`

            // Votes are keyed by (vote id, user id); Abstain is stored as 3.
            Assert.Equal(3, Assert.Single(_server.Votes, v => v.Key == (55, 10)).Value);
            Assert.Single(_server.Votes);
        }

        [Fact]
        public async Task ErrorReply_FailsTheCall()
        {
            // A wrong code gets `error` from getkid.asp, so no call goes further.
            _api.SetCode("WRONG");
            // The failing kid lookup ends the call before getmics.asp is ever posted.
            await Assert.ThrowsAnyAsync<Exception>(() => _api.GetMicList());
            Assert.Equal(new[] { "getkid.asp" }, _server.Received.Select(r => r.Endpoint));

            // The code changes on the server after the kid was fetched: the next call gets `error`.
            _api.SetCode("TESTCODE");
            // Empty queue: the kid is fetched again with the right code and this call succeeds.
            Assert.Empty(await _api.GetDisscus());
            _server.Code = "NEWCODE";
            var ex = await Assert.ThrowsAsync<ralreRoRestException>(() => _api.GetDisscus());
            Assert.Equal("error", ex.Raw);
            // The exception text lists the form with kod masked. It also includes the HTTP status,
            // which is OK even though the body is `error`.
            Assert.Contains("kod=***", ex.ToString());
            Assert.DoesNotContain("TESTCODE", ex.ToString());
            Assert.Contains("Status code: [OK]", ex.ToString());
        }
    }
}
