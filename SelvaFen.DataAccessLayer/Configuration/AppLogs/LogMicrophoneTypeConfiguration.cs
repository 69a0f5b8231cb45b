using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;

namespace SelvaFen.DataAccessLayer.Configuration.AppLogs
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli LogMicrophoneType 
    /// </summary>
    public class LogMicrophoneTypeConfiguration : IEntityTypeConfiguration<LogMicrophoneType>
    {
        /// <summary>
        /// Metoda konfiguracji dla tablicy LogMicrophoneType
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<LogMicrophoneType> builder)
        {
            // As in the other log seeds, Abbr and Id are regenerated on every model build, so
            // queries should use Name. Each Abbr starts with the Name followed by a hyphen, and
            // the rest is the time with microseconds, so two rows made in the same build differ
            // only by their Name prefix.
            builder.HasData(
                new LogMicrophoneType()
                {
                    Id = Guid.NewGuid(),
                    Name = "RejectRequest",
                    Description = "Logs of Microphone-RejectRequest",
                    Abbr = "RejectRequest-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogMicrophoneType()
                {
                    Id = Guid.NewGuid(),
                    Name = "CancelWaiting",
                    Description = "Logs of Microphone-CancelWaiting",
                    Abbr = "CancelWaiting-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogMicrophoneType()
                {
                    Id = Guid.NewGuid(),
                    Name = "MicrophoneOff",
                    Description = "Logs of Microphone-MicrophoneOff",
                    Abbr = "MicrophoneOff-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                },
                new LogMicrophoneType()
                {
                    Id = Guid.NewGuid(),
                    Name = "MicrophoneOn",
                    Description = "Logs of Microphone-MicrophoneOn",
                    Abbr = "MicrophoneOn-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                }
            );
        }
    }
}
