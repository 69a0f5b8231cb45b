/*
 * Named publication state that releases can point to through IntegrationRelease.PublicationID;
 * Releases is the other side of that link.
 */
using System;
using System.Collections.Generic;
using SelvaFen.DataAccessLayer.Models.Database.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration
{
    /// <summary>
    /// Name is unique across all publication states.
    /// </summary>
    [Index(nameof(Name), IsUnique = true)]
    public class IntegrationReleasePublicationStatus : BaseEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        [StringLength(200)]
        [Required]
        public string Name { get; set; }

        public string? Description { get; set; }
        public ICollection<IntegrationRelease> Releases { get; set;}
        /// <summary>
        /// New rows start as PublicationStatus.Unpublished, and EF Core stores an enum as its
        /// underlying integer unless configured otherwise.
        /// </summary>
        public PublicationStatus Status { get; set; } = PublicationStatus.Unpublished;

        public IntegrationReleasePublicationStatus()
        {
            Releases = new HashSet<IntegrationRelease>();
        }
    }
}
