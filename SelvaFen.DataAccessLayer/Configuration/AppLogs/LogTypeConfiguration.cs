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
            // Nine log categories. Id, Abbr and the dates are the ones the migrations stored, so a
            // new migration leaves these rows and the log entries that refer to them in place. Adding
            // a category means adding a row here and a migration.
            builder.HasData(
                new LogType()
                {
                    Id = new Guid("dc394ed0-7d36-452b-964a-ad404cf10a25"),
                    Name = "Device",
                    Description = "Logs of device",
                    Abbr = "Device-2023-01-13 09:44:57.255385",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3949),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3951),
                },
                new LogType()
                {
                    Id = new Guid("cf7d03aa-a525-4027-89c1-48e7a6348ce1"),
                    Name = "Integration",
                    Description = "Logs of Integration",
                    Abbr = "Integration-2023-01-13 09:44:57.255395",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3967),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3968),
                },
                new LogType()
                {
                    Id = new Guid("6617d37e-bb36-4598-b2dc-df15ea33d3d5"),
                    Name = "Camera",
                    Description = "Logs of Camera",
                    Abbr = "Camera-2023-01-13 09:44:57.255397",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3980),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3982),
                },
                new LogType()
                {
                    Id = new Guid("09fb17d1-8aec-4b18-8ac5-8095e593bb82"),
                    Name = "Settings",
                    Description = "Logs of Settings",
                    Abbr = "Settings-2023-01-13 09:44:57.255398",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3992),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3994),
                },
                new LogType()
                {
                    Id = new Guid("2bfe502a-c1c6-40da-bd81-30e4af136451"),
                    Name = "Microphone",
                    Description = "Logs of Microphone",
                    Abbr = "Microphone-2023-01-13 09:44:57.255405",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4057),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4059),
                },
                new LogType()
                {
                    Id = new Guid("a72080b8-6ac4-4214-a5ca-351f57ef9416"),
                    Name = "NFC",
                    Description = "Logs of NFC",
                    Abbr = "NFC-2023-01-13 09:44:57.255406",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4069),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4071),
                },
                new LogType()
                {
                    Id = new Guid("cb53bd75-97f9-4678-bc52-f05fd773d413"),
                    Name = "Voting",
                    Description = "Logs of Voting",
                    Abbr = "Voting-2023-01-13 09:44:57.255407",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4081),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4082),
                },
                new LogType()
                {
                    Id = new Guid("40fc95cd-0e4e-4c0a-9275-b4b2afaeffae"),
                    Name = "Handshake",
                    Description = "Logs of Handshake",
                    Abbr = "Handshake-2023-01-13 09:44:57.255408",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4092),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4094),
                },
                new LogType()
                {
                    Id = new Guid("5920fc64-df52-4fac-a3b7-a8494fa93f6d"),
                    Name = "ICMP",
                    Description = "Logs of ICMP",
                    Abbr = "ICMP-2023-01-13 09:44:57.255409",
                    IsDeleted = false,
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4109),
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4111),
                }
            );
        }
    }
}
