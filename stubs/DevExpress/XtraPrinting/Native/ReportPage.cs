// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): one laid-out report page
using System.Collections.Generic;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting.Native
{
    internal sealed class ReportPage
    {
        public float Width, Height;
        public List<PageItem> Items { get; } = new List<PageItem>();
        public Watermark Watermark;
    }
}
