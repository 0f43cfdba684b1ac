/*
 * Stores a gross price and HiMi number preset for an Artikel, per client, with an optional
 * association code and an optional IK number.
 */
using System.ComponentModel.DataAnnotations;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Daten
{
    public class KassenPreis : RecordAudit
    {
        public int KassenPreisId { get; set; }

        public int ArtikelId { get; set; }
        public Artikel Artikel { get; set; }

        public int? Verband { get; set; }
        /// <summary>
        /// A null or non-positive Verband makes the lifted comparison false and gives an empty
        /// name; otherwise the short association name is looked up.
        /// </summary>
        public string VerbandName => Verband > 0 ? MiniDaten.KassenVerbandKurz((KassenVerband)Verband) : "";

        public int? IkNummer { get; set; }

        public decimal PreisVorgabeBrutto { get; set; }

        public string HimiNummerVorgabe { get; set; }

        [MaxLength(10)]
        public string Legs { get; set; }

        public int MandantId { get; set; }



    }
}
