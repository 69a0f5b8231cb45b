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
            // by Name or add a field if order matters. Ids and dates are fixed, so every model build
            // gives the same rows and releases keep their status.
            builder.HasData(
                        new IntegrationReleaseStatus()
                        {
                            Id = new Guid("4686682d-48da-4405-b452-03126f278949"),
                            Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                            Name = "Pre-Alpha",
                            Description = "dostępna zazwyczaj tylko dla twórców programu w postaci repozytorium kodu źródłowego (np. CVS, SVN, GIT), kiedy implementowany jest algorytm programu, tworzony jest interfejs i dodawane są nowe funkcje",
                            IsDeleted = false,
                            Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local)
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = new Guid("7dfefe47-f573-4030-8fd6-584e93fd27a0"),
                            Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                            Name = "Pre-Beta",
                            Description = "autorzy doprowadzają do rzeczywistego działania programu, nawet w ograniczonym zakresie",
                            IsDeleted = false,
                            Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local)
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = new Guid("9aa3c372-8b39-4322-b0e1-2405360e794f"),
                            Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                            Name = "Beta",
                            Description = "kiedy program ma już pierwszych użytkowników, zwanych często beta testerami, wyłapywane są błędy związane z różnymi środowiskami i warunkami pracy programu",
                            IsDeleted = false,
                            Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local)
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = new Guid("564e9d04-f1fb-47a6-a112-f71f5713afcd"),
                            Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                            Name = "Release-Candidate",
                            Description = "Wydanie kandydujące, których może być nawet kilka, ale jeżeli nie zostanie w nim znalezione żadne istotne odstępstwo od planu wersji, zmienia się jedynie numer wersji na wyższy i uznaje wersję za stabilną",
                            IsDeleted = false,
                            Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local)
                        },
                        new IntegrationReleaseStatus()
                        {
                            Id = new Guid("3fb79d61-6862-4d33-8c18-9e060c0f083b"),
                            Created = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local),
                            Name = "Release-To-Manufacture",
                            Description = "produkt uznany za stabilny i gotowy do wypuszczenia na rynek; nie jest dostępny publicznie do czasu premiery",
                            IsDeleted = false,
                            Updated = new DateTime(2023, 1, 16, 7, 46, 21, DateTimeKind.Local)
                        }
                    );
        }
    }
}
