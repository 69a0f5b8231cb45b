/*
 * A versioned release: its unique Version string, an optional Resource file, optional publication
 * and status records, its localized change notes and its download records. Log blobs also
 * reference releases by their int Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

[Index(nameof(Version), IsUnique = true)]
public class IntegrationRelease : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    [StringLength(10)]
    [Required]
    public string Version { get; set; }

    /// <summary>
    /// FileID, PublicationID and StatusId are nullable, so a release can be saved before any of
    /// these links exist.
    /// </summary>
    [ForeignKey("File")]
    public Guid? FileID { get; set; }
    public virtual Resource? File { get; set; }

    [ForeignKey("Publication")]
    public Guid? PublicationID { get; set; }
    public virtual IntegrationReleasePublicationStatus? Publication { get; set; }

    [ForeignKey("Status")]
    public Guid? StatusId { get; set; }
    public virtual IntegrationReleaseStatus Status { get; set; }

    public virtual ICollection<IntegrationReleaseChanges> ReleaseChanges { get; set; }
    public virtual ICollection<IntegrationReleaseDownload> Downloads { get; set; }

    public IntegrationRelease()
    {
        ReleaseChanges = new HashSet<IntegrationReleaseChanges>();
        Downloads = new HashSet<IntegrationReleaseDownload>();
    }
}
