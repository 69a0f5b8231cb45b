/*
 * Log row for one device event: a timestamp, a required link to its LogDeviceType and a required
 * link to the LogEntryBlob it came from, plus the Token, Kid and Rid from LogBaseEntry.
 */
using System;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs
{
    public class LogDeviceEntry : LogBaseEntry
    {
        public DateTime Timestamp { get; set; }

        [ForeignKey("LogDeviceType")]
        public Guid LogDeviceTypeID { get; set; }
        public LogDeviceType LogDeviceType {  get; set; }

        [ForeignKey("Entry")]
        public Guid EntryID { get; set; }
        public LogEntryBlob Entry { get; set; }
    }
}
