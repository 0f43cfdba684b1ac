// Part of the DevExpress stand-in (DevExpress XtraReports is not available here): a report layout as XML
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Linq;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI
{
    // <XtraReport> with page settings and watermark, then the bands and their controls as nested <Control Type="...">
    // elements holding name, bounds, text, look and <Binding> children; the stand-in's own format, not DevExpress's .repx
    internal static class ReportLayoutXml
    {
        public static void Save(XtraReport report, Stream ziel)
        {
            var wurzel = new XElement("XtraReport",
                new XAttribute("ReportUnit", report.ReportUnit),
                new XAttribute("PaperKind", report.PaperKind),
                new XAttribute("PageSize", report.PageSize.Width + ";" + report.PageSize.Height),
                new XAttribute("Landscape", report.Landscape),
                new XAttribute("Margins", string.Join(";", report.Margins.Left, report.Margins.Right, report.Margins.Top, report.Margins.Bottom)));
            XRControl.Set(wurzel, "Name", report.Name);
            XRControl.Set(wurzel, "DisplayName", report.DisplayName);
            XRControl.Set(wurzel, "DataMember", report.DataMember);
            var w = report.Watermark;
            wurzel.Add(new XElement("Watermark", new XAttribute("Text", w.Text ?? ""), new XAttribute("TextDirection", w.TextDirection),
                new XAttribute("TextTransparency", w.TextTransparency), new XAttribute("ForeColor", w.ForeColor.ToArgb()),
                new XAttribute("Font", w.Font.FontFamily.Name + ";" + XRControl.Zahl(w.Font.SizeInPoints) + ";" + w.Font.Style)));
            foreach (var c in report.Children) wurzel.Add(Element(c));
            new XDocument(wurzel).Save(ziel);
        }

        private static XElement Element(XRControl c)
        {
            var e = new XElement("Control", new XAttribute("Type", c.GetType().Name));
            c.WriteLayout(e);
            foreach (var kind in c.Children) e.Add(Element(kind));
            return e;
        }

        /// <summary>
        /// This reads only what Save writes. A layout saved by DevExpress itself is rejected with
        /// InvalidDataException instead of being loaded, unlike DevExpress's LoadLayout.
        /// </summary>
        public static void Load(XtraReport report, Stream quelle)
        {
            XElement wurzel;
            try { wurzel = XDocument.Load(quelle).Root; }
            catch (Exception ex) { throw new InvalidDataException("The report layout is not an XML layout of this report stand-in.", ex); }
            if (wurzel?.Name != "XtraReport") throw new InvalidDataException("The report layout is not an XML layout of this report stand-in.");

            report.ReportUnit = XRControl.Enum((string)wurzel.Attribute("ReportUnit"), ReportUnit.HundredthsOfAnInch);
            var art = XRControl.Enum((string)wurzel.Attribute("PaperKind"), PaperKind.A4);
            var groesse = ((string)wurzel.Attribute("PageSize") ?? "").Split(';');
            if (art == PaperKind.Custom && groesse.Length == 2) report.PageSize = new Size(int.Parse(groesse[0]), int.Parse(groesse[1]));
            else report.PaperKind = art;
            report.Landscape = (bool?)wurzel.Attribute("Landscape") ?? false;
            var m = ((string)wurzel.Attribute("Margins") ?? "100;100;100;100").Split(';');
            report.Margins = new Margins(int.Parse(m[0]), int.Parse(m[1]), int.Parse(m[2]), int.Parse(m[3]));
            report.Name = (string)wurzel.Attribute("Name") ?? report.Name;
            report.DisplayName = (string)wurzel.Attribute("DisplayName") ?? "";
            report.DataMember = (string)wurzel.Attribute("DataMember") ?? "";
            var w = wurzel.Element("Watermark");
            if (w != null)
            {
                var wm = report.Watermark;
                wm.Text = (string)w.Attribute("Text") ?? "";
                wm.TextDirection = XRControl.Enum((string)w.Attribute("TextDirection"), DirectionMode.ForwardDiagonal);
                wm.TextTransparency = (int?)w.Attribute("TextTransparency") ?? 50;
                wm.ForeColor = Color.FromArgb((int?)w.Attribute("ForeColor") ?? Color.Red.ToArgb());
                var fo = ((string)w.Attribute("Font"))?.Split(';');
                if (fo != null) wm.Font = new Font(fo[0], XRControl.Zahl(fo[1]), XRControl.Enum<FontStyle>(fo[2]));
            }
            report.Bands.Clear();
            foreach (var e in wurzel.Elements("Control")) report.AddChild(Lies(e));
        }

        private static XRControl Lies(XElement e)
        {
            var typ = typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + (string)e.Attribute("Type"));
            if (typ == null || !typeof(XRControl).IsAssignableFrom(typ) || typeof(XtraReport).IsAssignableFrom(typ))
                throw new InvalidDataException("Unknown report control type in the layout: " + (string)e.Attribute("Type"));
            var c = (XRControl)Activator.CreateInstance(typ);
            c.ReadLayout(e);
            foreach (var kind in e.Elements("Control")) c.AddChild(Lies(kind));
            return c;
        }
    }
}
