/*
 * Defines the Entity Framework Core lookup entity for log types. Each type has a Guid key assigned
 * by the database, plus a name and an abbreviation that must both be unique, and it groups the
 * LogEntryBlob rows of that type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using Microsoft.EntityFrameworkCore;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;

[Index(nameof(Name), IsUnique = true)]
[Index(nameof(Abbr), IsUnique = true)]
[Index(nameof(Name), nameof(Abbr), IsUnique = true)]
public class LogType : BaseEntity
{
    public LogType()
    {
        // An empty set is created up front, so adding blobs before the first save never hits a
        // null collection.
        this.LogEntries = new HashSet<LogEntryBlob>();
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

    public virtual ICollection<LogEntryBlob> LogEntries { get; set; }
}
