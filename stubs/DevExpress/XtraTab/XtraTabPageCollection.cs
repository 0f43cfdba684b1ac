// Stand-in for DevExpress.XtraTab.XtraTabPageCollection (DevExpress WinForms is not available here)
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTab
{
    // All pages of an XtraTabControl, the hidden ones included
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count => pages.Count;

        public XtraTabPage this[int index] => pages[index];

        public XtraTabPage Add(XtraTabPage page)
        {
            Insert(pages.Count, page);
            return page;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var p in pages) Add(p);
        }

        public void Insert(int index, XtraTabPage page)
        {
            if (pages.Contains(page)) return;
            pages.Insert(index, page);
            page.Owner = owner;
            owner.ShowPage(page);
        }

        public void Remove(XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            owner.HidePage(page);
            page.Owner = null;
        }

        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);

        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
