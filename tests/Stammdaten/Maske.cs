/*
 * Lets tests operate WinForms screens without a user. Maske opens a screen, clicks tool-strip
 * items and reads or calls private members by reflection. MitDatenbank sets up the application's
 * static settings against the test database before each test and restores them afterwards.
 * Meldungen answers modal message boxes and other dialogs from a timer while the code under test
 * waits in them. Tests write into a screen's bound objects, and Klick refreshes all bindings
 * before raising the click, so the screen sees those values.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Pin.Tools.Security;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Bedient eine Maske wie der Anwender: öffnen (OnFirstActivatePanel), Knopf der Toolleiste drücken, Feld der Maske lesen
    internal static class Maske
    {
        /// <summary>
        /// Creates the control's handle tree and runs the first-activation step of the screen;
        /// returns the same panel so it can be used in a using block.
        /// </summary>
        public static T Oeffnen<T>(T panel) where T : PinPanelChildV2
        {
            panel.CreateControl();
            panel.OnFirstActivatePanel();
            return panel;
        }

        public static void Klick(PinPanelChildV2 panel, string knopf)
        {
            Anzeigen(panel);
            var leiste = (ToolStrip)Mitglied(panel, "PanelToolStrip");
            // The indexer looks the item up by its Name and gives null when none matches, which
            // becomes an ArgumentException naming the button.
            var item = leiste.Items[knopf] ?? throw new ArgumentException("kein Knopf " + knopf);
            // Calls the screen's own handler for tool-strip clicks directly, with the found item
            // as the clicked one.
            Aufruf(panel, "PanelToolStripClicked", new ToolStripItemClickedEventArgs(item));
        }

        // Werte, die der Test in die Datensätze geschrieben hat, in den gebundenen Feldern anzeigen (wie vom Anwender eingegeben)
        public static void Anzeigen(Control c)
        {
            // GetFields returns the fields visible on the runtime type, which leaves out private
            // fields of base classes; each BindingSource found pushes its data into the bound
            // controls again, and the walk then recurses into every child control.
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (f.GetValue(c) is BindingSource bs) bs.ResetBindings(false);
            foreach (Control k in c.Controls) Anzeigen(k);
        }

        public static object Mitglied(object o, string name)
        {
            // Walks from the runtime type up through its base classes with DeclaredOnly, so
            // private members of base classes are found too; on each level a field wins over a
            // property of the same name.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;
                var feld = t.GetField(name, f);
                if (feld != null) return feld.GetValue(o);
                var prop = t.GetProperty(name, f);
                if (prop != null) return prop.GetValue(o);
            }
            // Reached when no level declares the member.
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Aufruf(object o, string methode, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                // The first type in the chain that declares the name wins; several overloads on
                // one type make GetMethod throw AmbiguousMatchException.
                var m = t.GetMethod(methode, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    // Static methods are invoked without a target; exceptions thrown inside the
                    // method are unwrapped so assertions see the original exception type.
                    try { return m.Invoke(m.IsStatic ? null : o, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(o.GetType().Name, methode);
        }
    }

    // Datenbank wie beim Programmstart: Einstellungen (TordaLia.Ini) in der Datenbank des Mini302Context
    public abstract class MitDatenbank : IClassFixture<DatenbankFixture>, IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the previous Ini and access
        /// controller are captured before they are replaced.
        /// </summary>
        private readonly IPinIni _vorher = TordaLia.Ini;
        private readonly IPinAccessControl _vorherZugriff = TordaLia.AccessController;
        /// <summary>
        /// xUnit makes a new instance per test, so every test gets its own dialog watcher, disposed
        /// in Dispose.
        /// </summary>
        protected readonly Meldungen Dialoge = new Meldungen();

        protected MitDatenbank()
        {
            // wie TordaLia.RunApplication und Program.Main: Programmkonfiguration, Einstellungen, Hauptmandant
            if (TordaLia.Config == null)
                typeof(TordaLia).GetMethod("InitializeStaticVars", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            TordaLia.AccessController = null;   // Rechte wie für den Administrator (RunApplication mit RunAsAdmin)
            // The private permission setup is reached by reflection and runs again for every test.
            typeof(TordaLia).GetMethod("InitializePermissionManagement", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { true });
            using (var con = new Mini302Context(false))
                TordaLia.Ini = new PinIniEf(con.Database.Connection.ConnectionString);
            MandantWorker.CheckOrCreateMandant();
            // Each test starts with the main company as the current one.
            GlobaleEinstellungen.CurrentMandantId = GespeicherteEinstellungen.HauptMandantId;
        }

        public void Dispose()
        {
            Dialoge.Dispose();
            TordaLia.Ini = _vorher;
            TordaLia.AccessController = _vorherZugriff;
        }
    }

    // Beantwortet die MessageBoxen, die während des Tests erscheinen, und merkt sich ihre Texte
    public sealed class Meldungen : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on its creating thread and only while that thread pumps messages,
        /// which a modal ShowDialog does, so the handler runs inside the dialog's loop.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 100 };
        public readonly System.Collections.Generic.List<string> Texte = new System.Collections.Generic.List<string>();

        public DialogResult Antwort;
        public Action<Form> Formular;   // bedient andere modale Dialoge (Eingaben machen, OK drücken)

        public Meldungen(DialogResult antwort = DialogResult.OK)
        {
            Antwort = antwort;
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Only visible modal forms are handled, and the breaks limit each tick to one
                    // form.
                    if (!f.Visible || !f.Modal) continue;
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        // Without a handler other dialogs are left open; with one, it is called
                        // again on each tick until the dialog closes.
                        if (Formular == null) continue;
                        Formular(f);
                        break;
                    }
                    var text = "";
                    foreach (var feld in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                        if (feld.FieldType == typeof(string) && feld.GetValue(f) is string t && t != f.Text) text += t;
                    Texte.Add(text);
                    // Setting DialogResult on a modal form closes it and hands this answer to the
                    // caller.
                    f.DialogResult = Antwort;
                    break;
                }
            };
            _timer.Start();
        }

        public void Dispose() => _timer.Dispose();
    }
}
