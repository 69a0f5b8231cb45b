using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

namespace SelvaFen.DataAccessLayer.Configuration.Integration
{
    /// <summary>
    /// Konfiguracja seed - dla tabeli IntegrationReleaseStatus 
    /// </summary>
    public class IntegrationReleaseStatusConfiguration : IEntityTypeConfiguration<IntegrationReleaseStatus>
    {
        /// <summary>
        /// Metoda konfiguracyjna dla tablicy
        /// </summary>
        /// <param name="builder"></param>
        public void Configure(EntityTypeBuilder<IntegrationReleaseStatus> builder)
        {
            // Rows are listed in release-maturity order, but nothing stored keeps that order; sort
            // by Name or add a field if order matters. Ids are new Guids on each model build, so
            // refer to these rows by Name.
            builder.HasData(
                        new IntegrationReleaseStatus()
                        {
                            Id = Guid.NewGuid(),
                            Created = DateTime.Now,
                            Name = "Pre-Alpha",
                            Description = "dostępna zazwyczaj tylko dla twórców programu w postaci repozytorium kodu źródłowego (np. CVS, SVN, GIT), kiedy implementowany jest algorytm programu, tworzony jest interfejs i dodawane są nowe funkcje",
                            IsDeleted = false,
                            Updated = DateTime.Now
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = Guid.NewGuid(),
                            Created = DateTime.Now,
                            Name = "Pre-Beta",
                            Description = "autorzy doprowadzają do rzeczywistego działania programu, nawet w ograniczonym zakresie",
                            IsDeleted = false,
                            Updated = DateTime.Now
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = Guid.NewGuid(),
                            Created = DateTime.Now,
                            Name = "Beta",
                            Description = "kiedy program ma już pierwszych użytkowników, zwanych często beta testerami, wyłapywane są błędy związane z różnymi środowiskami i warunkami pracy programu",
                            IsDeleted = false,
                            Updated = DateTime.Now
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = Guid.NewGuid(),
                            Created = DateTime.Now,
                            Name = "Release-Candidate",
                            Description = "Wydanie kandydujące, których może być nawet kilka, ale jeżeli nie zostanie w nim znalezione żadne istotne odstępstwo od planu wersji, zmienia się jedynie numer wersji na wyższy i uznaje wersję za stabilną",
                            IsDeleted = false,
                            Updated = DateTime.Now
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = Guid.NewGuid(),
                            Created = DateTime.Now,
                            Name = "Release-To-Manufacture",
                            Description = "produkt uznany za stabilny i gotowy do wypuszczenia na rynek; nie jest dostępny publicznie do czasu premiery",
                            IsDeleted = false,
                            Updated = DateTime.Now
                        }
                    );
        }
    }
}
