/*
 * Stores one raw log payload in Entry, together with its LogType and the IntegrationRelease it
 * belongs to. The microphone, vote, handshake, ICMP and device rows each refer back to a blob, and
 * the five collections here are the other side of those links. Processed is a flag stored and
 * indexed with each blob.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs
{
    [Index(nameof(Token), IsUnique = false)]
    [Index(nameof(Kid), IsUnique = false)]
    [Index(nameof(Rid), IsUnique = false)]
    [Index(nameof(Processed), IsUnique = false)]
    public class LogEntryBlob : LogBaseEntry
    {
        [ForeignKey("LogType")]
        public Guid LogTypeID { get; set; }
        public LogType LogType { get; set; }

        /// <summary>
        /// ReleaseID is a non-nullable int, so every blob must reference an existing release.
        /// </summary>
        [ForeignKey("Release")]
        public int ReleaseID { get; set; }
        public IntegrationRelease Release { get; set; }

        public string Entry {  get; set; }

        /// <summary>
        /// New blobs start with Processed set to false through the initializer, and the index on
        /// Processed supports queries that filter on it.
        /// </summary>
        [Required]
        [DefaultValue(false)]
        public bool Processed { get; set; } = false;

        public LogEntryBlob()
        {
            MicrophoneEntries = new HashSet<LogMicrophoneEntry>();
            VoteEntries = new HashSet<LogVoteEntry>();
            HandshakeEntries = new HashSet<LogHandshakeEntry>();
            ICMPEntries = new HashSet<LogICMPEntry>();
            DeviceEntries = new HashSet<LogDeviceEntry>();
        }

        public virtual ICollection<LogMicrophoneEntry> MicrophoneEntries { get; set; }
        public virtual ICollection<LogVoteEntry> VoteEntries { get; set; }
        public virtual ICollection<LogHandshakeEntry> HandshakeEntries { get; set; }
        public virtual ICollection<LogICMPEntry> ICMPEntries { get; set; }
        public virtual ICollection<LogDeviceEntry> DeviceEntries { get; set; }
    }
}
