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
            // Seed rows keep the keys and dates that the migrations stored, so the model is the same
            // on every build and new migrations leave the existing rows in place.
            builder.HasData(
                new ResourceType
                {
                    Id = new Guid("be703934-8007-453a-8faa-bb55d3072816"),
                    Name = "Archive (.zip)",
                    Created = new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7694),
                    Description = "Plik archiwum .zip",
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7696)
                },
                new ResourceType
                {
                    Id = new Guid("bdba3406-2ac4-4f69-840d-5a66f4484efa"),
                    Name = "Image",
                    Created = new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7699),
                    Description = "Plik grafiki",
                    IsDeleted = false,
                    Updated = new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7701)
                }
            );
        }

    }
}
