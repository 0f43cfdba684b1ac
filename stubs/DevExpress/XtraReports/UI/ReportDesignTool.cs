// Stand-in for DevExpress DevExpress.XtraReports.UI.ReportDesignTool (DevExpress XtraReports is not available here)
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UI
{
    // Opens the end-user designer on a copy of the report's layout; "Speichern" takes the copy over into the report
    public class ReportDesignTool : IDisposable
    {
        private readonly XtraReport report;

        public ReportDesignTool(XtraReport report)
        {
            this.report = report;
        }

        // OK when the layout was saved (this stand-in returns what DevExpress leaves to its save command)
        public DialogResult ShowDesignerDialog()
        {
            var entwurf = new XtraReport();
            using (var layout = new MemoryStream())
            {
                report.SaveLayoutToXml(layout);
                layout.Position = 0;
                entwurf.LoadLayout(layout);
            }
            using (var form = new XRDesignForm(entwurf))
            {
                var ergebnis = form.ShowDialog();
                if (ergebnis != DialogResult.OK) return ergebnis;
                using (var layout = new MemoryStream())
                {
                    entwurf.SaveLayoutToXml(layout);
                    layout.Position = 0;
                    report.LoadLayout(layout);
                }
                return ergebnis;
            }
        }

        public void Dispose() { }
    }
}
