using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SelvaFen.DataAccessLayer.Models.Database.Common
{
    /// <summary>
    /// Status publikacji
    /// </summary>
    public enum PublicationStatus
    {
        /// <summary>
        /// The numeric values are stored in the seeded rows, so keep 0 and 1 unchanged.
        /// </summary>
        Unpublished = 0,
        Published = 1
    }

    /// <summary>
    /// Enum z wiadomościami
    /// </summary>
    public enum MessageDirection
    {
        AppToDevice = 0,
        DeviceToApp = 1
    }

}
