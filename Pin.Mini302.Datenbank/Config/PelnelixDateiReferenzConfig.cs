/*
 * Entity Framework mapping that only declares PelnelixDateiReferenzId as the key of
 * PelnelixDateiReferenz.
 */
using Pin.Mini302.Datenbank.Daten;
using System.Data.Entity.ModelConfiguration;

namespace Pin.Mini302.Datenbank.Config
{
    internal class PelnelixDateiReferenzConfig : EntityTypeConfiguration<PelnelixDateiReferenz>
    {
        internal PelnelixDateiReferenzConfig()
        {
            HasKey(r => r.PelnelixDateiReferenzId);
        }
    }
}
