/*
 * Sends one participant's vote to the REST server in the background and retries failed attempts.
 * SendVote starts a task and returns at once. The task builds a VoteSendItem, calls SetVote and,
 * on success, marks the user as Voted through IUsersService. A false result or an exception from
 * SetVote counts as a failure: the counter rises and the task waits before the next try. Once the
 * counter passes MaxAttemps, an error notification is shown and the loop stops. Each call runs its
 * own independent task and loop.
 */
using ralreRo.Rest.Client.Enums;
using ralreRo.Rest.Client.Interface;
using Microsoft.Extensions.Logging;
using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.Voting;
using ConferenceIntegration.Services.Interfaces;

namespace ConferenceIntegration.Services
{
    public class VoteSenderService : IVoteSenderService
    {
        /// <summary>
        /// Wait between attempts, in milliseconds.
        /// </summary>
        private const int AttempInterval = 150;
        private const int MaxAttemps = 10;

        private readonly ILogger<VoteSenderService> _logger;
        private readonly IeSesjaApi _ralreRoClient;
        private readonly IUsersService _usersService;
        private readonly INotificationService _notificationService;
        private readonly ILanguageSwitcher _languageSwitcher;
        private readonly MainModel _mainModel;
        private readonly AppSetting _appSetting;

        public VoteSenderService(ILogger<VoteSenderService> logger,
            IeSesjaApi ralreRoClient,
            MainModel mainModel,
            AppSetting appSetting,
            IUsersService usersService,
            INotificationService notificationService,
            ILanguageSwitcher languageSwitcher)
        {
            _logger = logger;
            _ralreRoClient = ralreRoClient;
            _mainModel = mainModel;
            _appSetting = appSetting;
            _usersService = usersService;
            _notificationService = notificationService;
            _languageSwitcher = languageSwitcher;
        }

        #region Send Vote

        public void SendVote(int userId, int voteId, VoteAnswer answer)
        {
            var task = Task.Run(async () => {
                try
                {
                    var tryToSend = true;

                    // Built once before the loop, so every retry sends the same user, vote id and
                    // answer, with settings values read at this moment.
                    var localCopy = new VoteSendItem {
                        Attempt = 0,
                        Id = Guid.NewGuid(),
                        Kid = _appSetting.Kid,
                        Token = _appSetting.Token,
                        Uid = userId,
                        VoteID = voteId,
                        VoteResult = answer
                    };

                    while (tryToSend)
                    {
                        _logger.LogDebug("Próba {attempt} wysyłki: Uid: {uid}, VoteID: {voteId}, VoteResult: {voteResult}", localCopy.Attempt, localCopy.Uid, localCopy.VoteID, localCopy.VoteResult);

                        bool res;
                        try
                        {
                            // Ids are passed to the client as strings. An exception here becomes a
                            // failed attempt, so it is retried rather than ending the task.
                            res = await _ralreRoClient.SetVote(localCopy.Uid.ToString(), localCopy.VoteID.ToString(), localCopy.VoteResult);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, nameof(SendVote));
                            res = false;
                        }

                        if (res == true)
                        {
                            tryToSend = false;
                            // Voted is set only after the server accepts the vote; VotingService
                            // reads this state to block changed votes.
                            _usersService.UpdateUserVoteState(userId, UserVoteState.Voted);
                        }
                        else
                        {
                            // Attempt is checked only after a failure, so attempts numbered 0
                            // through 11 are made. That is 12 calls in all, with 11 waits of 150
                            // ms (1.65 s plus call time). The 12th failure, with Attempt at 11,
                            // ends the loop.
                            if ( localCopy.Attempt > MaxAttemps)
                            {
                                // If no user matches the id, ?. yields null and string.Format
                                // inserts an empty string into the body.
                                _notificationService.Error(_languageSwitcher.GetTransalte("ErrorVotingCannotSendAnswerTitle"), string.Format(_languageSwitcher.GetTransalte("ErrorVotingCannotSendAnswerBody"), _usersService.GetUserByUid(userId)?.ToDisplay()));
                                _logger.LogError("Istnieje problem z wysyłką Uid: {res.Uid}, VoteID: {res.VoteID}, VoteResult: {res.VoteResult}", localCopy.Uid, localCopy.VoteID, localCopy.VoteResult);
                                tryToSend = false;
                            }
                            else
                            {
                                _logger.LogDebug("Wysłanie zdarzenia się NIE powiodło, zwiększanie numeru próby, Uid: {res.Uid}, VoteID: {res.VoteID}, VoteResult: {res.VoteResult}", localCopy.Uid, localCopy.VoteID, localCopy.VoteResult);
                                localCopy.Attempt++;
                                await Task.Delay(AttempInterval);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from SetVote is handled as a false result inside the loop;
                    // any other exception ends the loop and shows no notification.
                    _logger.LogError(ex, nameof(SendVote));
                }
            });
        }

        #endregion
    }
}
