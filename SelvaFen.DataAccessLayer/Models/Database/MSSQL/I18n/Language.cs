/*
 * Language table used to tag release change notes: each IntegrationReleaseChanges row points to
 * one Language, and ReleaseChanges is the other side of that link.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n
{
    /// <summary>
    /// Name, Culture and ShortCulture are each unique, so adding a second language with an existing
    /// Culture makes the save fail with a unique-index violation.
    /// </summary>
    [Index(nameof(Name), IsUnique = true)]
    [Index(nameof(Culture), IsUnique = true)]
    [Index(nameof(ShortCulture), IsUnique = true)]
    [Index(nameof(Name), nameof(Culture), IsUnique = true)]
    public class Language : BaseEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [StringLength(150)]
        [Required]
        public string Name { get; set; }
        public string? Description { get; set; }

        /// <summary>
        /// Culture and ShortCulture are each capped at 15 characters.
        /// </summary>
        [StringLength(15)]
        [Required]
        public string Culture { get; set; }

        [StringLength(15)]
        [Required]
        public string ShortCulture { get; set; }
        public virtual ICollection<IntegrationReleaseChanges> ReleaseChanges { get; set; }

        public Language()
        {
            ReleaseChanges = new HashSet<IntegrationReleaseChanges>();
        }

    }
}
