/*
 * Holds a text snippet with a change-notifying title and an unbounded body. CreateTitelFromText
 * fills an empty title from the first words of the body.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Pin.Mini302.Datenbank.Daten
{
    public class Textbaustein : RecordAudit
    {
        public int TextbausteinId { get; set; }

        private string _titel;
        [MaxLength(250)]
        public string Titel
        {
            get => _titel;
            set
            {
                if (value == _titel) return;
                _titel = value;
                OnPropertyChanged(nameof(Titel));
            }
        }

        [MaxLength]
        public string Text { get; set; }


        public void CreateTitelFromText(int anzWorte)
        {
            if (string.IsNullOrWhiteSpace(Text)) return;
            if (!string.IsNullOrWhiteSpace(Titel)) return;

            // The body is split on single spaces only, so double spaces produce empty words: "a
            // b" with anzWorte 2 gives "a" after trimming. A zero or negative anzWorte sets Titel
            // to an empty string, and an existing title is never replaced.
            var worte = Text.Split(' ');
            var sb = new StringBuilder();
            for (int i = 0; i < worte.Length; i++)
            {
                if (i >= anzWorte) continue;
                sb.Append(worte[i]);
                sb.Append(" ");
            }
            Titel = sb.ToString().Trim();
        }
    }
}
