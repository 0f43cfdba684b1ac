/*
 * Shows the manually entered data receiving offices in an embedded select form docked into a
 * panel, with a toolbar for adding and deleting. The select form is loaded by Pop once at
 * construction and again after each toolbar action, so the grid shows the database state after an
 * edit window or a deletion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_SelectForms;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Mit diesem Dialog werden die manuell erfassten Datenannahmestellen (Annahmestellen-Überschreibungen) angezeigt, angelegt und gelöscht.
    /// </summary>
    public partial class AnnahmestellenUeberschreibungSelectDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        private AnnahmestellenUeberschreibungSelectForm _selectForm;

        public AnnahmestellenUeberschreibungSelectDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Datenannahmestellen ändern" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.layout).GetHicon());
            _selectForm = new AnnahmestellenUeberschreibungSelectForm { Parent = panelSelect, Dock = DockStyle.Fill };
            CancelButton = pbClose;
            CreateToolButtons();
            _selectForm.Pop();
        }

        private void CreateToolButtons()
        {
            toolStrip.Items.Add(new ToolStripButton(@"Neu", PinStandardIcons.page_white_add, CreateNew, @"NEU"));
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(new ToolStripButton(@"Löschen", PinStandardIcons.cross, DeleteSelected, @"DEL"));
            // The tooltips are set by looking up each button through the name key passed as its
            // fourth constructor argument.
            toolStrip.Items[@"NEU"].ToolTipText = @"Neue Datenannahmestelle für einen Kostenträger erfassen";
            toolStrip.Items[@"DEL"].ToolTipText = @"Markierte Datenannahmestelle löschen";
        }

        private void CreateNew(object sender, EventArgs eventArgs)
        {
            // Opens the edit window for this menu entry with 0 as the id argument and this dialog
            // as owner. The list reloads afterwards whether or not anything was saved.
            WindowCreator.CreateWindow((int)M302Menue.Annahmestellen_ueberschreiben_Edit, 0, this);
            _selectForm.Pop();
        }

        private void DeleteSelected(object sender, EventArgs eventArgs)
        {
            // The list reloads only when DeleteSelectedRecord reports true. Otherwise it stays as
            // shown.
            if (_selectForm.DeleteSelectedRecord())
            {
                _selectForm.Pop();
            }
        }
    }
}
