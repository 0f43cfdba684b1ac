/*
 * Holds an article with its ArtikelDaten, a BindingList of fund prices, and an optional group and
 * VAT rate. The constructor creates the list and the data object so neither is null on a new
 * instance. ToString joins article number and designation with a hyphen.
 */
using System.ComponentModel;

namespace Pin.Mini302.Datenbank.Daten
{
    public class Artikel : RecordAudit
    {
        public int ArtikelId { get; set; }

        public ArtikelDaten Artikeldaten { get; set; }

        public virtual BindingList<KassenPreis> KassenPreise { get; set; }


        public int? ArtikelGruppeId { get; set; }
        public virtual ArtikelGruppe ArtikelGruppe { get; set; }


        public int? MwstSatzId { get; set; }
        public virtual MwstSatz MwstSatz { get; set; }

        public Artikel()
        {
            KassenPreise = new BindingList<KassenPreis>();
            Artikeldaten = new ArtikelDaten();
        }

        public override string ToString()
        {
            return Artikeldaten.ExtArtikelNo + "-" + Artikeldaten.Bezeichnung;
        }
    }
}
