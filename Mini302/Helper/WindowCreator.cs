/*
 * Opens the form that belongs to a menu id, either in the panel host or as a modal dialog. The
 * short overloads fill in defaults and forward to the full CreateWindow, which picks a factory
 * lambda per menu id, so each form is built only when the lambda is invoked. OpenVorgangInEditor
 * loads a Kopf record and derives the menu id from its type before calling CreateWindow.
 */
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Menue;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.UI_Setup;
using Pin.Tools;
using Pin.Tools.Security.UI;
using System.Data.Entity;
using System.Windows.Forms;

namespace Pin.Mini302.Helper
{
    public static class WindowCreator
    {
        /// <summary>
        /// Opens an existing record: additionalId and startObject are null, so Rezept_Edit and
        /// Auftrag_Edit both edit recordId.
        /// </summary>
        public static void CreateWindow(int menue, int recordId, IWin32Window owner) =>
            CreateWindow(menue, recordId, null, null, owner, false);

        /// <summary>
        /// Starts from an existing object with recordId 0; for Rezept_Edit the non-null startObject
        /// leads to the copy branch.
        /// </summary>
        public static void CreateWindow(int menue, RecordAudit startObject, IWin32Window owner) =>
            CreateWindow(menue, 0, null, startObject, owner, false);

        /// <summary>
        /// Seeds a new record from additionalId with recordId 0: Rezept_Edit with additionalId 5
        /// builds RezeptEditForm(0, 5, menue), Auftrag_Edit builds AuftragEditForm(0, 5, menue).
        /// </summary>
        public static void CreateNewWindowWithInitializerId(int menue, int? additionalId, IWin32Window owner) =>
            CreateWindow(menue, 0, additionalId, null, owner, false);

