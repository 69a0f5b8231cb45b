/*
 * Describes a stored file: name, description, optional size, absolute and relative paths, checksum
 * and an optional ResourceType. Releases attach a resource through IntegrationRelease.FileID, and
 * IntegrationReleases lists those releases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res;

public class Resource : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    [StringLength(200)]
    [Required]
    public string Name { get; set; } = String.Empty;

    public string Description { get; set; } = String.Empty;

    /// <summary>
    /// Size is nullable, so a resource can be saved without a size.
    /// </summary>
    public ulong? Size { get; set; }

    [StringLength(200)]
    [Required]
    public string AbsolutePath { get; set; } = String.Empty;

    [StringLength(200)]
    [Required]
    public string RelativePath { get; set; } = String.Empty;

    /// <summary>
    /// Checksum has no initializer, unlike the other required strings, so it stays null until
    /// assigned.
    /// </summary>
    [StringLength(255)]
    [Required]
    public string Checksum { get; set; }

    [ForeignKey("Type")]
    public Guid? TypeID { get; set; }
    public virtual ResourceType? Type { get; set; }
    public virtual ICollection<IntegrationRelease> IntegrationReleases { get; set; }

    public Resource()
    {
        IntegrationReleases = new HashSet<IntegrationRelease>();
    }
}
