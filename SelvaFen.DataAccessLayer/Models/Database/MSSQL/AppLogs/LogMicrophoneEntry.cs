/*
 * Log row for one microphone event: which microphone it concerns (MicrophoneID, indexed for
 * lookups), when it happened, its LogType and LogMicrophoneType, and the LogEntryBlob it was taken
 * from.
 */
using System;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs
{
    [Index(nameof(MicrophoneID), IsUnique = false)]
    public class LogMicrophoneEntry : LogBaseEntry
    {
        [Required]
        public int MicrophoneID { get; set; }

        [Required]
        public DateTime EventDate { get; set; }

        /// <summary>
        /// All three foreign keys are non-nullable Guids, so each row needs an existing LogType,
        /// LogMicrophoneType and blob.
        /// </summary>
        [ForeignKey("LogType")]
        public Guid LogTypeID { get; set; }
        public LogType LogType { get; set; }

        [ForeignKey("LogMicrophoneType")]
        public Guid LogMicrophoneTypeID { get; set; }
        public LogMicrophoneType LogMicrophoneType { get; set; }

        [ForeignKey("LogEntry")]
        public Guid LogEntryID { get; set; }
        public LogEntryBlob LogEntry { get; set; }
    }
}
