/*
 * Maps the data classes to database tables with Entity Framework 6 fluent configurations. Each
 * constructor sets the primary key, the foreign-key relationships and the properties that get no
 * column. The classes take effect only once added to a model builder's configuration registry, and
 * their internal constructors keep that within this assembly. Required relationships give
 * non-nullable foreign keys; optional ones give nullable keys.
 */
using Pin.Mini302.Datenbank.Daten;
using System.Data.Entity.ModelConfiguration;

namespace Pin.Mini302.Datenbank.Config
{
    internal class EkvPositionConfig : EntityTypeConfiguration<EkvPosition>
    {
        internal EkvPositionConfig()
        {
            HasKey(p => p.EkvPositionId);

            // Ekv is required, so EkvId must name an existing row. The argument-free WithMany()
            // means Ekv has no collection leading back to its positions.
            HasRequired(p => p.Ekv)
               .WithMany()
               .HasForeignKey(p => p.EkvId);

            // The length limit reaches into the nested KvPositionsdaten value and caps its
            // Beschreibung column at 4000 characters.
            Property(p => p.KvPositionsdaten.Beschreibung).HasMaxLength(4000);
        }

    }

    internal class KontaktConfig : EntityTypeConfiguration<Kontakt>
    {
        internal KontaktConfig()
        {
            HasKey(k => k.KontaktId);
            HasRequired(k => k.Person)
                .WithMany()
                .HasForeignKey(k => k.PersonId);
        }
    }

    internal class KopfConfig : EntityTypeConfiguration<Kopf>
    {
        internal KopfConfig()
        {
            HasKey(k => k.KopfId);
            HasMany(k => k.Positionen)
                .WithRequired(p => p.Kopf)
                .HasForeignKey(p => p.KopfId);
            HasOptional(k => k.Person)
                .WithMany()
                .HasForeignKey(k => k.PersonId);

            // Both collections are left out of the mapping, so they get no column and cannot be
            // used inside LINQ-to-Entities queries. Only Positionen is loaded from the database.
            Ignore(k => k.AktiveRezeptPositionen);
            Ignore(k => k.AktivePositionen);
        }
    }

    internal class KostentraegerNormalbetriebConfig : EntityTypeConfiguration<KostentraegerNormalbetrieb>
    {
        internal KostentraegerNormalbetriebConfig()
        {
            HasKey(n => n.NormalBetriebId);
        }
    }

    internal class KvAdresseConfig : EntityTypeConfiguration<KvAdresse>
    {
        internal KvAdresseConfig()
        {
            HasKey(k => k.KvAdresseId);
            // KvAdresse points to two rows of the same Rezept type through separate keys. RezeptId
            // must be set, while ReferenzRezeptId may be null.
            HasRequired(k => k.Rezept)
                .WithMany()
                .HasForeignKey(k => k.RezeptId);
            HasOptional(k => k.ReferenzRezept)
                .WithMany()
                .HasForeignKey(k => k.ReferenzRezeptId);

            // Herkunft is kept only in memory and is lost when the entity is reloaded.
            Ignore(k => k.Herkunft);
        }
    }

    internal class PersonConfig : EntityTypeConfiguration<Person>
    {
        internal PersonConfig()
        {
            HasKey(p => p.PersonId);
            HasMany(p => p.Adressen)
                .WithRequired(a => a.Person)
                .HasForeignKey(a => a.PersonId);
            HasMany(p => p.Kontakte)
                .WithRequired(k => k.Person)
                .HasForeignKey(k => k.PersonId);
        }
    }

    internal class PositionConfig : EntityTypeConfiguration<Position>
    {
        internal PositionConfig()
        {
            HasKey(p => p.PositionId);
            HasRequired(p => p.Kopf)
                .WithMany()
                .HasForeignKey(p => p.KopfId);
            // ArtikelId is nullable, so a position can be stored without an article.
            HasOptional(p => p.Artikel)
                .WithMany()
                .HasForeignKey(p => p.ArtikelId);
        }
    }
}
