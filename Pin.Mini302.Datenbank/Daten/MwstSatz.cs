/*
 * Holds a VAT rate whose display text is the percentage and name, plus a deletion note when
 * IsDeleted is set.
 */
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class MwstSatz : RecordAudit
    {
        public int MwstSatzId { get; set; }

        public decimal MwstProzent { get; set; }

        public string Name { get; set; }

        public string DisplayText => ToString();

        public override string ToString()
        {
            // MwstProzent 19 and Name "X" give "19% - X". A deleted rate appends DlDat in general
            // short date-time format.
            string geloescht = IsDeleted ? $" (GELÖSCHT am {DlDat:g})" : "";
            return $"{MwstProzent}% - {Name}{geloescht}";
        }
    }
}
