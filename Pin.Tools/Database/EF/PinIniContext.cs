/*
 * Entity Framework context for the PinIniEntry rows that PinIniEf opens anew for each operation;
 * OnModelCreating removes the pluralizing convention, so the table keeps the entity's name, and
 * also removes IncludeMetadataConvention.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Pin.Tools.Database.EF
{
    public class PinIniContext : DbContext
    {
        public PinIniContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }

        public DbSet<PinIniEntry> IniEntries { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            modelBuilder.Conventions.Remove<IncludeMetadataConvention>();
            base.OnModelCreating(modelBuilder);
        }
    }
}
