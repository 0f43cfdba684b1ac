/*
 * Prepares a database as the program would after startup (settings store, main client, one
 * insurer) and gives prescription tests helpers to build, save and drive masks. The constructor
 * swaps the global TordaLia.Ini for one on the test database and Dispose puts the earlier value
 * back. NeuesRezept builds a filled prescription in memory and Speichern writes it; NeueMaske,
 * Klick and Rufe drive forms through their non-public members via reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Pin.Tools.Security;

namespace Mini302.Tests.Rezept
{
    /// <summary>
    /// Datenbank wie nach dem Programmstart: Einstellungen in PinIniEntry, Hauptmandant, eine Kasse.
    /// </summary>
    public abstract class RezeptTestBasis : IDisposable
    {
        /// <summary>
        /// The insurer's IK number that NeuesRezept puts on every prescription; the constructor
        /// makes sure a Kostentraeger with it exists.
        /// </summary>
        protected const int IkKasse = 101234567;
        /// <summary>
        /// Captured by the field initializer, before the constructor body replaces TordaLia.Ini, so
        /// Dispose can restore it.
        /// </summary>
        private readonly IPinIni _vorher = TordaLia.Ini;

        protected RezeptTestBasis()
        {
            // wie TordaLia.RunApplication: Fenstersteuerung und Programmkonfiguration
            if (TordaLia.Config == null)
                typeof(TordaLia).GetMethod("InitializeStaticVars", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            string cs;
            using (var con = new Mini302Context(false))
                cs = con.Database.Connection.ConnectionString;
            // The settings store uses the same connection string as the test context, so the
            // settings and the data live in the same database.
            TordaLia.Ini = new PinIniEf(cs);
            MandantWorker.CheckOrCreateMandant();
            GlobaleEinstellungen.CurrentMandantId = GespeicherteEinstellungen.HauptMandantId;
            using (var con = new Mini302Context(false))
            {
                var mandant = con.Mandanten.Find(GlobaleEinstellungen.CurrentMandantId);
                mandant.EigeneIk = 330000001;
                mandant.Name = "Sanitätshaus Muster";
                mandant.Strasse = "Hauptstr. 1";
                mandant.Plz = "12345";
                mandant.Ort = "Musterstadt";
                // Checked first so that repeated constructions across tests add the insurer only
                // once.
                if (!con.Kostentraeger.Any(k => k.IkNummer == IkKasse))
                    con.Kostentraeger.Add(new Kostentraeger { IkNummer = IkKasse, Kassenart = "AO", Bezeichnung = "Musterkasse" });
                con.SaveChanges();
            }
        }

        public virtual void Dispose() => TordaLia.Ini = _vorher;

        protected static Kopf NeuesRezept(string nachname = "Mustermann")
        {
            var rezept = new Kopf();
            // The prescription must come with at least one position from this call, because
            // Positionen[0] is filled below.
            KopfWorker.InitializeRezept(rezept, 1, 0);
            rezept.MandantId = GlobaleEinstellungen.CurrentMandantId;
            // Three days before today, while the position is handed out today.
            rezept.Datum = DateTime.Today.AddDays(-3);
            rezept.Diagnose = "Gonarthrose";
            rezept.Rezept.IkKasse = IkKasse;
            rezept.Rezept.VertragsArztNummer = "123456601";
            rezept.Rezept.BetriebsStaetteNummer = "123456789";
            rezept.Person.Vorname = "Erika";
            rezept.Person.Nachname = nachname;
            rezept.Person.GeburtsDatum = new DateTime(1960, 1, 1);
            rezept.Person.KkMitgliedNr = "A123456789";
            rezept.Person.KkStatus = "10001";
            rezept.Person.Hausadresse.Strasse = "Weg 2";
            rezept.Person.Hausadresse.Plz = "12345";
            rezept.Person.Hausadresse.Ort = "Musterstadt";
            var pos = rezept.Positionen[0];
            pos.Artikeldaten.HilfsmittelNummer = "0899990001";
            pos.Artikeldaten.Bezeichnung = "Bandage";
            pos.Menge = 2;
            pos.EinzelPreisBrutto = 59.5m;
            pos.AbgabeDatum = DateTime.Today;
            return rezept;
        }

        protected static int Speichern(Kopf rezept)
        {
            using (var con = new Mini302Context(false))
            {
                // The record is added to the context before PrepareForSave runs on it, and the id
                // is read after SaveChanges.
                con.Koepfe.Add(rezept);
                KopfWorker.PrepareForSave(con, rezept);
                con.SaveChanges();
                return rezept.KopfId;
            }
        }

        /// <summary>Maske wie vom Fensterverwalter geöffnet (erste Aktivierung lädt den Datensatz)</summary>
        protected static T NeueMaske<T>(Func<T> neu) where T : PinPanelChildV2
        {
            TordaLia.AccessController = new PinAccessControl(new List<IPinAnwendung>()) { RunAsAdmin = true };
            var maske = neu();
            // The mask needs a host form; it is shown before OnFirstActivatePanel, which loads the
            // record.
            var fenster = new Form { Width = 800, Height = 900 };
            maske.Parent = fenster;
            // BeginInvoke defers disposing the host form until after the mask's own disposal has
            // finished.
            maske.Disposed += (s, e) => fenster.BeginInvoke((Action)fenster.Dispose);
            fenster.Show();
            maske.OnFirstActivatePanel();
            return maske;
        }

        protected static T NeuesFenster<T>(Func<T> neu) where T : Form
        {
            var fenster = neu();
            fenster.Show();
            return fenster;
        }

        protected static T Feld<T>(Control fenster, string name) where T : Control
        {
            // Searches all nested controls; Single throws when the name matches none or several.
            return (T)fenster.Controls.Find(name, true).Single();
        }

        /// <summary>Klick auf einen Knopf der Toolleiste einer Maske (wie der Anwender)</summary>
        protected static void Klick(PinPanelChildV2 maske, string knopf)
        {
            var leiste = (ToolStrip)typeof(PinPanelChildV2).GetProperty("PanelToolStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(maske);
            // Calls the strip's click handler directly with the strip as sender, skipping the
            // mouse events that the dialog test sends.
            Rufe(maske, "PanelToolStrip_ItemClicked", leiste, new ToolStripItemClickedEventArgs(leiste.Items[knopf]));
        }

        protected static object Rufe(object ziel, string methode, params object[] args)
        {
            // GetMethod with DeclaredOnly does not return private methods of base classes, so each
            // level of the hierarchy is searched in turn; the most derived declaration wins.
            for (var typ = ziel.GetType(); ; typ = typ.BaseType)
            {
                var m = typ.GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(ziel, args);
            }
        }
    }
}
