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
            // As in the other log seeds, Abbr and Id keep the values the migrations stored, so they
            // are the same on every model build. Each Abbr starts with the Name followed by a hyphen,
            // and the rest is the time with microseconds.
            builder.HasData(
                new LogMicrophoneType()
                {
                    Id = new Guid("63aa0633-66fc-4fe7-ae28-92a894a0a828"),
                    Name = "RejectRequest",
                    Description = "Logs of Microphone-RejectRequest",
                    Abbr = "RejectRequest-2023-01-13 09:44:57.255420",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4221),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4223),
                },
                new LogMicrophoneType()
                {
                    Id = new Guid("2b996910-0622-4d54-b8f8-30c5cd68e8c6"),
                    Name = "CancelWaiting",
                    Description = "Logs of Microphone-CancelWaiting",
                    Abbr = "CancelWaiting-2023-01-13 09:44:57.255422",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4233),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4235),
                },
                new LogMicrophoneType()
                {
                    Id = new Guid("80542363-6042-4d49-87f5-7db0b1d012c8"),
                    Name = "MicrophoneOff",
                    Description = "Logs of Microphone-MicrophoneOff",
                    Abbr = "MicrophoneOff-2023-01-13 09:44:57.255423",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4244),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4246),
                },
                new LogMicrophoneType()
                {
                    Id = new Guid("367a75b3-7a8c-4b67-8732-42a172f4070f"),
                    Name = "MicrophoneOn",
                    Description = "Logs of Microphone-MicrophoneOn",
                    Abbr = "MicrophoneOn-2023-01-13 09:44:57.255425",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4259),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4261),
                }
            );
        }
    }
}
