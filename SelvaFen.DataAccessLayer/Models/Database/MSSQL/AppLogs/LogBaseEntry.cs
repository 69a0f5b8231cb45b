/*
 * Abstract base shared by the log entry classes: a database-generated Guid key plus required
 * Token, Kid and Rid, each with a non-unique index so many rows may share a value.
 */
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs
{
    [Index(nameof(Token), IsUnique = false)]
    [Index(nameof(Kid), IsUnique = false)]
    [Index(nameof(Rid), IsUnique = false)]
    public abstract class LogBaseEntry : BaseEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// Token is capped at 50 characters.
        /// </summary>
        [StringLength(50)]
        [Required]
        public string Token { get; set; }

        [Required]
        public int Kid { get; set; }

        [Required]
        public int Rid { get; set; }
    }
}
