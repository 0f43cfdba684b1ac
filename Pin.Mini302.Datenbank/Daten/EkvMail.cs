/*
 * Holds one message tied to an egeko number, with optional send and read timestamps, sender,
 * recipient, type, title and body. Sender, recipient and title carry MaxLength caps; the body is
 * unbounded.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class EkvMail : RecordAudit
    {
        public int EkvMailId { get; set; }

        public string EgekoNummer { get; set; }

        public string EgekoMailKey { get; set; }

        public DateTime? VersandDatum { get; set; }

        public DateTime? LeseDatum { get; set; }

        [MaxLength(200)]
        public string Absender { get; set; }

        [MaxLength(200)]
        public string Empfaenger { get; set; }

        public string NachtrichtenTyp { get; set; }

        [MaxLength(4000)]
        public string Titel { get; set; }

        [MaxLength]
        public string Text { get; set; }

    }
}
