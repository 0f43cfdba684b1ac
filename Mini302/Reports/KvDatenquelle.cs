/*
 * Gathers a prescription header with its insured person, payer and client into one object for a
 * report. Init must run first, because CheckAdressUeberschreibung reads Rezept. If a stored
 * address override exists for the prescription, CheckAdressUeberschreibung then replaces the payer
 * that Init loaded.
 */
using System.Linq;
using Pin.Pelnelix.Edifact.Kostentraeger;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Worker;

namespace Pin.Mini302.Reports
{
    public class KvDatenquelle
    {
        public Kopf Rezept { get; set; }
        public Mandant Mandant { get; set; }
        public Person Versicherter { get; set; }
        public Kostentraeger Kasse { get; set; }

        public void Init(Kopf rezept)
        {
            Rezept = rezept;
            Versicherter = rezept.Person;
            Kasse = KostentraegerWorker.LoadFromIk(rezept.Rezept.IkKasse);
            Mandant = MandantWorker.GetMandant(rezept);

            foreach (Position pos in rezept.AktiveRezeptPositionen)
            {
                // Each active position's description becomes the ICD-10 code, a space and the
                // diagnosis (Icd10 "X1" and Diagnose "Y" give "X1 Y"); with an empty ICD-10 code
                // only the diagnosis remains.
                pos.Artikeldaten.Beschreibung = (string.IsNullOrEmpty(rezept.Icd10) ? "" : rezept.Icd10 + " ") + rezept.Diagnose;
            }
        }

        public void CheckAdressUeberschreibung(Mini302Context con)
        {
            var ueber = con.KvAdressen.FirstOrDefault(k => k.RezeptId == Rezept.KopfId);
            // With no override row for this header, the payer loaded in Init is kept.
            if(ueber == null)
                return;
                
            KostentraegerWorker.InitKvAdresse(Rezept.Rezept.IkKasse,ueber);

            Kasse = KostentraegerWorker.LoadFromIk(con,ueber.IkEmpfaenger, "");
            // Postbox and bulk-customer fields are cleared so that the report shows only the
            // override's address.
            Kasse.PlzGrossKunde = string.Empty;
            Kasse.PlzPostfach = string.Empty;
            Kasse.Postfach = string.Empty;
            Kasse.StrasseGrossKunde = string.Empty;
            Kasse.IkNummer = ueber.IkEmpfaenger;
            Kasse.Adresse = ueber.Adresse;
            Kasse.StrasseHaus = ueber.Strasse;
            Kasse.PlzHaus = ueber.Plz;
            Kasse.Ort = ueber.Ort;
        }
    }
}
