/*
 * Lets the user correct the last used transfer number for each receiving data office that belongs
 * to the current client's own IK. LoadData opens one database context and keeps it for the
 * dialog's whole life, and the grid edits the loaded entities directly. Save confirms and then
 * writes every tracked change. Cancel asks for confirmation only when some entity is marked
 * Modified. The context is disposed when the form is disposed.
 */
using System;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs
{
    public class UebertragungsNummernEditDlg : XtraForm
    {
        // -------------------------------
        // (1) Felder
        // -------------------------------

        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// Opened in LoadData and disposed in OnDisposed. The grid rows are entities tracked by
        /// this context, so an edit to LetzteNummer in the grid becomes a pending change here
        /// without any copying.
        /// </summary>
        private Mini302Context _con;

        // Designer
        #region Vom Windows Form Designer generierter Code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcUn;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUn;
        private SimpleButton pbSave;
        private SimpleButton pbCancel;
        private BindingSource bsUn;
        private DevExpress.XtraGrid.Columns.GridColumn colIkDaMit;
        private DevExpress.XtraGrid.Columns.GridColumn colLetzteNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colKostentraegerName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcUn = new DevExpress.XtraGrid.GridControl();
            this.bsUn = new BindingSource(this.components);
            this.gvUn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkDaMit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLetzteNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKostentraegerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbSave = new SimpleButton();
            this.pbCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcUn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUn)).BeginInit();
            this.SuspendLayout();
            // 
            // gcUn
            // 
            this.gcUn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gcUn.DataSource = this.bsUn;
            this.gcUn.Location = new System.Drawing.Point(2, 54);
            this.gcUn.MainView = this.gvUn;
            this.gcUn.Name = "gcUn";
            this.gcUn.Size = new System.Drawing.Size(439, 222);
            this.gcUn.TabIndex = 0;
            this.gcUn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvUn });
            // 
            // bsUn
            // 
            this.bsUn.DataSource = typeof(PelnelixDateiNummer);
            // 
            // gvUn
            // 
            this.gvUn.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colIkDaMit,
                this.colLetzteNummer,
                this.colKostentraegerName});
            this.gvUn.GridControl = this.gcUn;
            this.gvUn.Name = "gvUn";
            this.gvUn.OptionsCustomization.AllowGroup = false;
            this.gvUn.OptionsView.ShowGroupPanel = false;
            // 
            // colIkDaMit
            // 
            this.colIkDaMit.Caption = "IK log. Annahmestelle";
            this.colIkDaMit.FieldName = "IkDaMit";
            this.colIkDaMit.Name = "colIkDaMit";
            this.colIkDaMit.OptionsColumn.AllowEdit = false;
            this.colIkDaMit.OptionsColumn.ReadOnly = true;
            this.colIkDaMit.Visible = true;
            this.colIkDaMit.VisibleIndex = 0;
            this.colIkDaMit.Width = 113;
            // 
            // colLetzteNummer
            // 
            this.colLetzteNummer.Caption = "letzte übertragene Nr.";
            this.colLetzteNummer.FieldName = "LetzteNummer";
            this.colLetzteNummer.Name = "colLetzteNummer";
            this.colLetzteNummer.Visible = true;
            this.colLetzteNummer.VisibleIndex = 2;
            this.colLetzteNummer.Width = 132;
            // 
            // colKostentraegerName
            // 
            this.colKostentraegerName.Caption = "Annahmestelle";
            this.colKostentraegerName.FieldName = "KostentraegerName";
            this.colKostentraegerName.Name = "colKostentraegerName";
            this.colKostentraegerName.OptionsColumn.AllowEdit = false;
            this.colKostentraegerName.OptionsColumn.ReadOnly = true;
            this.colKostentraegerName.Visible = true;
            this.colKostentraegerName.VisibleIndex = 1;
            this.colKostentraegerName.Width = 176;
            // 
            // pbSave
            // 
            this.pbSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbSave.Location = new System.Drawing.Point(277, 290);
            this.pbSave.Name = "pbSave";
            this.pbSave.Size = new System.Drawing.Size(75, 23);
            this.pbSave.TabIndex = 1;
            this.pbSave.Text = "Speichern";
            // 
            // pbCancel
            // 
            this.pbCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbCancel.Location = new System.Drawing.Point(358, 290);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 1;
            this.pbCancel.Text = "Abbrechen";
            // 
            // UebertragungsNummernEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 325);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbSave);
            this.Controls.Add(this.gcUn);
            this.Name = "UebertragungsNummernEditDlg";
            this.Text = "UebertragungsNummernEditDlg";
            ((System.ComponentModel.ISupportInitialize)(this.gcUn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUn)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        // -------------------------------
        // (2) Konstruktor
        // -------------------------------

        public UebertragungsNummernEditDlg()
        {
            InitializeComponent();

            // Titelbar
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = "Übertragungsnummern bearbeiten" };
            Text = _topTitelBarMini302.Text;

            // Icon
            Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(Icons.layout).GetHicon());

            Shown += OnShown;
            Disposed += OnDisposed;
            pbSave.Click += PbSaveOnClick;
            pbCancel.Click += PbCancelOnClick;

            // Runs after InitializeComponent because LoadData uses gvUn's columns and bsUn.
            LoadData();
        }

        /// <summary>
        /// Shows the explanatory warning each time the Shown event fires, before the user edits
        /// anything.
        /// </summary>
        private void OnShown(object sender, EventArgs eventArgs)
        {
            var title =  "Übertragungsnummern bearbeiten";
            var text = "In diesem Dialog können Sie die laufenden Übertragungsnummern für Datenannahmestellen " +
                       "bearbeiten. Sie sollten dies nur tun, wenn Sie von der Annahmestelle die Nachricht bekommen " +
                       "haben, dass Sie eine schon benutzte Übertragungsnummer nochmal verwenden.\n" +
                       "Dies kann z.B. dann vorkommen, wenn Sie in diesem Jahr schon mit einer anderen Software " +
                       "Abrechnungen verschickt haben.\n";

            using (var dlg = new BaseDismissableWarningDlg(title, text, Name))
            {
                dlg.ShowDialog();
            }
        }

        private void LoadData()
        {
            _con = new Mini302Context(false);
            var absenderIk = MandantWorker.GetCurrentMandant().EigeneIk;

            // Only rows whose sender IK equals the current client's own IK are loaded.
            var nummern = _con.PelnelixDateiNummern
                                  .Where( e => e.IkAbsender == absenderIk).ToList();
            // Runs one extra query per row, so five rows cost five lookups. FirstOrDefault leaves
            // KostentraegerName null when no cost carrier has that IK, and the cell then stays
            // empty.
            foreach (var nummer in nummern)
                nummer.KostentraegerName = _con.Kostentraeger.Where(k => k.IkNummer == nummer.IkDaMit).Select(k => k.Bezeichnung).FirstOrDefault();
            bsUn.DataSource = nummern;

            // Makes IkDaMit the first sort column, so rows appear ordered by data-office IK rather
            // than in database order.
            this.gvUn.Columns["IkDaMit"].SortIndex = 0;
        }

        // -------------------------------
        // (3) Eventhandler
        // -------------------------------

        private void PbSaveOnClick( object sender, EventArgs eventArgs)
        {
            if (MessageBox.Show("Sind Sie sicher, dass Sie die Änderungen speichern wollen?", Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Writes every change the context tracks, not just the visible cells. Exceptions are
            // not caught here, and Close runs only if saving succeeds.
            _con.SaveChanges();
            Close();
        }

        private void PbCancelOnClick( object sender, EventArgs eventArgs)
        {
            // Only Modified entries count. With no edits the dialog closes without asking, and
            // answering No keeps it open with the edits intact.
            if (_con.ChangeTracker.Entries().Any( e => e.State == System.Data.Entity.EntityState.Modified)
                && MessageBox.Show("Wollen Sie die Änderungen verwerfen?", Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            Close();
        }

        private void OnDisposed(object sender, EventArgs eventArgs)
        {
            // The null check covers the case where LoadData failed before the context was
            // assigned.
            _con?.Dispose();
        }
    }
}
