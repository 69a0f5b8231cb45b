/*
 * Lookup table of device kinds that LogDeviceEntry rows point to through LogDeviceTypeID;
 * DeviceEntries is the other side of that link.
 */
using System;
using System.Collections.Generic;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs
{
    /// <summary>
    /// Name and Abbr must each be unique on their own, so no two device types can share either
    /// value.
    /// </summary>
    [Index(nameof(Name), IsUnique = true)]
    [Index(nameof(Abbr), IsUnique = true)]
    [Index(nameof(Name), nameof(Abbr), IsUnique = true)]
    public class LogDeviceType : BaseEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        [StringLength(200)]
        [Required]
        public string Name { get; set; }

        [StringLength(250)]
        [Required]
        public string Abbr { get; set; }
        public string? Description { get; set; }
        public ICollection<LogDeviceEntry> DeviceEntries { get; set; }

        /// <summary>
        /// The empty set lets callers add entries to a new device type before it is saved, without
        /// a null check.
        /// </summary>
        public LogDeviceType()
        {
            DeviceEntries = new HashSet<LogDeviceEntry>();
        }
    }
}
