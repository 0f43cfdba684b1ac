/*
 * Hosts a KundeSelectForm docked in panelSelect and returns the id of the marked customer in
 * PersonId after an OK result. A toolbar button opens the customer edit window, and afterwards Pop
 * is called on the select form again. Uebernehmen refuses to close while no customer is marked.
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
    /// Auswahl eines Kunden aus dem Kundenstamm; neue Kunden können direkt angelegt werden.
    /// </summary>
    public partial class KundeSelectDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        private KundeSelectForm _kundeSelectForm;

        public KundeSelectDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Kunde auswählen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.user).GetHicon());
            // Must come after InitializeComponent, because panelSelect is created there.
            _kundeSelectForm = new KundeSelectForm { Parent = panelSelect, Dock = DockStyle.Fill };
            AcceptButton = pbOk;
            CancelButton = pbCancel;

            // The button name "NEU" is the key used on the next line to find the item and set its
            // tooltip.
            toolStrip.Items.Add(new ToolStripButton(@"Neu", PinStandardIcons.page_white_add, CreateNewKunde, @"NEU"));
            toolStrip.Items[@"NEU"].ToolTipText = @"Neuen Kunden anlegen";
            pbOk.Click += (sender, args) => Uebernehmen();

            // Called once the select form is parented and docked in the panel.
            _kundeSelectForm.Pop();
        }

        /// <summary>
        /// Id des ausgewählten Kunden, 0 wenn keiner ausgewählt wurde
        /// </summary>
        public int PersonId { get; private set; }

        private void CreateNewKunde(object sender, EventArgs eventArgs)
        {
            // Opens the customer edit window with id 0 and this dialog as the last argument.
            WindowCreator.CreateWindow((int)M302Menue.Kunde_Edit, 0, this);
            // Runs after CreateWindow returns.
            _kundeSelectForm.Pop();
        }

        private void Uebernehmen()
        {
            // A result of 0 means no customer is marked; PersonId then keeps 0 and the dialog
            // stays open after the hint.
            PersonId = _kundeSelectForm.GetCurrentId();
            if (PersonId == 0)
            {
                MessageBox.Show(@"Bitte markieren Sie einen Kunden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult before Close lets the caller tell a chosen customer apart from
            // a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
