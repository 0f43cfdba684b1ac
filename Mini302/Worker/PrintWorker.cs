/*
 * Builds the print menus for receipts, invoices, private invoices, cost approvals and consultation
 * forms, and turns a clicked form into a printed or previewed report. GetPrintMenuItems and
 * GetPrintMenuSubItems create menu entries whose Tag carries the chosen Formular, or a bool for
 * the consultation form, and all share the caller's onClick handler. PrintOrShowVorgang maps a
 * Formular's type to a report, loads any stored layout and marks deleted documents. Every printing
 * path ends in PrintOrShow, which adds the demo watermark and chooses between preview and a
 * setting-driven number of copies. The receipt-annotation path instead goes through
 * RezeptBedruckenDlg.
 */
using DevExpress.XtraReports.UI;

using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Reports;
using Pin.Mini302.Reports.KK;
using Pin.Mini302.Reports.KV;
using Pin.Mini302.Reports.ME;
using Pin.Mini302.Reports.PR;
using Pin.Mini302.Reports.ZZ;
using Pin.Mini302.UI_Dialogs;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Stateless helper. Each public method either works on data it is given or opens its own
    /// Mini302Context for the duration of the call.
    /// </summary>
    public class PrintWorker
    {
        #region (public) DruckVorgang
        /// <summary>
        /// Ein Enum für die Druckvorgänge
        /// </summary>
        public enum DruckVorgang
        {
            /// <summary>
            /// Selects which menu set GetPrintMenuItems builds. Any value without a branch there
            /// yields an empty array.
            /// </summary>
            Rezept, Kassenrechnung, Privatrechnung, KvGenehmigung, BeratungsBogen,
        }
        #endregion

        #region Drucken von bestimmten gefüllten Berichten/Vorgängen
        /// <summary>
        /// Refuses to print when the invoice has no shipping file yet. It tells the user why and
        /// returns without creating a report.
        /// </summary>
        public static void Begleitschein(Kopf rechnung)
        {
            using (Mini302Context con = new Mini302Context())
            {
                if (rechnung.GetNeusteVersandDatei(con) == null)
                {
                    MessageBox.Show($"Für die Rechnung {rechnung.ExtKopfNo} wurden keine Versanddaten gefunden. Deshalb kann kein Begleitschein gedruckt werden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                PrintOrShow(new Begleitschein(rechnung));
            }
        }

        /// <summary>
        /// Builds the VDEK request report for the given receipt and passes it to PrintOrShow, so it
        /// gets the same watermark, preview and copy handling as the other reports.
        /// </summary>
        public static void VdekAntrag(Kopf rezept)
        {
            using (Mini302Context con = new Mini302Context())
            {
                PrintOrShow(new VdekKv(rezept));
            }
        }
        #endregion

        #region BedruckeRezepteForRechnung
        /// <summary>
        /// Druckt die Rezepttaxierung aller Rezepte der Rechnung
        /// </summary>
        public static void BedruckeRezepteForRechnung(int rechnungId)
        {
            // An id of 0 or an unknown invoice is ignored silently, unlike BedruckeRezept, which
            // warns on 0.
            if (rechnungId == 0) return;

            using (Mini302Context con = new Mini302Context())
            {
                // The context is only read here, so Entity Framework change detection is switched
                // off.
                con.Configuration.AutoDetectChangesEnabled = false;
                Kopf rechnung = con.Koepfe.Find(rechnungId);
                if (rechnung == null) return;

                // Opens one modal dialog per receipt in turn. The DialogResult is discarded, so
                // cancelling one dialog does not stop the remaining receipts.
                foreach (int rezeptId in rechnung.GetRezeptIdsAufRechnung())
                {
                    BedruckeRezept(rezeptId);
                }
            }
        }
        #endregion

        #region BedruckeRezept
        /// <summary>
        /// Returns Cancel without opening the dialog when the receipt is unsaved (id 0). It also
        /// returns Cancel when the user declines the warning about an unbilled receipt. Otherwise
        /// it returns whatever the dialog returns.
        /// </summary>
        public static DialogResult BedruckeRezept(int rezeptId)
        {
            if (rezeptId == 0)
            {
                MessageBox.Show("Das Rezept muss gespeichert werden, bevor es bedruckt werden kann.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Cancel;
            }

            // A receipt counts as unbilled when no invoice id is found for it. The warning can be
            // turned off through the saved settings.
            if (KopfWorker.GetRechnungIdFromRezeptId(rezeptId) == 0 &&
                !GespeicherteEinstellungen.RezeptTaxierungKeineWarnung)
            {
                if (MessageBox.Show("Die Rezepttaxierung sollte erst gedruckt werden, nachdem das Rezept abgerechnet wurde." +
                    "Möchten Sie das Rezept trotzdem jetzt schon bedrucken?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return DialogResult.Cancel;
                }
            }

            using (RezeptBedruckenDlg dlg = new RezeptBedruckenDlg(rezeptId))
            {
                return dlg.ShowDialog();
            }
        }
        #endregion


        #region PrintOrShow(XtraReport)
        public static void PrintOrShow(XtraReport report)
        {
            // The demo watermark is set before the preview/print decision, so it appears in both.
            if (ProductOptions.ProductType == ProductType.Demo)
            {
                InsertDemoWasserzeichen(report);
            }

            // In preview mode the report is shown once, and the copy settings below are not used.
            if (GespeicherteEinstellungen.DruckVorschau)
            {
                // Es soll eine Vorschau angezeigt werden.
                report.ShowPreviewDialog();
            }
            else
            {
                // The copy count depends on the report's type and defaults to 1 for any other
                // report. For example, a KvBasis report with AnzahlKopienKv = 2 is printed twice.
                // A setting of 0 or less prints nothing.
                int anzahl = 1;
                if (report is KkBasis)
                {
                    anzahl = GespeicherteEinstellungen.AnzahlKopienKkRechnung;
                }
                else if (report is KvBasis)
                {
                    anzahl = GespeicherteEinstellungen.AnzahlKopienKv;
                }
                else if (report is PrBasis)
                {
                    anzahl = GespeicherteEinstellungen.AnzahlKopienPr;
                }
                else if (report is ZzBasis)
                {
                    anzahl = GespeicherteEinstellungen.AnzahlKopienZzQuittung;
                }

                for (int kopie = 0; kopie < anzahl; kopie++)
                {
                    report.Print();
                }
            }
        }

        /// <summary>
        /// Sets a large diagonal, mostly transparent text watermark on the report. It replaces any
        /// watermark text already set on it.
        /// </summary>
        private static void InsertDemoWasserzeichen(XtraReport report)
        {
            report.Watermark.Font = new Font(System.Drawing.FontFamily.GenericSansSerif.Name, 72);
            report.Watermark.Text = "MINI302 - Demo";
            report.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.ForwardDiagonal;
            report.Watermark.TextTransparency = 210;
        }
        #endregion

        #region GetPrintMenuItems
        /// <summary>
        /// Menu items meant to trigger printing carry the handler and a Tag. The handler must read
        /// Tag as a Formular, except for the consultation-form entries, whose Tag is a bool (logo
        /// or not). The approval entry has no Tag at all.
        /// </summary>
        public static ToolStripItem[] GetPrintMenuItems(DruckVorgang vorgang, EventHandler onClick)
        {
            if (vorgang == DruckVorgang.Rezept)
            {
                // These three top-level entries get no click handler. They only open submenus
                // listing the available forms of each type.
                List<ToolStripItem> items = new List<ToolStripItem>() {
                    new ToolStripMenuItem("Kostenvoranschlag"),
                    new ToolStripMenuItem("Zuzahlungsquittung"),
                    new ToolStripMenuItem("Mehrkosten-Erklärung")};

                ((ToolStripMenuItem)items[0]).DropDownItems.AddRange(
                    GetPrintMenuSubItems(FormularTyp.KostenVoranschlag, onClick));
                ((ToolStripMenuItem)items[1]).DropDownItems.AddRange(
                    GetPrintMenuSubItems(FormularTyp.ZzQuittung, onClick));
                ((ToolStripMenuItem)items[2]).DropDownItems.AddRange(
                    GetPrintMenuSubItems(FormularTyp.MehrkostenBeratung, onClick));

                // itemCount holds the index of the last item in the list, starting at 2 for the
                // three fixed entries. It is raised before each Add so items[itemCount] addresses
                // the entry just added. With both settings on, "Rezept-Taxierung" lands at index 3
                // and "VDEK-Antrag" at 4. With only the VDEK setting on, it lands at 3.
                int itemCount = 2;
                if (GespeicherteEinstellungen.RezeptTaxierungDrucken)
                {
                    itemCount++;
                    items.Add(new ToolStripMenuItem("Rezept-Taxierung", null, onClick));
                    items[itemCount].ToolTipText = "abgerechnetes Rezept mit Hilfsmittelnummern, Mengen und Preisen bedrucken";
                    items[itemCount].Tag = FormularWorker.GetStandardFormular(FormularTyp.KvAnhang);
                }

                if (GespeicherteEinstellungen.VdekZweithaarVerwenden)
                {
                    itemCount++;
                    items.Add(new ToolStripMenuItem("VDEK-Antrag", null, onClick));
                    items[itemCount].ToolTipText = "VDEK Kostenübernahmeantrag und Kostenvoranschlag für Haarersatz";
                    items[itemCount].Tag = FormularWorker.GetStandardFormular(FormularTyp.KostenUebernahmeAntrag);
                }

                return items.ToArray();
            }
            else if (vorgang == DruckVorgang.Kassenrechnung)
            {
                List<ToolStripItem> items = new List<ToolStripItem>() {
                    new ToolStripMenuItem("Kassenrechnung"),
                    new ToolStripMenuItem("Kassenrechnung (anonym)"),
                    new ToolStripMenuItem("Kassenrechnung (Sammel)"),
                    new ToolStripMenuItem("Kassenrechnung (§19 UstG)"),
                    new ToolStripMenuItem("Datenträger-Begleitschein")};

                // Each of the five fixed invoice entries is tied directly to its standard form
                // rather than to a submenu.
                items[0].Tag = FormularWorker.GetStandardFormular(FormularTyp.KassenRechnung);
                items[0].Click += onClick;

                items[1].Tag = FormularWorker.GetStandardFormular(FormularTyp.KassenRechnungPseudonym);
                items[1].Click += onClick;

                items[2].Tag = FormularWorker.GetStandardFormular(FormularTyp.KassenRechnungSammelErmaechtigung);
                items[2].Click += onClick;

                items[3].Tag = FormularWorker.GetStandardFormular(FormularTyp.KasseRechnungKleinunternehmer);
                items[3].Click += onClick;

                items[4].Tag = FormularWorker.GetStandardFormular(FormularTyp.Begleitschein);
                items[4].Click += onClick;

                if (GespeicherteEinstellungen.RezeptTaxierungDrucken)
                {
                    // Five fixed entries precede this optional one, so it always sits at index 5.
                    items.Add(new ToolStripMenuItem("Rezept-Taxierung", null, onClick));
                    items[5].ToolTipText = "Rezepte dieser mit Hilfsmittelnummern, Mengen und Preisen bedrucken";
                    items[5].Tag = FormularWorker.GetStandardFormular(FormularTyp.KvAnhang);
                }

                return items.ToArray();
            }
            else if (vorgang == DruckVorgang.Privatrechnung)
            {
                ToolStripItem[] items = {
                    new ToolStripMenuItem("Privatrechnung")};

                ((ToolStripMenuItem)items[0]).DropDownItems.AddRange(
                    GetPrintMenuSubItems(FormularTyp.PrRechnung, onClick));

                return items;
            }
            else if (vorgang == DruckVorgang.BeratungsBogen)
            {
                ToolStripItem[] items = {
                    new ToolStripMenuItem("Zweithaar-Beratungsformular")};

                // Tag true or false tells the handler whether to print the logo, and is passed on
                // as PrintOrShowBeratungsBogen's printBvzLogo.
                ToolStripMenuItem item = new ToolStripMenuItem("mit BVZ-Logo", null, onClick);
                item.Tag = true;
                ((ToolStripMenuItem)items[0]).DropDownItems.Add(item);

                item = new ToolStripMenuItem("ohne Logo", null, onClick);
                item.Tag = false;
                ((ToolStripMenuItem)items[0]).DropDownItems.Add(item);

                return items;
            }
            else if (vorgang == DruckVorgang.KvGenehmigung)
            {
                ToolStripItem item = new ToolStripMenuItem("Genehmigung anzeigen", null, onClick);
                return new ToolStripItem[] { item };
            }
            else
            {
                return new ToolStripItem[0];
            }
        }
        #endregion

        #region GetPrintMenuSubItems
        /// <summary>
        /// Builds a submenu in this order: the configured form, a separator, the standard form,
        /// then every form returned by GetAlleFormulare. Entries are added without comparing them
        /// to each other. Each form entry carries its Formular in Tag and shares onClick.
        /// </summary>
        public static ToolStripItem[] GetPrintMenuSubItems(FormularTyp formularTyp, EventHandler onClick)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();

            Formular formular = FormularWorker.GetEingestelltesFormular(formularTyp);
            ToolStripItem eingestelltesFormular = new ToolStripMenuItem(formular.Name);
            eingestelltesFormular.Tag = formular;
            eingestelltesFormular.Click += onClick;
            eingestelltesFormular.ToolTipText = formular.Beschreibung;
            items.Add(eingestelltesFormular);

            items.Add(new ToolStripSeparator());

            Formular standardFormular = FormularWorker.GetStandardFormular(formularTyp);
            ToolStripItem standardFormularItem = new ToolStripMenuItem(standardFormular.Name);
            standardFormularItem.Tag = standardFormular;
            standardFormularItem.Click += onClick;
            standardFormularItem.ToolTipText = "Basisformular";
            items.Add(standardFormularItem);

            List<Formular> formulare = FormularWorker.GetAlleFormulare(formularTyp);
            foreach (Formular item in formulare)
            {
                ToolStripItem formularItem = new ToolStripMenuItem(item.Name);
                formularItem.ToolTipText = item.Beschreibung;
                formularItem.Tag = item;
                formularItem.Click += onClick;

                items.Add(formularItem);
            }

            return items.ToArray();
        }
        #endregion

        #region PrintOrShowVorgang
        /// <summary>
        /// The report is created from the form's type. Begleitschein, the VDEK request, the receipt
        /// annotation and the four health-insurance invoice variants return early. Those early
        /// returns skip the stored-layout loading and the deletion watermark below. Only MeBasis,
        /// KvBasis, ZzBasis and PrBasis reach that code.
        /// </summary>
        public static void PrintOrShowVorgang(Mini302Context con, Kopf kopf, Formular formular)
        {
            XtraReport report;

            switch ((FormularTyp)formular.Typ)
            {
                case FormularTyp.Begleitschein:
                    Begleitschein(kopf);
                    return;
                case FormularTyp.KostenUebernahmeAntrag:
                    VdekAntrag(kopf);
                    return;
                case FormularTyp.MehrkostenBeratung:
                    report = new MeBasis(con, kopf);
                    break;
                case FormularTyp.KvAnhang:
                    // The annotation only applies to a receipt, or to an invoice of subtype Kasse.
                    // For any other document nothing happens.
                    if (kopf.Typ == (int)KopfTyp.Rezept)
                    {
                        BedruckeRezept(kopf.KopfId);
                    }
                    else if (kopf.Typ == (int)KopfTyp.Rechnung && kopf.SubTyp == (int)KopfSubTyp.Kasse)
                    {
                        BedruckeRezepteForRechnung(kopf.KopfId);
                    }
                    return; // keine PrintOrShow (wegen Anzahl Kopien + Preview)
                case FormularTyp.KassenRechnung:
                    PrintOrShow(new KkBasis(con, kopf, false));
                    return;
                case FormularTyp.KassenRechnungPseudonym:
                    PrintOrShow(new KkBasis(con, kopf, true));
                    return;
                case FormularTyp.KassenRechnungSammelErmaechtigung:
                    PrintOrShow(new KkSammel(con, kopf));
                    return;
                case FormularTyp.KasseRechnungKleinunternehmer:
                    PrintOrShow(new KkKleinunternehmer(con, kopf, false));
                    return;
                // This form type is accepted but produces no output, just like unknown types in
                // the default branch.
                case FormularTyp.KassenRechnungMitEek:
                    return;
                case FormularTyp.KostenVoranschlag:
                    report = new KvBasis(con, kopf); 
                    break;
                case FormularTyp.ZzQuittung:
                    report = new ZzBasis(kopf);
                    break;
                case FormularTyp.PrRechnung:
                    report = new PrBasis(kopf);
                    break;
                default:
                    return;
            }

            // A stored layout replaces the report's built-in design. A null or empty layout keeps
            // the design the report class defines.
            FormularWorker.LoadFormularLayout(formular);
            if (formular.Layout != null && formular.Layout.Length > 0)
            {
                using (MemoryStream stream = new MemoryStream(formular.Layout))
                {
                    report.LoadLayout(stream);
                }
            }

            // Dokumente, welche gelöscht wurden, mit entsprechendem Wasserzeichen drucken.
            if (kopf.IsDeleted)
            {
                // Uses the deletion date in the current culture's short date format.
                report.Watermark.Text = $"(** gelöscht/storniert am {kopf.DlDat:d} **)";
            }

            PrintOrShow(report);
        }

        /// <summary>
        /// Convenience entry point that returns silently for id 0 or an unknown document. The
        /// context stays open until the overload returns, which covers the modal preview or the
        /// printing done with reports built from it.
        /// </summary>
        public static void PrintOrShowVorgang(int kopfId, Formular formular)
        {
            if (kopfId == 0) return;

            using (Mini302Context con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                Kopf kopf = con.Koepfe.Find(kopfId);
                if (kopf == null) return;

                PrintOrShowVorgang(con, kopf, formular);
            }
        }
        #endregion

        #region PrintOrShowBeratungsBogen
        /// <summary>
        /// Loads the person by id and prints the consultation form with or without the logo. It
        /// returns silently when the id is 0 or no person is found.
        /// </summary>
        public static void PrintOrShowBeratungsBogen(int personId, bool printBvzLogo)
        {
            if (personId == 0) return;

            using (Mini302Context con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                Person person = con.Personen.Find(personId);
                if (person == null) return;

                PrintOrShow(new BeratungsBogenVdek(person, printBvzLogo));
            }
        }
        #endregion
    }
}
