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
            // Abbr is Name plus the build time, for example "Connected-2024-01-02
            // 10:11:12.123456". It changes on every model build, so match rows by Name and never
            // by Abbr or Id.
            builder.HasData(
                new LogDeviceType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Connected",
                    Abbr = "Connected-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    Description = "Logs of Device-Connected",
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                    IsDeleted = false,
                },
                new LogDeviceType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Disconnected",
                    Abbr = "Disconnected-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    Description = "Logs of Device-Disconnected",
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                    IsDeleted = false,
                }
            );
        }
    }
}
