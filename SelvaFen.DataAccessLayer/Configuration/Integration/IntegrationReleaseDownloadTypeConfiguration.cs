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
            // Keys are new Guids on each model build, so code must find these rows by Name
            // ("Application", "Web"), not by Id.
            builder.HasData(
                new IntegrationReleaseDownloadType()
                {
                    Id = Guid.NewGuid(),
                    Created = DateTime.Now,
                    Name = "Application",
                    Description = "Download from integration application",
                    IsDeleted = false,
                    Updated = DateTime.Now
                },
                new IntegrationReleaseDownloadType()
                {
                    Id = Guid.NewGuid(),
                    Created = DateTime.Now,
                    Name = "Web",
                    Description = "Download from web application",
                    IsDeleted = false,
                    Updated = DateTime.Now
                }
            );
        }
    }
}
