/*
 * Builds an unsaved sample recipe header with fixed person and insurer data, one position with
 * sample item data, and one empty position.
 */
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;

namespace Pin.Mini302.Worker
{
    public class TestWorker
    {
        public static Kopf CreateRezept()
        {
            Kopf kopf = new Kopf();
            // The lines below dereference kopf.Person and kopf.Rezept without checks, so
            // InitializeRezept must have created both.
            KopfWorker.InitializeRezept(kopf, 3, 0);
            kopf.Person.Nachname = "Muster";
            kopf.Person.Vorname = "Max";
            kopf.Person.KkMitgliedNr = "01234567890";
            kopf.Person.KkStatus = "11";

            kopf.Rezept.IkKasse = 106477500;

            kopf.Positionen.Add(CreatePosition());
            // The second position is left with default values and no item data.
            kopf.Positionen.Add(new Position());

            return kopf;
        }

        public static Position CreatePosition()
        {
            return new Position()
            {
                Artikeldaten = new ArtikelDaten()
                {
                    HilfsmittelKennzeichen = "00",
                    HilfsmittelNummer = "12.34.56.7899",
                    Bezeichnung = "Testartikel",
                    HilfsmittelTyp = (int)HimiTyp.Hilfsmittel,
                }
            };
        }
    }
}
