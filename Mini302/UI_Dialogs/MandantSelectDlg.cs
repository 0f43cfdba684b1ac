/*
 * Shows the Mandanten whose DlDat is unset in a read-only grid and opens the edit window for a new
 * or the selected entry. Double-click, Enter and the toolbar all act on bsMandant.Current.
 * LoadData reloads the list from the one context held in _con after each CreateWindow call returns
 * and after a delete that succeeds.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Dialogs
{
    public partial class MandantSelectDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// Kept for the form's lifetime and only read. With AsNoTracking it caches no entities, so
        /// repeated loads show current values.
        /// </summary>
        private Mini302Context _con;

        public MandantSelectDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302();
            _topTitelBarMini302.Parent = this;
            _topTitelBarMini302.Text = @"Mandanten bearbeiten";
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Resources.Icons.layout).GetHicon());
            CancelButton = pbClose;
            CreateToolButtons();            

            gvMandant.DoubleClick += GvMandantOnDoubleClick;
            gvMandant.KeyPress +=GvMandantOnKeyPress;

            _con = new Mini302Context(false);
            LoadData();
        }


        private void GvMandantOnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r'. Setting Handled keeps the grid from processing the key
            // further.
            if (e.KeyChar == '\r')
            {
                EditMandant();
                e.Handled = true;
            }
        }

        private void EditMandant()
        {
            var m = bsMandant.Current as Mandant;
            if (m == null) return;
            // Passes the selected id. CreateNewMandant uses the same menu entry with 0 to get a
            // new record.
            WindowCreator.CreateWindow((int)M302Menue.Mandanten_Edit, m.MandantId, this);
            LoadData();
        }

        private void CreateNewMandant(object sender, EventArgs e)
        {
            WindowCreator.CreateWindow((int)M302Menue.Mandanten_Edit, 0, this);
            LoadData();
        }

        private void GvMandantOnDoubleClick(object sender, EventArgs eventArgs)
        {
            EditMandant();
        }

        private void CreateToolButtons()
        {
            toolStrip.Items.Add(new ToolStripButton(@"Neu", PinStandardIcons.page_white_add,
                new EventHandler(CreateNewMandant), "NEU"));
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(new ToolStripButton(@"Löschen", PinStandardIcons.cross,
                new EventHandler(DeleteSelectedMandant), "DEL"));

            // NEU and DEL are the names given to the buttons above; they serve as lookup keys
            // here.
            toolStrip.Items["NEU"].ToolTipText = @"Neuen Mandanten anlegen";
            toolStrip.Items["DEL"].ToolTipText = @"Markierten Mandanten löschen";
        }

        private void DeleteSelectedMandant(object sender, EventArgs e)
        {
            var id = GetCurrentId();
            // An id of 0 means no row is current. The list is reloaded only when DeleteMandant
            // returns true.
            if (id == 0) return;
            var mw = new MandantWorker();
            if(mw.DeleteMandant(id))
                LoadData();

        }

        private void LoadData()
        {
            _con.Configuration.AutoDetectChangesEnabled = false;
            // Rows with DlDat set are left out. ToList runs the query now, so the grid binds to a
            // plain list.
            bsMandant.DataSource = _con.Mandanten.AsNoTracking().Where(m => m.DlDat == null).ToList();
        }

        private int GetCurrentId()
        {
            var m = bsMandant.Current as Mandant;
            // Returns 0 when no row is current, for example when the list is empty.
            return m == null ? 0 : m.MandantId;
        }
    }
}
