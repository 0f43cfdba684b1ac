/*
 * Dialog that places a KassenVertragSelectForm inside panelSelect and adds a tool strip with
 * buttons for new and delete. The new button opens an edit window through WindowCreator and then
 * calls Pop on the select form. The delete button asks the select form to remove its selected
 * record and calls Pop only when that succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_SelectForms;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Mit diesem Dialog werden die Kassenverträge angezeigt, angelegt und gelöscht.
    /// </summary>
    public class KassenVertragSelectDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        private KassenVertragSelectForm _kassenVertragSelectForm;

        private IContainer components;
        private SimpleButton pbClose;
        private PanelControl panelSelect;
        private ToolStrip toolStrip;
      
        /// <summary>
        /// Dialog zur Bearbeitung der Kassenverträge
        /// </summary>
        public KassenVertragSelectDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 {Parent = this, Text = @"Kassenverträge bearbeiten"};
            Text = _topTitelBarMini302.Text;
            Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(Mini302.Resources.Icons.layout).GetHicon());
            // Docked to fill panelSelect, which is anchored on all sides, so the list grows with
            // the dialog.
            _kassenVertragSelectForm = new KassenVertragSelectForm {Parent = panelSelect, Dock = DockStyle.Fill};
            CancelButton = pbClose;
            CreateToolButtons();
            // Pop runs only after the form is placed in the panel and the tool buttons exist.
            _kassenVertragSelectForm.Pop();

        }

        private void CreateToolButtons()
        {
            // The last argument is the item name. The tooltip lines below look the buttons up by
            // "NEU" and "DEL", so the names and lookups must match.
            toolStrip.Items.Add(new ToolStripButton(@"Neu", PinStandardIcons.page_white_add, CreateNewKv, @"NEU"));
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(new ToolStripButton(@"Löschen",  PinStandardIcons.cross, DeleteSelectedKv,@"DEL"));
            toolStrip.Items[@"NEU"].ToolTipText =@"Neuen Kassenvertrag anlegen";
            toolStrip.Items[@"DEL"].ToolTipText = @"Markierten Kassenvertrag löschen";

        }

        private void CreateNewKv(object sender, EventArgs eventArgs)
        {
            // Opens the Kassenverträge edit window with this dialog as the third argument, then
            // calls Pop on the list.
            WindowCreator.CreateWindow((int)M302Menue.Kassenvertraege_Edit, 0, this);
            _kassenVertragSelectForm.Pop();

        }

        private void DeleteSelectedKv(object sender, EventArgs eventArgs)
        {
           // When DeleteSelectedRecord returns false, Pop is skipped and the list is left as it
           // is.
           if( _kassenVertragSelectForm.DeleteSelectedRecord())
           {
               _kassenVertragSelectForm.Pop();
           }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pbClose is anchored bottom-right and panelSelect on all four sides, so only the panel
        /// grows when the dialog is resized.
        /// </summary>
        private void InitializeComponent()
        {
            pbClose = new SimpleButton();
            panelSelect = new PanelControl();
            toolStrip = new ToolStrip();
            ((ISupportInitialize)panelSelect).BeginInit();
            SuspendLayout();
            //
            // pbClose
            //
            pbClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pbClose.Location = new Point(527, 361);
            pbClose.Name = "pbClose";
            pbClose.Size = new Size(75, 23);
            pbClose.TabIndex = 0;
            pbClose.Text = "Schliessen";
            //
            // panelSelect
            //
            panelSelect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelSelect.Location = new Point(1, 91);
            panelSelect.Name = "panelSelect";
            panelSelect.Size = new Size(610, 264);
            panelSelect.TabIndex = 1;
            //
            // toolStrip
            //
            toolStrip.Dock = DockStyle.None;
            toolStrip.Location = new Point(3, 63);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(43, 25);
            toolStrip.TabIndex = 2;
            toolStrip.Text = "toolStrip1";
            //
            // KassenVertragSelectDlg
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(614, 396);
            Controls.Add(toolStrip);
            Controls.Add(panelSelect);
            Controls.Add(pbClose);
            Name = "KassenVertragSelectDlg";
            Text = "KassenVertragSelectDlg";
            ((ISupportInitialize)panelSelect).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
