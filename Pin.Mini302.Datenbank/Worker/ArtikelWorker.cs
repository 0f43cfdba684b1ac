/*
 * Attaches a KassenPreis to an Artikel by setting both sides of the link, and stamps it with the
 * current Mandant from GlobaleEinstellungen.
 */
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;

namespace Pin.Mini302.Datenbank.Worker
{
    public class ArtikelWorker
    {
        public static void AddKassenPreis(Artikel artikel, KassenPreis kassenPreis)
        {
            artikel.KassenPreise.Add(kassenPreis);
            kassenPreis.Artikel = artikel;
            kassenPreis.MandantId = GlobaleEinstellungen.CurrentMandantId;
        }
    }
}
