using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

namespace SelvaFen.DataAccessLayer.Configuration.Integration
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli IntegrationReleasePublicationStatus 
    /// </summary>
    public class IntegrationReleasePublicationStatusConfiguration : IEntityTypeConfiguration<IntegrationReleasePublicationStatus>
    {
        /// <summary>
        /// Metoda konfiguracyjna dla tablicy
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<IntegrationReleasePublicationStatus> builder)
        {
            // Each row pairs a Name with the matching PublicationStatus value; keep them aligned.
            // Ids and dates are fixed, so every model build gives the same rows.
            builder.HasData(
                new IntegrationReleasePublicationStatus()
                {
                    Id = new Guid("454e6b4f-c547-4213-9596-8e61f64df968"),
                    Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                    Name = "Published",
                    Description = "Aplikacja opublikowana",
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                    Status = SelvaFen.DataAccessLayer.Models.Database.Common.PublicationStatus.Published
                },
                new IntegrationReleasePublicationStatus()
                {
                    Id = new Guid("3c27273e-b011-4494-8480-461141f64b5b"),
                    Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                    Name = "Unpublished",
                    Description = "Aplikacja nie opublikowana",
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                    Status = SelvaFen.DataAccessLayer.Models.Database.Common.PublicationStatus.Unpublished
                }
            );
        }
    }
}