        /// <summary>
        /// Each branch only captures the parameters in a lambda; a menu id with no branch leaves
        /// panelDelegate null and the call does nothing.
        /// </summary>
        public static void CreateWindow(int menue, int recordId, int? additionalId, RecordAudit startObject, IWin32Window owner, bool forceDialog = false)
        {
            AddPanelDelegate panelDelegate = null;
            #region

            if (menue == (int)M302Menue.Rezept_Edit)
            {
                // recordId is opened directly only when both optional inputs are null.
                if (startObject == null && additionalId is null)
                {
                    panelDelegate = () => new RezeptEditForm(recordId, menue);
                }
                else if (additionalId > 0)// Rezept mit einer EkvID als Ausgangspunkt
                {
                    // additionalId > 0 is false for null, so a call with only startObject falls
                    // through to the copy branch.
                    panelDelegate = () => new RezeptEditForm(0, additionalId.Value, menue);
                }
                else
                {
                    // Rezept mit einem bestehenden datensatz (Clone) als Ausgangssituation
                    panelDelegate = () => new RezeptEditForm(0, startObject as Kopf, menue);
                }
            }
            else if (menue == (int)M302Menue.Auftrag_Edit)
            {
                // startObject plays no part here; only additionalId decides between editing
                // recordId and seeding from additionalId.
                if (additionalId is null)
                {
                    panelDelegate = () => new AuftragEditForm(recordId, menue);
                }
                else
                {
                    panelDelegate = () => new AuftragEditForm(0, additionalId.Value, menue);
                }
            }
            else if (menue == (int)M302Menue.Nummernkreise_Edit)
            {
                panelDelegate = () => new VorgangsNummernEdit();
            }
            else if (menue == (int)M302Menue.Programmeinstellungen)
            {
                panelDelegate = () => new ProgrammEinstellungenEdit();
            }
            else if (menue == (int)M302Menue.Zugangsdaten_Ekv)
            {
                panelDelegate = () => new EkvZugangEdit();
            }
            else if (menue == (int)M302Menue.Abrechnungsversand)
            {
                panelDelegate = () => new AbrechnungsVersandEinstellungenEdit();
            }
            else if (menue == (int)M302Menue.Ekv_Edit)
            {
                // The Rezept id is resolved at once, outside the lambda; the form gets it with the
                // Rezept_Edit menu id, while the panel host below still receives Ekv_Edit and the
                // original recordId.
                int rezeptId = KopfWorker.GetRezeptIdFromEkvId(recordId);
                panelDelegate = () => new RezeptEditForm(rezeptId, (int)M302Menue.Rezept_Edit, true);
            }
            else if (menue == (int)M302Menue.Kassenrechnung_Edit)
            {
                panelDelegate = () => new KassenRechnungDisplayForm(recordId, menue);
            }
            else if (menue == (int)M302Menue.Privatrechnung_Edit)
            {
                panelDelegate = () => new PrivatRechnungEditForm(recordId, menue);
            }
            else if (menue == (int)M302Menue.Textbausteine_Edit)
            {
                panelDelegate = () => new TextbausteinEditForm(menue);
            }
            else if (menue == (int)M302Menue.Artikelgruppen_Edit)
            {
                panelDelegate = () => new ArtikelGruppeEditForm(menue);
            }
            else if (menue == (int)M302Menue.Artikel_Edit)
            {
                panelDelegate = () => new ArtikelEditForm(recordId, menue);
            }
            else if (menue == (int)M302Menue.Kunde_Edit)
            {
                panelDelegate = () => new KundeEditForm(recordId, menue);
            }
            else if (menue == (int)M302Menue.Kassenvertraege_Edit)
            {
                panelDelegate = () => new KassenVertragEditForm(recordId, menue);
            }
            else if (menue == (int)M302Menue.Mandanten_Edit)
            {
                panelDelegate = () => new MandantEditForm(recordId, menue);
            }
            else if (menue == (int)M302Menue.Annahmestellen_ueberschreiben_Edit)
            {
                panelDelegate = () => new AnnahmestellenUeberschreibungEditForm(recordId, menue);
            }
            else if (menue == (int)M302Menue.Textbausteine_PrivRech_Edit)
            {
                panelDelegate = () => new RechnungTextbausteinEditForm(menue);
            }
            else if (menue == (int)M302Menue.Formulare_Select)
            {
                panelDelegate = () => new FormularEdit(menue);
            }
            else if (menue == (int)M302Menue.Programmbenutzer_Edit)
            {
                panelDelegate = () => new PinBenutzerEditForm(menue, "Mini302Context");
            }
            else if (menue == (int)M302Menue.Dokumente_Komprimieren)
            {
                panelDelegate = () => new DokumenteKomprimieren(menue);
            }
            else if (menue == (int)M302Menue.Mwst_Edit)
            {
                panelDelegate = () => new MwstEditForm(menue);
            }
            else if (menue == (int)M302Menue.Word_Vorlagen_Edit)
            {
                panelDelegate = () => new WordVorlagenEdit(menue);
            }
            #endregion
            if (panelDelegate != null)
            {
                // The non-short-circuit | gives the same result as ||: either flag shows a modal
                // dialog. The panel path reads owner.Handle, so it needs a non-null owner.
                if (GlobaleEinstellungen.DialogModus | forceDialog)
                    CreateAndShowDialog(panelDelegate, owner);
                else
                    TordaLia.WinCtl.AddOrShowPanel(panelDelegate, menue, recordId, owner.Handle, false);
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes; an owner that is a PinPanelChildV2 then gets
        /// OnActivatePanel, and the using block disposes the dialog.
        /// </summary>
        public static void CreateAndShowDialog(AddPanelDelegate panelDelegate, IWin32Window owner)
        {
            using (var dialog = new DialogForm())
            {
                dialog.AddPanel(panelDelegate);
                dialog.ShowDialog(owner);
                if (owner is PinPanelChildV2 v2)
                {
                    v2.OnActivatePanel();
                }
            }
        }

        public static void OpenVorgangInEditor(int kopfId, IWin32Window owner)
        {
            // Ids of zero or below return before any context is opened.
            if (kopfId <= 0)
            {
                return;
            }
            using (var context = new Mini302Context(false))
            {
                // Find looks up by primary key; an unknown id returns without opening anything.
                var kopf = context.Koepfe.Find(kopfId);
                if (kopf is null)
                    return;

                // Rechnung with SubTyp Kasse maps to Kassenrechnung_Edit, any other SubTyp to
                // Privatrechnung_Edit; a Typ outside these three leaves menueId at 0, so nothing
                // opens.
                int menueId = 0;
                if (kopf.Typ == (int)KopfTyp.Rezept)
                    menueId = (int)M302Menue.Rezept_Edit;
                else if (kopf.Typ == (int)KopfTyp.Auftrag)
                    menueId = (int)M302Menue.Auftrag_Edit;
                else if (kopf.Typ == (int)KopfTyp.Rechnung)
                {
                    if (kopf.SubTyp == (int)KopfSubTyp.Kasse)
                        menueId = (int)M302Menue.Kassenrechnung_Edit;
                    else
                        menueId = (int)M302Menue.Privatrechnung_Edit;
                }
                // Only kopfId is handed on, not the loaded entity, and forceDialog keeps its
                // default false.
                if (menueId > 0)
                    WindowCreator.CreateWindow(menueId, recordId: kopfId, additionalId: null, startObject: null, owner: owner);
            }
        }

    }
}
