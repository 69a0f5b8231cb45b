/*
 * Defines an Entity Framework Core lookup entity for microphone log types: a row with a
 * database-generated Guid key, a unique name and abbreviation, and a collection of
 * LogMicrophoneEntry rows that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using Microsoft.EntityFrameworkCore;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;

/// <summary>
/// Name and Abbr must each be unique by themselves, so inserting a second row that reuses either
/// value fails; the third index covers the two columns together.
/// </summary>
[Index(nameof(Name), IsUnique = true)]
[Index(nameof(Abbr), IsUnique = true)]
[Index(nameof(Name), nameof(Abbr), IsUnique = true)]
public class LogMicrophoneType : BaseEntity
{
    public LogMicrophoneType()
    {
        // Starting with an empty set means entries can be added to a new instance without a null
        // check.
        this.LogEntries = new HashSet<LogMicrophoneEntry>();
    }

    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    [StringLength(200)]
    [Required]
    public string Name { get; set; }

    [StringLength(250)]
    [Required]
    public string Abbr { get; set; }

    public string Description { get; set; }

    public virtual ICollection<LogMicrophoneEntry> LogEntries { get; set; }
}
