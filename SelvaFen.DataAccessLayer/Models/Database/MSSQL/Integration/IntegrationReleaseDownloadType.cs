/*
 * Named category for release downloads; each IntegrationReleaseDownload points to one type through
 * TypeId, and Downloads is the other side of that link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

[Index(nameof(Name), IsUnique = true)]
public class IntegrationReleaseDownloadType : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    [StringLength(200)]
    [Required]
    public string Name { get; set; }
    public string? Description { get; set; }

    public virtual ICollection<IntegrationReleaseDownload> Downloads { get; set;}

    /// <summary>
    /// The empty set lets a new type collect downloads before it is saved, without a null check.
    /// </summary>
    public IntegrationReleaseDownloadType()
    {
        Downloads = new HashSet<IntegrationReleaseDownload>();
    }
}
