/*
 * Builds a nested menu of DevExpress buttons from the PinAnwendungen tree and raises
 * MenueIdSelected when one of them is clicked. CreateButtonMap must be called to fill the panel:
 * it first sizes every button from the longest KurzText, then walks the tree from root id 0.
 * Entries that create a mask become buttons tagged with their MenueID. Menu-only entries become
 * bordered, titled sub-panels that are filled recursively. On a click, the entry is looked up
 * again by MenueID before the event fires.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pin.Tools;
using DevExpress.XtraEditors;
using DevExpress.Utils;


namespace Pin.Tools.Anwendung
{
    public class PinAnwendungsPanel : FlowLayoutPanel, IPinWinCreate
    {
        private Size iButtonSize;
        private System.ComponentModel.IContainer components;

        public PinAnwendungsPanel()
        {
            this.InitializeComponent();
        }

        public PinAnwendungsPanel(System.ComponentModel.IContainer container)
        {
            // Registers the panel with the given container alongside the usual initialisation.
            container.Add(this);

            InitializeComponent();
        }

        public event MenueIdSelectHandler MenueIdSelected;

        public void CreateButtonMap()
        {
            // The size is computed once before any button exists, so every button on every nesting
            // level gets the same dimensions.
            iButtonSize = CalculateMaxButtonSize();
            SubCreateButtonMap(PinAnwendungen.GetChildNodes(0), this, 0);
        }

        private void SubCreateButtonMap(List<PinAnwendung> anwListe, FlowLayoutPanel parentPanel, int depth)
        {
            foreach (PinAnwendung pAnwendung in anwListe)
            {
                // Entries with ImMenueZeigen false match neither branch, so they and their whole
                // subtree are left out.
                if (pAnwendung.ImMenueZeigen && pAnwendung.MaskeErzeugen)
                {
                    SimpleButton pButton = new SimpleButton() { Size = iButtonSize, Text = pAnwendung.KurzText };
                    pButton.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    pButton.Tag = pAnwendung.MenueID;

                    pButton.Click += MenueButtonClick;

                    pButton.Parent = parentPanel;
                }
                // Panel fr Untermens
                else if (!pAnwendung.MaskeErzeugen && pAnwendung.ImMenueZeigen)
                {
                    // A group is only drawn when it has a child list; otherwise no titled panel is
                    // created for it.
                    if (PinAnwendungen.GetChildNodes(pAnwendung.MenueID) != null)
                    {
                        SubCreateButtonMap(PinAnwendungen.GetChildNodes(pAnwendung.MenueID), CreateFlowPanel(parentPanel, pAnwendung.KurzText, depth), depth + 1);
                    }
                }
            }
        }

        private void MenueButtonClick(object sender, EventArgs e)
        {
            // The Tag holds the MenueID boxed as an int in SubCreateButtonMap, so this unboxing
            // relies on that setup.
            int MenueId = (int)((SimpleButton) sender).Tag;            

            // The event fires only if the id is positive, a handler is attached, the entry is
            // found, and it still has MaskeErzeugen set.
            if (MenueId > 0)
            {
                if (MenueIdSelected != null)
                {
                    PinAnwendung anw = PinAnwendungen.FindByMenueId(MenueId);
                    if (anw != null)
                    {
                        if (anw.MaskeErzeugen)
                        {
                            MenueIdSelected(this, new PinMenueIdEventArgs(anw));
                        }
                    }
                }
            }
        }

        private FlowLayoutPanel CreateFlowPanel(Control parentControl, string menueTitel, int depth)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = true;
            panel.Padding = new Padding(5);
            panel.Dock = DockStyle.None;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Parent = parentControl;

            Label lblTitel = new Label();
            lblTitel.Text = menueTitel;

            // Depth 0 gives 12pt, depth 1 gives 10pt and depth 2 gives 8pt; depth 3 or deeper is
            // capped at 6pt.
            depth *= 2;
            if (depth > 6) { depth = 6; }

            // Fontgre nach Tiefenstufe festlegen
            lblTitel.Font = new Font(Font.FontFamily, 12 - depth, FontStyle.Bold);
            lblTitel.AutoSize = true;
            lblTitel.Parent = panel;

            return panel;
        }

        private Size CalculateMaxButtonSize()
        {
            int iMaxNameLength = 0;
            Size returnSize;

            foreach (PinAnwendung pa in PinAnwendungen.Anwendungen)
            {
                if (pa.MaskeErzeugen)
                {
                    iMaxNameLength = pa.KurzText.Length > iMaxNameLength ? pa.KurzText.Length : iMaxNameLength;
                }
            }

            // A string of 'A's as long as the longest mask-creating KurzText gives a width that
            // does not depend on the actual letters. For example, 10 characters measure
            // "AAAAAAAAAA", and the height is then doubled.
            returnSize = TextRenderer.MeasureText(new string('A', iMaxNameLength), Font);
            return new Size(returnSize.Width, returnSize.Height * 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
