/*
 * Holds the microphone list shown to the user, along with the filter criteria and drop-down
 * options used to narrow it. A caller records a filter with AddOrUpdateCriteria, which stores it
 * by filter type. That method then walks every item, sets its IsItemVisible from
 * IsMicrophoneMeetCriteria, and tells bindings that MicrophoneItems changed. The online counter is
 * kept current by listening to the collection's CustomPropertyChanged event and re-announcing
 * MicrophoneCounter.
 */
using ConferenceIntegration.Helpers.Linq;
using ralreRo.Helper.Global;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using System.Linq;
using Telmelor.Library.Receiver.Parser.Struct;

namespace ConferenceIntegration.Models.Microphone;

public class MicrophoneGlobalModel : INotifyPropertyChanged
{
    /// <summary>
    /// The field initializer does not go through the setter, so the constructor attaches the
    /// counter handler to this first collection.
    /// </summary>
    private ItemObservableCollection<MicrophoneItem> _microphoneItems = new();
    /// <summary>
    /// Holds at most one entry per filter type, and the value's runtime type must match that
    /// filter's enum (MicrophoneModel or OnlineStatus).
    /// </summary>
    private IDictionary<MicrophoneIFilterType, object> _filtersCriteria = new Dictionary<MicrophoneIFilterType, object>();
    private MicrophoneModel _selectedMicrophoneModel = MicrophoneModel.None;
    private OnlineStatus _selectedMicrophoneOnlineStatusl = OnlineStatus.None;

    public ItemObservableCollection<MicrophoneItem> MicrophoneItems
    {
        get
        {
            return _microphoneItems;
        }
        set
        {
            // Detaching from the old collection first keeps a replaced collection from still
            // triggering counter updates on this model.
            if (_microphoneItems != null)
                _microphoneItems.CustomPropertyChanged -= _microphoneItems_CustomPropertyChanged;
            _microphoneItems = value;
            if (_microphoneItems != null)
                _microphoneItems.CustomPropertyChanged += _microphoneItems_CustomPropertyChanged;
            NotifyPropertyChanged();
        }
    }

    public string MicrophoneCounter
    {
        get
        {
            // Counts the online items against all items, e.g. 3 online out of 5 gives "(3/5)".
            return $"({MicrophoneItems.Count(item => item.OnlineStatus == OnlineStatus.Online)}/{MicrophoneItems.Count})";
        }
    }

    public IDictionary<MicrophoneIFilterType, object> FiltersCriteria
    {
        get
        {
            return _filtersCriteria;
        }
        set
        {
            // Replacing the dictionary raises notifications for it and for MicrophoneItems, but
            // item visibility is recomputed only by AddOrUpdateCriteria.
            _filtersCriteria = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged("MicrophoneItems");
        }
    }

    public IDictionary<MicrophoneModel, string> AvailableMicrophoneModels
    {
        // A new dictionary is built on every read, mapping each enum value, None included, to its
        // ToDescriptionString text.
        get { return Enum.GetValues(typeof(MicrophoneModel)).Cast<MicrophoneModel>().ToDictionary(t => t, t => t.ToDescriptionString()); }
    }

    public MicrophoneModel SelectedMicrophoneModel
    {
        get
        {
            return _selectedMicrophoneModel;
        }
        set
        {
            _selectedMicrophoneModel = value;
            NotifyPropertyChanged();
        }
    }

    public IDictionary<OnlineStatus, string> AvailableMicrophoneOnlineStatus
    {
        get { return Enum.GetValues(typeof(OnlineStatus)).Cast<OnlineStatus>().ToDictionary(t => t, t => t.ToDescriptionString()); }
    }

    public OnlineStatus SelectedMicrophoneOnlineStatusl
    {
        get
        {
            return _selectedMicrophoneOnlineStatusl;
        }
        set
        {
            _selectedMicrophoneOnlineStatusl = value;
            NotifyPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public MicrophoneGlobalModel()
    {
        _microphoneItems.CustomPropertyChanged += _microphoneItems_CustomPropertyChanged;
    }


    /// <summary>
    /// Any CustomPropertyChanged from the collection may change how many items are online, so the
    /// counter is re-announced.
    /// </summary>
    private void _microphoneItems_CustomPropertyChanged(object sender, Helpers.Events.LInq.CustomPropertyChanged<MicrophoneItem> e)
    {
        NotifyPropertyChanged("MicrophoneCounter");
    }

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void Filter()
    {
        foreach (var item in _microphoneItems)
        {
            item.IsItemVisible = IsMicrophoneMeetCriteria(item);
        }
    }

    /// <summary>
    /// An item passes only if no criterion rejects it; with an empty criteria dictionary it always
    /// passes.
    /// </summary>
    private bool IsMicrophoneMeetCriteria(MicrophoneItem item)
    {
        var conditions = new List<bool>();

        // Keys other than ByType and ByOnlineStatus add no condition and so never reject an item.
        foreach (var criterion in _filtersCriteria)
        {
            switch (criterion.Key)
            {
                case MicrophoneIFilterType.ByType:
                    // Unboxing throws InvalidCastException if the stored value is not a boxed
                    // MicrophoneModel.
                    var microphoneModel = (MicrophoneModel)criterion.Value;
                    // None acts as "any model", so every item passes this criterion.
                    if (microphoneModel == MicrophoneModel.None)
                        conditions.Add(true);
                    else if (item.InternalMicrophoneModel == microphoneModel)
                        conditions.Add(true);
                    else
                        conditions.Add(false);
                    break;

                case MicrophoneIFilterType.ByOnlineStatus:
                    var status = (OnlineStatus)criterion.Value;
                    // None acts as "any status"; otherwise the item's OnlineStatus must equal the
                    // stored status.
                    if (status == OnlineStatus.None)
                        conditions.Add(true);
                    else if (item.OnlineStatus == status)
                        conditions.Add(true);
                    else
                        conditions.Add(false);
                    break;
            }
        }

        return !conditions.Any(x => x == false);
    }

    public void AddOrUpdateCriteria(MicrophoneIFilterType type, object data)
    {
        // An existing criterion of the same type is overwritten, so a type never holds two filters
        // at once.
        if (FiltersCriteria.Any(x => x.Key == type))
        {
            FiltersCriteria[type] = data;
        }
        else
        {
            FiltersCriteria.Add(type, data);
        }

        // Visibility is recomputed over all items, and only afterwards is the list change
        // announced, so bindings read the updated flags.
        Filter();
        NotifyPropertyChanged("MicrophoneItems");
    }

}
