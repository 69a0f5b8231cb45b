using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;

namespace SelvaFen.DataAccessLayer.Configuration.AppLogs
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli LogType
    /// </summary>
    public class LogTypeConfiguration : IEntityTypeConfiguration<LogType>
    {
        /// <summary>
        /// Metoda konfiguracji dla tablicy LogType
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<LogType> builder)
        {
            // Nine log categories. Id and the time part of Abbr are new on each model build, so a
            // new migration may rewrite all of these rows. Code that picks a log category should
            // match on Name, for example "Handshake" or "ICMP". Adding a category means adding a
            // row here and a migration.
            builder.HasData(
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Device",
                    Description = "Logs of device",
                    Abbr = "Device-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Integration",
                    Description = "Logs of Integration",
                    Abbr = "Integration-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Camera",
                    Description = "Logs of Camera",
                    Abbr = "Camera-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Settings",
                    Description = "Logs of Settings",
                    Abbr = "Settings-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Microphone",
                    Description = "Logs of Microphone",
                    Abbr = "Microphone-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "NFC",
                    Description = "Logs of NFC",
                    Abbr = "NFC-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Voting",
                    Description = "Logs of Voting",
                    Abbr = "Voting-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Handshake",
                    Description = "Logs of Handshake",
                    Abbr = "Handshake-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogType()
                {
                    Id = Guid.NewGuid(),
                    Name = "ICMP",
                    Description = "Logs of ICMP",
                    Abbr = "ICMP-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                }
            );
        }
    }
}
