/*
 * Entity Framework mapping for Adresse: AdresseId is the key, and each address requires a Person,
 * linked through PersonId.
 */
using Pin.Mini302.Datenbank.Daten;
using System.Data.Entity.ModelConfiguration;

namespace Pin.Mini302.Datenbank.Config
{
    internal class AdresseConfig : EntityTypeConfiguration<Adresse>
    {
        internal AdresseConfig()
        {
            HasKey(a => a.AdresseId);
            HasRequired(a => a.Person)
                .WithMany()
                .HasForeignKey(a => a.PersonId);
        }
    }
}
