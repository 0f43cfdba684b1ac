/*
 * Sets up an Entity Framework context over users and permissions. OnModelCreating removes the
 * pluralising table-name and metadata conventions, then registers both configuration classes.
 * Those classes declare the keys, an optional parent/children tree among users, and a required
 * user link on each permission.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using Pin.Tools.Security;
namespace Pin.Tools.Database.EF
{

    public class PinUserConfiguration : EntityTypeConfiguration<PinUser>
    {
        public PinUserConfiguration()
        {
            this.HasKey(b => b.BenutzerId);
            // Text is not mapped, so its value is neither saved nor loaded.
            this.Ignore(b => b.Text);

            // The relationship is optional, so a user may have no parent through ParentId.
            HasOptional(b => b.Parent)
                .WithMany(b => b.Children)
                .HasForeignKey(b => b.ParentId);

            // This describes the same ParentId relationship from the children side and must agree
            // with the one above.
            HasMany(b => b.Children)
                .WithOptional(b => b.Parent)
                .HasForeignKey(b => b.ParentId);

            // Every permission row needs a UserId.
            HasMany(b => b.Rechte)
                .WithRequired()
                .HasForeignKey(r => r.UserId);

        }
    }

    public class PinUserContext : DbContext
    {
        public PinUserContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }

        public PinUserContext()
        {
        }

        public DbSet<PinUser> Users { get; set; }
        public DbSet<PinPermission> Permissions { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Table names stay the same as the entity class names, not plural forms.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            modelBuilder.Conventions.Remove<IncludeMetadataConvention>();
            modelBuilder.Configurations.Add(new PinUserConfiguration());
            modelBuilder.Configurations.Add(new PinPermissionConfiguration());
            base.OnModelCreating(modelBuilder);
        }
    }

    public class PinPermissionConfiguration : EntityTypeConfiguration<PinPermission>
    {
        public PinPermissionConfiguration()
        {
            this.HasKey(r => r.PermissionId);

            // Deleting a user does not cascade to its permission rows.
            this.HasRequired(r => r.User)
                .WithMany(b => b.Rechte)
                .HasForeignKey(r => r.UserId)
                .WillCascadeOnDelete(false);
        }
    }
}
