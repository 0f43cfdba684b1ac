// Stand-in for DevExpress.XtraTab.XtraTabControl (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    // Tab control whose TabPages keep hidden pages; the WinForms tabs show the visible ones in the same order
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage shownPage, wantedPage;
        private object images;
        private bool changing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            ShowToolTips = true;
        }

        public new XtraTabPageCollection TabPages { get; }

        public event EventHandler<TabPageChangedEventArgs> SelectedPageChanged;
        public event EventHandler<TabPageChangingEventArgs> SelectedPageChanging;

        // An ImageList for the pages' ImageIndex
        public object Images
        {
            get => images;
            set { images = value; ImageList = value as ImageList; }
        }

        public DefaultBoolean MultiLine
        {
            get => Multiline ? DefaultBoolean.True : DefaultBoolean.False;
            set => Multiline = value == DefaultBoolean.True;
        }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value == null || value.Parent != this) wantedPage = value;
                // Mono drops a page chosen while it changes pages (a SelectedPageChanging handler's); DevExpress shows it
                else if (IsHandleCreated && changing) BeginInvoke(new Action(() => SelectedTab = value));
                else if (IsHandleCreated) SelectedTab = value;
                else SelectWithoutHandle(value);
            }
        }

        // Without a handle WinForms selects silently; DevExpress raises the events for a page selected in code all the same
        private void SelectWithoutHandle(XtraTabPage page)
        {
            var prev = SelectedTabPage;
            if (page == prev) return;
            var args = new TabPageChangingEventArgs(page);
            SelectedPageChanging?.Invoke(this, args);
            if (args.Cancel) return;
            SelectedTab = shownPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        public int SelectedTabPageIndex
        {
            get => TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (wantedPage != null) SelectedTabPage = wantedPage;
        }

        // Puts a visible page among the WinForms tabs at its place in TabPages, takes a hidden one out
        internal void ShowPage(XtraTabPage page)
        {
            if (!page.PageVisible) { HidePage(page); return; }
            if (page.Parent == this) return;
            int index = 0;
            foreach (var p in TabPages)
            {
                if (p == page) break;
                if (p.Parent == this) index++;
            }
            base.TabPages.Insert(index, page);
            if (page == wantedPage) { wantedPage = null; SelectedTabPage = page; }
        }

        internal void HidePage(XtraTabPage page)
        {
            if (page.Parent == this) base.TabPages.Remove(page);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Pages added through Controls join TabPages too
            if (e.Control is XtraTabPage p && TabPages.IndexOf(p) < 0) TabPages.Add(p);
            base.OnControlAdded(e);
        }

        // The page shown first counts as the previous page of the first change
        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            if (shownPage == null) shownPage = e.TabPage as XtraTabPage;
            base.OnDeselecting(e);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            var args = new TabPageChangingEventArgs(e.TabPage as XtraTabPage);
            changing = true;
            if (e.TabPage != null && e.TabPage != shownPage) SelectedPageChanging?.Invoke(this, args);
            changing = false;
            e.Cancel = args.Cancel;
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var prev = shownPage;
            shownPage = SelectedTabPage;
            if (prev != shownPage) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, shownPage));
        }
    }
}
