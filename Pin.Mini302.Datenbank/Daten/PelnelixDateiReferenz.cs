/*
 * References a transfer file for a Kopf, without the RecordAudit base. It holds creation and
 * optional send dates, a file number, transfer and logical file names, physical and logical IK
 * numbers, and unbounded Daten and AuftragsDatei text. Only the two file names are length-capped,
 * and DatumVersand stays null until a send date is set.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class PelnelixDateiReferenz
    {

        public int PelnelixDateiReferenzId { get; set; }

        public int KopfId { get; set; }
        

        public DateTime? DatumVersand { get; set; }

        public DateTime DatumErstellung { get; set; }

        public int DateiNummer { get; set; }

        [MaxLength(250)]
        public string DateiNameUebertragung { get; set; }

        [MaxLength(250)]
        public string DateiNameLogisch { get; set; }

        public int IkPhysisch { get; set; }
        public int IkLogisch { get; set; }

        [MaxLength]
        public string Daten { get; set; }


        /// <summary>
        /// enthält den Auftrag in egeko-xml
        /// </summary>
        [MaxLength]
        public string AuftragsDatei { get; set; }

    }
}
