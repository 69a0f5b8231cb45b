/*
 * Records one run, identified by local IP address, Hostname, Token, Kid and Rid, with an optional
 * Name and Description. It extends BaseEntity directly rather than LogBaseEntry, so it declares
 * its own key and columns and has no links to other log tables.
 */
using System;
using System.Net;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs
{
    /// <summary>
    /// The composite index serves lookups that filter on all four columns at once; because it is
    /// non-unique, the same combination can appear on many rows.
    /// </summary>
    [Index(nameof(Token), IsUnique = false)]
    [Index(nameof(Kid), IsUnique = false)]
    [Index(nameof(Rid), IsUnique = false)]
    [Index(nameof(LocalIP), IsUnique = false)]
    [Index(nameof(Token), nameof(Kid), nameof(Rid), nameof(LocalIP), IsUnique = false)]
    public class LogEventRun : BaseEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        [Required]
        public IPAddress LocalIP { get; set; }

        [StringLength(50)]
        [Required]
        public string Token { get; set; }

        [Required]
        public int Kid { get; set; }

        [Required]
        public int Rid { get; set; }

        [Required]
        public string Hostname { get; set; } = String.Empty;
        public string Name { get; set; } = String.Empty;
        public string Description { get; set; } = String.Empty;
    }
}
