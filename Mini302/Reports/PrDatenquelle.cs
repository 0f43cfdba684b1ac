/*
 * Holds an invoice header and the client resolved from it for a report; Init fills both.
 */
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Worker;

namespace Pin.Mini302.Reports
{
    public class PrDatenquelle
    {
        public Kopf Rechnung { get; set; }
        public Mandant Mandant { get; set; }

        public void Init(Kopf rech)
        {
            Rechnung = rech;
            Mandant = MandantWorker.GetMandant(rech);
        }
    }
}
