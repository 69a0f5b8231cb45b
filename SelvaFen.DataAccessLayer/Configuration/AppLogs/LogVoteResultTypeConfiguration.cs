using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;

namespace SelvaFen.DataAccessLayer.Configuration.AppLogs
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli LogVoteResultType 
    /// </summary>
    public class LogVoteResultTypeConfiguration : IEntityTypeConfiguration<LogVoteResultType>
    {
        /// <summary>
        /// Metoda konfiguracji dla tablicy LogVoteResultType
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<LogVoteResultType> builder)
        {
            // Value is the numeric vote code: 0 is Za, 1 is Przeciw, 2 is Wstrzymuje się. Keep
            // Values distinct and unchanged; Id and Abbr are the stored ones, the same on every
            // model build.
            builder.HasData(
                new LogVoteResultType()
                {
                    Id = new Guid("71dfe8dc-c867-4b93-b025-e3357a420ea3"),
                    Name = "Za",
                    Abbr = "Za-2023-01-13 09:44:57.255434",
                    Description = "Głos za",
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4357),
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4359),
                    Value = 0
                },
                new LogVoteResultType()
                {
                    Id = new Guid("3b7978a7-cfa5-478d-8d55-bba85528a888"),
                    Name = "Przeciw",
                    Abbr = "Przeciw-2023-01-13 09:44:57.255436",
                    Description = "Głos Przeciw",
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4369),
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4371),
                    Value = 1
                },
                new LogVoteResultType()
                {
                    Id = new Guid("9dd247e8-192c-465a-a6ca-2355ad3e3d85"),
                    Name = "Wstrzymuje się",
                    Abbr = "Wstrzymuje się-2023-01-13 09:44:57.255437",
                    Description = "Głos Wstrzymuje się",
                    Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4381),
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4382),
                    Value = 2
                }
            );
        }
    }
}
