/*
 * Audit columns that every entity class in these files inherits: indexed Created, Updated and
 * IsDeleted. They have no defaults, so unset values stay DateTime.MinValue and false.
 */
using Microsoft.EntityFrameworkCore;
using System;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;

[Index(nameof(Updated), IsUnique = false)]
[Index(nameof(Created), IsUnique = false)]
[Index(nameof(IsDeleted), IsUnique = false)]
public class BaseEntity
{
    public DateTime Updated { get; set; }
    public DateTime Created { get; set;}
    public Boolean IsDeleted { get; set; }
}
