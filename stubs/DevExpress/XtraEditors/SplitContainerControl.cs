// Stand-in for DevExpress.XtraEditors.SplitContainerControl (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    // Two captioned panels with a splitter; SplitterPosition is the size of the fixed panel (Panel1 unless Panel2 is fixed)
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private bool horizontal = true;
        private int splitterPosition = -1;
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private SplitPanelVisibility panelVisibility = SplitPanelVisibility.Both;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }

        // Panels side by side when true, one above the other when false
        public bool Horizontal
        {
            get => horizontal;
            set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitter(); }
        }

        public new SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public int SplitterPosition
        {
            get
            {
                int size = fixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterDistance - SplitterWidth : SplitterDistance;
                return splitterPosition >= 0 ? splitterPosition : size;
            }
            set { splitterPosition = value; ApplySplitter(); }
        }

        private int Extent => horizontal ? Width : Height;

        // The position waits until the control is large enough to take it
        private void ApplySplitter()
        {
            if (splitterPosition < 0) return;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? Extent - splitterPosition - SplitterWidth : splitterPosition;
            if (distance < Panel1MinSize || distance > Extent - Panel2MinSize - SplitterWidth) return;
            try { SplitterDistance = distance; splitterPosition = -1; }
            catch (Exception ex) when (ex is ArgumentOutOfRangeException || ex is InvalidOperationException) { }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitter();
        }

        /// <summary>
        /// BeginInit does nothing in this stub, unlike DevExpress, which holds back layout until
        /// EndInit; here a SplitterPosition that does not fit yet stays pending until EndInit or a
        /// resize lets ApplySplitter place it.
        /// </summary>
        public new void BeginInit() { }
        public new void EndInit() => ApplySplitter();
    }
}
