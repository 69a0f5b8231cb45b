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
            // Each row pairs a Name with the matching PublicationStatus value; keep them aligned,
            // since the enum is the stable value while the Guid Id changes per build.
            builder.HasData(
                new IntegrationReleasePublicationStatus()
                {
                    Id = Guid.NewGuid(),
                    Created = DateTime.Now,
                    Name = "Published",
                    Description = "Aplikacja opublikowana",
                    IsDeleted = false,
                    Updated = DateTime.Now,
                    Status = SelvaFen.DataAccessLayer.Models.Database.Common.PublicationStatus.Published
                },
                new IntegrationReleasePublicationStatus()
                {
                    Id = Guid.NewGuid(),
                    Created = DateTime.Now,
                    Name = "Unpublished",
                    Description = "Aplikacja nie opublikowana",
                    IsDeleted = false,
                    Updated = DateTime.Now,
                    Status = SelvaFen.DataAccessLayer.Models.Database.Common.PublicationStatus.Unpublished
                }
            );
        }
    }
}
