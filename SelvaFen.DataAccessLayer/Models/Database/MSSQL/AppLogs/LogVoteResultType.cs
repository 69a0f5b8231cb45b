/*
 * Defines the Entity Framework Core lookup entity for vote results. Each result has a
 * database-generated Guid key, a unique name, abbreviation and integer Value, and it collects the
 * LogVoteEntry rows that record this result.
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
[Index(nameof(Value), IsUnique = true)]
[Index(nameof(Name), nameof(Abbr), IsUnique = true)]
public class LogVoteResultType : BaseEntity
{
    public LogVoteResultType()
    {
        this.VoteEntries = new HashSet<LogVoteEntry>();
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

    /// <summary>
    /// An int cannot be null, so an unset Value is stored as 0, and the unique index allows only
    /// one row with 0.
    /// </summary>
    [Required]
    public int Value { get; set; }

    public virtual ICollection<LogVoteEntry> VoteEntries { get; set; }
}
