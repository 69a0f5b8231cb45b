using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;

namespace SelvaFen.DataAccessLayer.Configuration.AppLogs
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli LogDeviceType
    /// </summary>
    public class LogDeviceTypeConfiguration : IEntityTypeConfiguration<LogDeviceType>
    {
        /// <summary>
        /// Metoda konfiguracji dla tablicy LogDeviceType
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<LogDeviceType> builder)
        {
            // Abbr is Name plus the time the row was first stored, for example "Connected-2023-01-13
            // 09:44:57.255445". Keys, Abbr and dates are the stored ones, so they stay the same on every
            // model build.
            builder.HasData(
                new LogDeviceType()
                {
                    Id = new Guid("e12a7f73-f85f-4e1a-a90a-05e07d127bbe"),
                    Name = "Connected",
                    Abbr = "Connected-2023-01-13 09:44:57.255445",
                    Description = "Logs of Device-Connected",
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4518),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4520),
                    IsDeleted = false,
                },
                new LogDeviceType()
                {
                    Id = new Guid("594b2ce5-1b72-4d68-a7ef-031667028127"),
                    Name = "Disconnected",
                    Abbr = "Disconnected-2023-01-13 09:44:57.255452",
                    Description = "Logs of Device-Disconnected",
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4532),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4534),
                    IsDeleted = false,
                }
            );
        }
    }
}
