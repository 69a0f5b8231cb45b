/*
 * Log row for one ICMP event, holding a timestamp and a required LogEntryID link to its source
 * LogEntryBlob, plus the inherited Token, Kid and Rid.
 */
using System;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs
{
    public class LogICMPEntry : LogBaseEntry
    {
        public DateTime Timestamp { get; set; }

        [ForeignKey("LogEntry")]
        public Guid LogEntryID { get; set; }
        public LogEntryBlob LogEntry { get; set; }
    }
}
