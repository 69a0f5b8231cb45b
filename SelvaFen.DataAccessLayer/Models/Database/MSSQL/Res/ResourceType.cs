/*
 * Lookup table of resource kinds, with a unique Name of up to 255 characters and an optional
 * Description; Resource rows reference it through the nullable TypeID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res;

[Index(nameof(Name), IsUnique = true)]
public class ResourceType : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    [StringLength(255)]
    [Required]
    public string Name { get; set; }

    public string? Description { get; set; }
}
