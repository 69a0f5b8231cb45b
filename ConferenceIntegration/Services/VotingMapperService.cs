/*
 * Translates a vote-button result from the conference device into the answer sent to the REST
 * server. While the shared voting mode is SignIn, every result maps to Yes, so any button press
 * counts as presence. Otherwise the result is looked up in the AnswerMapping dictionary from
 * settings, which is held by reference from construction. A result missing from the mapping raises
 * ArgumentException, which is logged and rethrown.
 */
using Microsoft.Extensions.Logging;
using ralreRo.Rest.Client.Enums;
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Services
{
    class VotingMapperService : IVotingMapperService
    {
        private readonly ILogger<CamerasService> _logger;
        private readonly IDictionary<VoteResult, VoteAnswer> _voteMapping;
        private readonly MainModel _mainModel;

        public VotingMapperService(ILogger<CamerasService> logger, AppSetting appSetting, MainModel mainModel)
        {
            _logger = logger;
            _voteMapping = appSetting.AnswerMapping;
            _mainModel = mainModel;
        }

        public VoteAnswer Map(VoteResult voteResult)
        {
            try
            {
                if (_mainModel.Voting.Mode  == VotingMode.SignIn)
                {
                    _logger.LogTrace($"Voting in { _mainModel.Voting.Mode } mode. Return for each vote { VoteAnswer.Yes }");
                    return VoteAnswer.Yes;
                }

                _logger.LogTrace("Current vote maps " + Helpers.Global.Dumper.Dump(_voteMapping));

                if (!_voteMapping.ContainsKey(voteResult))
                {
                    throw new ArgumentException($"Unrecognize telmelor vote result: {voteResult}", nameof(voteResult));
                }

                var voteAnswer = _voteMapping[voteResult];

                _logger.LogTrace($"Telmelor vote answer {voteResult } is mapped to ralreRo vote answer { voteAnswer }");

                return voteAnswer;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Cannot map voting");
                // throw; keeps the original stack trace. VotingService catches this exception, so
                // no vote is sent for an unmapped result.
                throw;
            }
        }
    }
}
