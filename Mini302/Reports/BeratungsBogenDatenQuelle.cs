/*
 * Holds a person and the current Mandant for reports; call Init first, since both properties start
 * unset.
 */
namespace Pin.Mini302.Reports
{
    public class BeratungsBogenDatenQuelle
    {
        public Datenbank.Daten.Mandant      Mandant { get; set; }
        public Datenbank.Daten.Person    Versicherter { get; set; }

        public void Init(Datenbank.Daten.Person person)
        {
            this.Versicherter = person;
            // Taken from MandantWorker at call time, not from the person passed in.
            this.Mandant = Worker.MandantWorker.GetCurrentMandant();
        }
    }
}
