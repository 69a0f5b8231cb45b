/*
 * Seeds the Language table with three languages through EF Core HasData; TelmelorContext applies
 * this configuration when it builds its model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n;

namespace SelvaFen.DataAccessLayer.Configuration.I18n
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli Language 
    /// </summary>
    public class LanguageConfiguration : IEntityTypeConfiguration<Language>
    {
        /// <summary>
        /// Metoda konfigurująca
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<Language> builder)
        {
            // Keys are plain integers 1 to 3, so a new language needs the next free Id and a
            // migration. ShortCulture is the language part of Culture, for example "pl-PL" gives
            // "pl", and the two must stay in step. Created and Updated read the local clock when
            // the model is built.
            builder.HasData(
                new Language
                {
                    Id = 1,
                    Name = "English",
                    Description = "English",
                    Culture = "en-US",
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                    ShortCulture = "en"
                },
                new Language
                {
                    Id = 2,
                    Name = "Polski",
                    Description = "Polski",
                    Culture = "pl-PL",
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                    ShortCulture = "pl"
                },
                new Language
                {
                    Id = 3,
                    Name = "Deutsch",
                    Description = "Deutsch",
                    Culture = "de-DE",
                    IsDeleted = false,
                    Created = DateTime.Now,
                    Updated = DateTime.Now,
                    ShortCulture = "de"
                }
            );
        }
    }
}
