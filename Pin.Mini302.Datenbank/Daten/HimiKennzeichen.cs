/*
 * Holds a code and text pair without the RecordAudit base. The constructor pads the int code to at
 * least two digits, so 5 becomes "05", and ToString shows "05 - text".
 */
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class HimiKennzeichen
    {
        [MaxLength(250)]
        public string Kennzeichen { get; set; }

        [MaxLength(250)]
        public string Text { get; set; }

        public HimiKennzeichen(int kenn, string t)
        {
            Kennzeichen = kenn.ToString("00");
            Text = t;
        }

        public override string ToString()
        {
            return $"{Kennzeichen} - {Text}";
        }
    }
}
