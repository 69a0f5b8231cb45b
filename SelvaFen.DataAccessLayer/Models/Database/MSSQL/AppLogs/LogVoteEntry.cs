using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;

public class LogVoteEntry : LogBaseEntry
{
    /// <summary>
    /// Stored as a plain number with no foreign key, so the database does not tie it to any
    /// microphone record.
    /// </summary>
    public int MicrophoneID { get; set; }

    /// <summary>
    /// The Resulting Vote of the Transaction
    /// </summary>
    [ForeignKey(nameof(ResultType))]
    public Guid ResultTypeID { get; set; }
    public LogVoteResultType ResultType { get; set; }

    /// <summary>
    /// The response Blob for this response
    /// </summary>
    [ForeignKey(nameof(LogEntry))]
    public Guid LogEntryID { get; set; }
    public LogEntryBlob LogEntry { get; set; }
}
