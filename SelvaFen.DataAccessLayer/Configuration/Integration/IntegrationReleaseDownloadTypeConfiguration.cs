using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using System.Linq;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

namespace SelvaFen.DataAccessLayer.Configuration.Integration
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli IntegrationReleaseDownloadType 
    /// </summary>
    public class IntegrationReleaseDownloadTypeConfiguration : IEntityTypeConfiguration<IntegrationReleaseDownloadType>
    {
        /// <summary>
        /// Metoda konfiguracyjna dla tablicy
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<IntegrationReleaseDownloadType> builder)
        {
            // Keys and dates are fixed, so every model build gives the same rows and downloads keep
            // their type.
            builder.HasData(
                new IntegrationReleaseDownloadType()
                {
                    Id = new Guid("4e1d1062-a15c-452b-9bae-2efcc8810ac8"),
                    Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                    Name = "Application",
                    Description = "Download from integration application",
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local)
                },
                new IntegrationReleaseDownloadType()
                {
                    Id = new Guid("d8a11405-2329-473e-9503-dbd48cc39500"),
                    Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                    Name = "Web",
                    Description = "Download from web application",
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local)
                }
            );
        }
    }
}
