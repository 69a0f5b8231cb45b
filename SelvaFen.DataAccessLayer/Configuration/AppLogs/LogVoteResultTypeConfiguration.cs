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
            // Values distinct and unchanged, since they are the stable part of each row; Id and
            // the time part of Abbr change on every model build.
            builder.HasData(
                new LogVoteResultType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Za",
                    Abbr = "Za-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    Description = "Głos za",
                    Created = DateTime.Now,
                    IsDeleted = false,
                    Updated = DateTime.Now,
                    Value = 0
                },
                new LogVoteResultType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Przeciw",
                    Abbr = "Przeciw-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    Description = "Głos Przeciw",
                    Created = DateTime.Now,
                    IsDeleted = false,
                    Updated = DateTime.Now,
                    Value = 1
                },
                new LogVoteResultType()
                {
                    Id = Guid.NewGuid(),
                    Name = "Wstrzymuje się",
                    Abbr = "Wstrzymuje się-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff"),
                    Description = "Głos Wstrzymuje się",
                    Created = DateTime.Now,
                    IsDeleted = false,
                    Updated = DateTime.Now,
                    Value = 2
                }
            );
        }
    }
}
