/*
 * Entity Framework mapping for Artikel: keyed by ArtikelId, owning many KassenPreise that each
 * require their Artikel via ArtikelId, with optional ArtikelGruppe and MwstSatz references through
 * their own foreign keys.
 */
using Pin.Mini302.Datenbank.Daten;
using System.Data.Entity.ModelConfiguration;

namespace Pin.Mini302.Datenbank.Config
{
    internal class ArtikelConfig : EntityTypeConfiguration<Artikel>
    {
        internal ArtikelConfig()
        {
            HasKey(a => a.ArtikelId);
            HasMany(a => a.KassenPreise)
                .WithRequired(k => k.Artikel)
                .HasForeignKey(k => k.ArtikelId);
            HasOptional(a => a.ArtikelGruppe)
                .WithMany()
                .HasForeignKey(a => a.ArtikelGruppeId);
            HasOptional(a => a.MwstSatz)
                .WithMany()
                .HasForeignKey(a => a.MwstSatzId);
        }
    }
}
