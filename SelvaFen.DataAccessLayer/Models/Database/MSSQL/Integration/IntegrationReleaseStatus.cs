/*
 * Named release status, unique by Name, that IntegrationRelease rows reference through the
 * optional StatusId. Releases is the other side of that link and starts empty, so a new status can
 * collect releases before it is saved.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using SelvaFen.DataAccessLayer.Models.Database.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

[Index(nameof(Name), IsUnique = true)]
public class IntegrationReleaseStatus : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    /// <summary>
    /// Name is capped at 200 characters and cannot be null.
    /// </summary>
    [StringLength(200)]
    [Required]
    public string Name { get; set; }
    public string? Description { get; set; }
    public ICollection<IntegrationRelease> Releases { get; set;}
    
    public IntegrationReleaseStatus()
    {
        Releases = new HashSet<IntegrationRelease>();
    }
}
