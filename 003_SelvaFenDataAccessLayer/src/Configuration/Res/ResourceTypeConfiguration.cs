using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res;

namespace SelvaFen.DataAccessLayer.Configuration.Res
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli ResourceType 
    /// </summary>
    public class ResourceTypeConfiguration : IEntityTypeConfiguration<ResourceType>
    {
        /// <summary>
        /// Metoda konfiguracyjna dla tablicy ResourceType
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<ResourceType> builder)
        {
            // Guid.NewGuid and DateTime.Now give new values each time the model is built, so seed
            // rows differ on every build and each new migration may delete and reinsert them with
            // new keys.
            builder.HasData(
                new ResourceType
                {
                    Id = Guid.NewGuid(),
                    Name = "Archive (.zip)",
                    Created = DateTime.Now,
                    Description = "Plik archiwum .zip",
                    IsDeleted = false,
                    Updated = DateTime.Now
                },
                new ResourceType
                {
                    Id = Guid.NewGuid(),
                    Name = "Image",
                    Created = DateTime.Now,
                    Description = "Plik grafiki",
                    IsDeleted = false,
                    Updated = DateTime.Now
                }
            );
        }

    }
}
