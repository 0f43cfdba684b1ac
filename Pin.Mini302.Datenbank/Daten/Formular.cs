/*
 * Defines a form with a numeric type, name, description, layout bytes, an optional file path and
 * an Art text.
 */
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class Formular : RecordAudit
    {
        public int FormularId { get; set; }

        /// <summary>
        /// enum-Typ, EFormularTyp
        /// </summary>
        public int Typ { get; set; }

        [MaxLength(250)]
        public string Name { get; set; }

        [MaxLength(4000)]
        public string Beschreibung { get; set; }

        /// <summary>
        /// binary-Feld in SQL
        /// </summary>
        public byte[] Layout { get; set; }
        public Formular()
        {
            // Layout starts as an empty array, not null, so a new form has no layout bytes.
            Layout = new byte[0];
        }

        [MaxLength(250)]
        public string FilePath { get; set; }

        public bool FromFile { get; set; }

        public string Art { get; set; }

        /// <summary>
        /// A Typ with no matching FormularTyp member prints as the plain number.
        /// </summary>
        public string TypText => ((Enums.FormularTyp)Typ).ToString();

        public override string ToString()
        {
            // Name "A", Beschreibung "B", Art "X" gives "A - B (X)"; a blank description drops the
            // " - " part: "A (X)".
            return $"{Name}{(string.IsNullOrWhiteSpace(Beschreibung)?"":" - " + Beschreibung)} ({Art})";
        }
    }
}
