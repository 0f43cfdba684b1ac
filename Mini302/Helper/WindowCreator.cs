using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Worker;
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
        public static void CreateWindow(int menue, int recordId, IWin32Window owner) =>
            CreateWindow(menue, recordId, null, null, owner, false);

        public static void CreateWindow(int menue, RecordAudit startObject, IWin32Window owner) =>
            CreateWindow(menue, 0, null, startObject, owner, false);

        public static void CreateNewWindowWithInitializerId(int menue, int? additionalId, IWin32Window owner) =>
            CreateWindow(menue, 0, additionalId, null, owner, false);

        public static void CreateWindow(int menue, int recordId, int? additionalId, RecordAudit startObject, IWin32Window owner, bool forceDialog = false)
        {
            AddPanelDelegate panelDelegate = null;
            #region

            if (menue == 110)
            {
                if (startObject == null && additionalId is null)
                {
                    panelDelegate = () => new RezeptEditForm(recordId, menue);
                }
                else if (additionalId > 0)// Rezept mit einer EkvID als Ausgangspunkt
                {
                    panelDelegate = () => new RezeptEditForm(0, additionalId.Value, menue);
                }
                else
                {
                    // Rezept mit einem bestehenden datensatz (Clone) als Ausgangssituation
                    panelDelegate = () => new RezeptEditForm(0, startObject as Kopf, menue);
                }
            }
            else if (menue == 140)
            {
                if (additionalId is null)
                {
                    panelDelegate = () => new AuftragEditForm(recordId, menue);
                }
                else
                {
                    panelDelegate = () => new AuftragEditForm(0, additionalId.Value, menue);
                }
            }
            else if (menue == 150)
            {
                panelDelegate = () => new VorgangsNummernEdit();
            }
            else if (menue == 130)
            {
                panelDelegate = () => new ProgrammEinstellungenEdit();
            }
            else if (menue == 190)
            {
                panelDelegate = () => new EkvZugangEdit();
            }
            else if (menue == 370)
            {
                panelDelegate = () => new AbrechnungsVersandEinstellungenEdit();
            }
            else if (menue == 210)
            {
                int rezeptId = KopfWorker.GetRezeptIdFromEkvId(recordId);
                panelDelegate = () => new RezeptEditForm(rezeptId, 110, true);
            }
            else if (menue == 220)
            {
                panelDelegate = () => new KassenRechnungDisplayForm(recordId, menue);
            }
            else if (menue == 230)
            {
                panelDelegate = () => new PrivatRechnungEditForm(recordId, menue);
            }
            else if (menue == 170)
            {
                panelDelegate = () => new TextbausteinEditForm(menue);
            }
            else if (menue == 300)
            {
                panelDelegate = () => new ArtikelGruppeEditForm(menue);
            }
            else if (menue == 250)
            {
                panelDelegate = () => new ArtikelEditForm(recordId, menue);
            }
            else if (menue == 240)
            {
                panelDelegate = () => new KundeEditForm(recordId, menue);
            }
            else if (menue == 340)
            {
                panelDelegate = () => new KassenVertragEditForm(recordId, menue);
            }
            else if (menue == 380)
            {
                panelDelegate = () => new MandantEditForm(recordId, menue);
            }
            else if (menue == 350)
            {
                panelDelegate = () => new AnnahmestellenUeberschreibungEditForm(recordId, menue);
            }
            else if (menue == 420)
            {
                panelDelegate = () => new RechnungTextbausteinEditForm(menue);
            }
            else if (menue == 280)
            {
                panelDelegate = () => new FormularEdit(menue);
            }
            else if (menue == 390)
            {
                panelDelegate = () => new PinBenutzerEditForm(menue, "Mini302Context");
            }
            else if (menue == 410)
            {
                panelDelegate = () => new DokumenteKomprimieren(menue);
            }
            else if (menue == 490)
            {
                panelDelegate = () => new MwstEditForm(menue);
            }
            else if (menue == 500)
            {
                panelDelegate = () => new WordVorlagenEdit(menue);
            }
            #endregion
            if (panelDelegate != null)
            {
                if (GlobaleEinstellungen.DialogModus | forceDialog)
                    CreateAndShowDialog(panelDelegate, owner);
                else
                    TordaLia.WinCtl.AddOrShowPanel(panelDelegate, menue, recordId, owner.Handle, false);
            }
        }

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
            if (kopfId <= 0)
            {
                return;
            }
            using (var context = new Mini302Context(false))
            {
                var kopf = context.Koepfe.Find(kopfId);
                if (kopf is null)
                    return;

                int menueId = 0;
                if (kopf.Typ == 18)
                    menueId = 110;
                else if (kopf.Typ == 6)
                    menueId = 140;
                else if (kopf.Typ == 12)
                {
                    if (kopf.SubTyp == 0)
                        menueId = 220;
                    else
                        menueId = 230;
                }
                if (menueId > 0)
                    WindowCreator.CreateWindow(menueId, recordId: kopfId, additionalId: null, startObject: null, owner: owner);
            }
        }

    }
}
