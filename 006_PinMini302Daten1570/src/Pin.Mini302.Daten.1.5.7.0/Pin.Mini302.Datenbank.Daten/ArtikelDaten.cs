using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Stammdaten eines Artikels (komplexer Typ). Steht im Artikel und als Kopie in jeder Position.
    /// </summary>
    public class ArtikelDaten
    {
        [MaxLength(250)]
        public string ExtArtikelNo { get; set; }

        [MaxLength(250)]
        public string Bezeichnung { get; set; }

        [MaxLength(4000)]
        public string Beschreibung { get; set; }

        [MaxLength(250)]
        public string HilfsmittelNummer { get; set; }

        /// <summary>
        /// Hilfsmittelkennzeichen (00 - 20), siehe MiniDaten.GetAlleHimiKennzeichen
        /// </summary>
        [MaxLength(2)]
        public string HilfsmittelKennzeichen { get; set; }

        /// <summary>
        /// Enums.HimiTyp
        /// </summary>
        public int HilfsmittelTyp { get; set; }

        [MaxLength(4000)]
        public string ProduktBesonderheiten { get; set; }

        public decimal StandardPreisBrutto { get; set; }

        public decimal StandardMwstProzent { get; set; }

        /// <summary>
        /// So erscheint der Artikel in Listen, deren Spalte an die Artikeldaten gebunden ist (z.B. Positionen der Privatrechnung)
        /// </summary>
        public override string ToString() => Bezeichnung;
    }
}
