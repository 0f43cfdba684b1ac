/*
 * Entity Framework mapping for Ekv: EkvId is the key, and every Ekv must reference a Rezept
 * through RezeptId.
 */
using Pin.Mini302.Datenbank.Daten;
using System.Data.Entity.ModelConfiguration;

namespace Pin.Mini302.Datenbank.Config
{
    internal class EkvConfig : EntityTypeConfiguration<Ekv>
    {
        internal EkvConfig()
        {
            HasKey(e => e.EkvId);
            HasRequired(e => e.Rezept)
                .WithMany()
                .HasForeignKey(e => e.RezeptId);
        }
    }
}
