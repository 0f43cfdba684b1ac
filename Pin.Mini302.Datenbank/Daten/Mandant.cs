/*
 * Holds a client with its own IK number, name, address, VAT id and the three parts of its group
 * key. The constructor presets the parts to "19", "00" and "000". GruppenSchluessel puts the same
 * values back for any part that is later blanked, so the key is not built from empty pieces.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class Mandant : RecordAudit
    {
        public int MandantId { get; set; }

        public int EigeneIk { get; set; }

        /// <summary>
        /// Praxis/Shop/Niederlassung-Bezeichnung
        /// </summary>
        [MaxLength(250)]
        public string Name { get; set; }

        [MaxLength(250)]
        public string Anschrift { get; set; }

        [MaxLength(250)]
        public string Strasse { get; set; }

        [MaxLength(250)]
        public string Plz { get; set; }

        [MaxLength(250)]
        public string Ort { get; set; }

        [MaxLength(250)]
        public string UstId { get; set; }

        [MaxLength(2)]
        public string AbrechnungsCode { get; set; }

        [MaxLength(2)]
        public string TarifBereich { get; set; }

        [MaxLength(3)]
        public string SonderTarif { get; set; }

        public Mandant()
        {
            AbrechnungsCode = "19";
            TarifBereich = "00";
            SonderTarif = "000";
        }


        /// <summary>
        /// A blank AbrechnungsCode with the other defaults gives "1900000"; "21", "05" and null
        /// give "2105000".
        /// </summary>
        public string GruppenSchluessel => string.Join("",
            string.IsNullOrWhiteSpace(AbrechnungsCode) ? "19" : AbrechnungsCode,
            string.IsNullOrWhiteSpace(TarifBereich) ? "00" : TarifBereich,
            string.IsNullOrWhiteSpace(SonderTarif) ? "000" : SonderTarif);

        /// <summary>
        /// 8 = Freistaat Sachsen
        /// </summary>
        public int BundesLand { get; set; }

        /// <summary>
        /// A null Strasse yields an empty line, and Plz and Ort are joined with a space even when
        /// both are null.
        /// </summary>
        public string PostAnschrift => string.Join(Environment.NewLine, Name, Strasse, Plz + " " + Ort);
        public string PostAnschriftEinzeilig => string.Join(" - ", Name, Strasse, Plz + " " + Ort);
        public override string ToString()
        {
            // Without a name, it falls back to the base ToString.
            if (!string.IsNullOrEmpty(Name))
                return $"{EigeneIk} - {Name}";
            return base.ToString();
        }
    }
}
