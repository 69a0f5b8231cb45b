using ConferenceIntegration.Events.Camera.Args;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Services.CameraControl.Models;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace ConferenceIntegration.Services
{
  /// <summary>
  /// Keeps three speaker queues in MainModel.CameraInfo, keyed by uid and microphone id. After
  /// every change it announces who should be on camera.
  /// </summary>
  internal class CameraQueueService : ICameraQueueService
  {
    private readonly ILogger<CameraQueueService> _logger;
    private readonly MainModel _mainModel;
    public CameraQueueService(ILogger<CameraQueueService> logger, MainModel mainModel)
    {
      _logger = logger;
      _mainModel = mainModel;
    }
    public void RemoveChairman(int uid, int microphoneID)
    {
      // Entries are matched by uid and microphone id together.
      if (!_mainModel.CameraInfo.Charimans.Any(x => x.Uid == uid && x.MicrophoneId == microphoneID))
      {
        return;
      }
      var item = _mainModel.CameraInfo.Charimans.FirstOrDefault(x => x.Uid == uid && x.MicrophoneId == microphoneID);
      if (item != null)
      {
        _mainModel.CameraInfo.Charimans.Remove(item);
      }
      InternalDebug();
      PredictCameraUser();

    }
    public void RemoveParticipant(int uid, int microphoneID)
    {
      if (!_mainModel.CameraInfo.Participants.Any(x => x.Uid == uid && x.MicrophoneId == microphoneID))
      {
        return;
      }
      // Single is safe here because the Set methods never add a duplicate uid and microphone id
      // pair to a queue.
      var item = _mainModel.CameraInfo.Participants.Single(x => x.Uid == uid && x.MicrophoneId == microphoneID);
      _mainModel.CameraInfo.Participants.Remove(item);
      InternalDebug();
      PredictCameraUser();

    }

    public void ClearAllParticipants()
    {
      _mainModel.CameraInfo.Participants.Clear();
      _mainModel.CameraInfo.Charimans.Clear();
      InternalDebug();
      PredictCameraUser();
    }

    public void RemovePrioParticipant(int uid, int microphoneID)
    {
      if (!_mainModel.CameraInfo.Prio.Any(x => x.Uid == uid && x.MicrophoneId == microphoneID))
      {
        return;
      }
      var item = _mainModel.CameraInfo.Prio.Single(x => x.Uid == uid && x.MicrophoneId == microphoneID);
      _mainModel.CameraInfo.Prio.Remove(item);
      InternalDebug();
      PredictCameraUser();
    }

    public void SetActiveChariman(int uid, int microphoneID)
    {
      // A uid and microphone that are already queued keep their original timestamp, so reopening
      // does not move them to the back.
      if (_mainModel.CameraInfo.Charimans.Any(x => x.Uid == uid && x.MicrophoneId == microphoneID))
        return;
      _mainModel.CameraInfo.Charimans.Add(new ParticipantItem()
      {
        Uid = uid,
        MicrophoneId = microphoneID,
        Timestamp = DateTime.Now
      });
      InternalDebug();
      PredictCameraUser();
    }

    public void SetActiveParticipant(int uid, int microphoneID)
    {
      if (_mainModel.CameraInfo.Participants.Any(x => x.Uid == uid && x.MicrophoneId == microphoneID))
        return;
      _mainModel.CameraInfo.Participants.Add(new ParticipantItem()
      {
        Uid = uid,
        MicrophoneId = microphoneID,
        Timestamp = DateTime.Now
      });
      InternalDebug();
      PredictCameraUser();
    }

    public void SetActivePrioParticipant(int uid, int microphoneID)
    {
      if (_mainModel.CameraInfo.Prio.Any(x => x.Uid == uid && x.MicrophoneId == microphoneID))
        return;
      _mainModel.CameraInfo.Prio.Add(new ParticipantItem()
      {
        Uid = uid,
        MicrophoneId = microphoneID,
        Timestamp = DateTime.Now
      });
      InternalDebug();
      PredictCameraUser();
    }

    /// <summary>
    /// Participants come before chairmen, and chairmen before Prio. Within a queue the earliest
    /// Timestamp wins, so whoever spoke first stays on camera. For example, participants opened at
    /// 10:00:05 and 10:00:02 give the 10:00:02 one. With all three queues empty, NoCameraUser is
    /// raised.
    /// </summary>
    private void PredictCameraUser()
    {
      if (_mainModel.CameraInfo.Participants.Count > 0)
      {
        var firstInQueue = _mainModel.CameraInfo.Participants.OrderBy(x => x.Timestamp).First();
        _mainModel.CameraInfo.Events.HandlerCurrentCameraUser(this, new CurrentCameraUserArgs(firstInQueue.Uid, firstInQueue.MicrophoneId));
      }
      else
      {
        if (_mainModel.CameraInfo.Charimans.Count > 0)
        {
          var firstInQueue = _mainModel.CameraInfo.Charimans.OrderBy(x => x.Timestamp).First();
          _mainModel.CameraInfo.Events.HandlerCurrentCameraUser(this, new CurrentCameraUserArgs(firstInQueue.Uid, firstInQueue.MicrophoneId));
        }
        else
        {
          if (_mainModel.CameraInfo.Prio.Count > 0)
          {
            var firstInQueue = _mainModel.CameraInfo.Prio.OrderBy(x => x.Timestamp).First();
            _mainModel.CameraInfo.Events.HandlerCurrentCameraUser(this, new CurrentCameraUserArgs(firstInQueue.Uid, firstInQueue.MicrophoneId));
          }
          else
            _mainModel.CameraInfo.Events.HandlerNoCameraUser(this, new NoCameraUserArgs());
        }
      }
    }

    void InternalDebug()
    {
      _logger.LogInformation("Charimans: {0}", Dumper.Dump(_mainModel.CameraInfo.Charimans));
      _logger.LogInformation("Participants: {0}", Dumper.Dump(_mainModel.CameraInfo.Participants));
      _logger.LogInformation("Prio: {0}", Dumper.Dump(_mainModel.CameraInfo.Prio));
    }

  }
}
