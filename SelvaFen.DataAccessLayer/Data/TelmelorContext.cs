/*
 * Entity Framework Core context that stamps creation and update times before every save and seeds
 * lookup tables when its model is built. Each of the four SaveChanges overloads first calls
 * AddTimestamps, which walks the change tracker, and only then hands over to the base save. That
 * way every insert or update of an entity deriving from BaseEntity goes through the same stamping.
 * OnModelCreating applies the seed configurations, and the DbSet properties expose the tables.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SelvaFen.DataAccessLayer.Configuration.AppLogs;
using SelvaFen.DataAccessLayer.Configuration.I18n;
using SelvaFen.DataAccessLayer.Configuration.Integration;
using SelvaFen.DataAccessLayer.Configuration.Res;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res;

namespace SelvaFen.DataAccessLayer.Data
{
    public class TelmelorContext : DbContext
    {

        public TelmelorContext(DbContextOptions<TelmelorContext> options) : base(options)
        {

        }



        #region Private functions
        /// <summary>
        /// Only entries that are Added or Modified and derive from BaseEntity are touched.
        /// Unchanged and Deleted entries keep their values.
        /// </summary>
        private void AddTimestamps()
        {
            // The query runs lazily inside the foreach, over the tracker's entries at that moment.
            var entities = ChangeTracker.Entries()
                    .Where(e => e.Entity is BaseEntity && (e.State == EntityState.Added || e.State == EntityState.Modified));

            foreach (var entity in entities)
            {
                ((BaseEntity)entity.Entity).Updated = DateTime.Now;

                // On insert, Updated is set first and Created a moment later. Created can
                // therefore be a few ticks later than Updated.
                if (entity.State == EntityState.Added)
                {
                    ((BaseEntity)entity.Entity).Created = DateTime.Now;
                }
                else
                {
                    // Marking Created as not modified leaves it out of the UPDATE statement. The
                    // stored creation time is kept even if code changed the property in memory.
                    Entry((BaseEntity)entity.Entity).Property(x => x.Created).IsModified = false;
                }
            }
        }
        #endregion

        #region Override
        /// <summary>
        /// Stamping must come before the base call, or the new times would not be in the written
        /// values.
        /// </summary>
        public override int SaveChanges()
        {
            AddTimestamps();
            return base.SaveChanges();
        }

        public override int SaveChanges(bool acceptAllChangesOnSuccess)
        {
            AddTimestamps();
            return base.SaveChanges(acceptAllChangesOnSuccess);
        }

        public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default(CancellationToken))
        {
            AddTimestamps();
            return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
        }

        public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            AddTimestamps();
            return base.SaveChangesAsync(cancellationToken);
        }


        #endregion

        /// <summary>
        /// Tworzenie Bazy danych
        /// </summary>
        /// <param name="modelBuilder"></param>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Each call registers one configuration's HasData rows; their order does not matter.
            modelBuilder.ApplyConfiguration(new LanguageConfiguration());
            modelBuilder.ApplyConfiguration(new IntegrationReleaseDownloadTypeConfiguration());
            modelBuilder.ApplyConfiguration(new IntegrationReleasePublicationStatusConfiguration());
            modelBuilder.ApplyConfiguration(new IntegrationReleaseStatusConfiguration());
            modelBuilder.ApplyConfiguration(new ResourceTypeConfiguration());
        }


        #region DbSet

        public DbSet<IntegrationRelease> IntegrationReleases { get; set; }
        public DbSet<IntegrationReleaseChanges> IntegrationReleaseChanges { get; set; }
        public DbSet<IntegrationReleasePublicationStatus> IntegrationReleasePublicationStatuses { get; set; }
        public DbSet<IntegrationReleaseStatus> IntegrationReleaseStatuses { get; set; }
        public DbSet<IntegrationReleaseDownloadType> IntegrationReleaseDownloadTypes { get; set; }
        public DbSet<IntegrationReleaseDownload> IntegrationReleaseDownloads { get; set; }

        public DbSet<Language> Languages { get; set; }

        public DbSet<LogEventRun> LogEventRuns { get; set; }

        public DbSet<Resource> Resources { get; set; }
        public DbSet<ResourceType> ResourceTypes { get; set; }
        #endregion

    }
}
