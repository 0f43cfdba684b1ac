/*
 * Shows the open windows of an IWinControl as a one-column, detail-style list that fills its
 * parent. The list is rebuilt whenever the control raises WindowListChanged, and the active window
 * is marked with a background colour. Clicking or activating a row brings the matching panel to
 * the front. WinControl must be set before a refresh or a click, because both read it directly.
 * Row positions must match the order of GetWindowList, because a selected index is used to look up
 * the window in that list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Pin.Tools.Resources;

namespace Pin.Tools
{
    public class PinFensterAuswahl : ListView
    {
        private IWinControl winControl;
        
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public IWinControl WinControl
        {
            // Assigning a non-null control subscribes RefreshWindowList, through
            // WindowListChanged, to its change event.
            get { return winControl; } 
            set 
            {
                winControl = value;
                if (value != null)
                {
                    winControl.WindowListChanged += new EventHandler(WindowListChanged);
                }
            }
        }

        public PinFensterAuswahl()
        {
            // Dieser Aufruf ist für den Designer erforderlich.
            InitializeComponent();

            this.Resize += new System.EventHandler(this.MyResize);
            this.ItemActivate += MyItemActivate;
            // Both item activation and a plain click are routed to the same handler.
            this.Click += MyItemActivate;
            this.TabStop = false;
            this.FullRowSelect = true;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Sorting = System.Windows.Forms.SortOrder.None;
            this.View = System.Windows.Forms.View.Details;
            this.Columns.Add(PinMaskeStrings.pmOpenWindows);
            this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.GridLines = true;
            this.MultiSelect = false;
            this.Activation = ItemActivation.OneClick;
            this.ShowItemToolTips = true;

            // Keeps the current font family but sets the size to 10 points.
            this.Font = new Font(this.Font.FontFamily, 10);
        }

        public void WindowListChanged(Object sender, EventArgs e)        
        {
            RefreshWindowList();
        }

        /// <summary>
        /// Clears all rows and adds one per window in list order, with the window's text also used
        /// as the tooltip. It remembers the index of the row equal to the active window. When no
        /// row matches, activeIndex stays -1 and nothing is highlighted.
        /// </summary>
        public void RefreshWindowList()
        {
            int activeIndex = -1;
            int i = 0;

            this.Items.Clear();

            foreach(PinWindowListElement w in winControl.GetWindowList())
            {
                ListViewItem l = new ListViewItem(w.ToString());
                l.ToolTipText = w.ToString();
                Items.Add(l);
                if (w == winControl.GetActiveWindow())
                {
                    activeIndex = i;
                }
                i++;
            }

            if (activeIndex > -1)
            {
                // The active row is shown by its Khaki background instead of by selection, so
                // selection stays free for picking a window.
                Items[activeIndex].Selected = false;
                Items[activeIndex].BackColor = Color.Khaki;
            }
        } //public void RefreshWindowList
        
        public void MyResize(object sender, EventArgs e)
        {
            // Makes the single column as wide as the client area, so it spans the whole list after
            // every resize.
            this.Columns[0].Width = this.ClientSize.Width; // relativ wird wohl wegen der Padder nicht ganz genau. "this.Columns[0].Width = -2;" macht auch nicht ganz genau
        }

        public void MyItemActivate(object sender, EventArgs e)
        {
            // Does nothing when no row is selected. Otherwise the first selected index picks the
            // entry at that position in a fresh GetWindowList.
            if (this.SelectedIndices.Count > 0 && this.SelectedIndices[0] >= 0)
            {
                winControl.BringPanelToFront(winControl.GetWindowList()[this.SelectedIndices[0]]);
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        
        #region Vom Komponenten-Designer generierter Code
        
        /// <summary>
        /// Erforderliche Methode für die Designer-Unterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        
        #endregion
    }
}
