// Part of the DevExpress stand-in (DevExpress XtraReports is not available here): lays a report out on pages
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI
{
    // No report engine: each band's controls are drawn at their places (growing with their text),
    // the detail band once per data row, detail report bands over the rows below each of those
    internal sealed class ReportRenderer
    {
        private readonly XtraReport report;
        private readonly float f, breite, hoehe, links, oben, unten;
        private readonly List<ReportPage> seiten = new List<ReportPage>();
        // innermost last: (DataMember the rows came from, row)
        private readonly List<KeyValuePair<string, object>> kontext = new List<KeyValuePair<string, object>>();
        private ReportPage seite;
        private float y;
        private bool seiteHatInhalt;

        private ReportRenderer(XtraReport report)
        {
            this.report = report;
            f = XtraReport.PointsPerUnit(report.ReportUnit);
            var groesse = report.PageSize;
            breite = (report.Landscape ? groesse.Height : groesse.Width) * f;
            hoehe = (report.Landscape ? groesse.Width : groesse.Height) * f;
            links = report.Margins.Left * f;
            oben = report.Margins.Top * f;
            unten = report.Margins.Bottom * f;
        }

        public static List<ReportPage> Render(XtraReport report)
        {
            // BeforePrint is raised only for its handlers: a Cancel set there is ignored and the
            // pages are still laid out, whereas in DevExpress cancelling the report's BeforePrint
            // stops the document from being created.
            report.OnBeforePrint(new CancelEventArgs());   // the report's own handlers, e.g. filling controls of a loaded layout
            var r = new ReportRenderer(report);
            r.kontext.Add(new KeyValuePair<string, object>("", report.DataSource));
            r.NeueSeite();
            r.Bericht(report, Zeilen(report.DataSource, report.DataMember), report.DataMember);
            r.SeiteAbschliessen();
            r.Seitenangaben();
            return r.seiten;
        }

        private void Bericht(XtraReportBase basis, List<object> zeilen, string member)
        {
            // Only report header, detail, detail report and report footer bands are placed per
            // data level here; group header and group footer bands, which DevExpress repeats per
            // group of rows, are never looked at.
            var details = basis.Bands.OfType<DetailReportBand>().OrderBy(d => d.Level).ToList();
            Mit(member, zeilen.FirstOrDefault(), basis, () => Platziere(basis.Bands.Get<ReportHeaderBand>()));
            foreach (var zeile in zeilen)
                Mit(member, zeile, basis, () =>
                {
                    Platziere(basis.Bands.Get<DetailBand>());
                    foreach (var d in details)
                    {
                        if (d.DataSource != null) { Bericht(d, Zeilen(d.DataSource, d.DataMember), d.DataMember); continue; }
                        var relativ = member.Length > 0 && d.DataMember.StartsWith(member + ".") ? d.DataMember.Substring(member.Length + 1) : d.DataMember;
                        Bericht(d, Zeilen(zeile, relativ), d.DataMember);
                    }
                });
            Mit(member, zeilen.LastOrDefault(), basis, () => Platziere(basis.Bands.Get<ReportFooterBand>()));
        }

        private void Mit(string member, object zeile, XtraReportBase basis, Action aktion)
        {
            kontext.Add(new KeyValuePair<string, object>(member, zeile));
            basis.CurrentRow = zeile;
            try { aktion(); }
            finally { kontext.RemoveAt(kontext.Count - 1); }
        }

        private float FussHoehe => report.Bands.Get<PageFooterBand>()?.HeightF * f ?? 0;

        private void Platziere(Band band)
        {
            if (band == null) return;
            var elemente = new List<PageItem>();
            float h = Band(band, elemente);
            if (h < 0) return;
            // A band moves to a new page only when it does not fit below content already on the
            // page; the band's own page break and keep-together settings, which DevExpress
            // honours, are not consulted.
            if (seiteHatInhalt && y + h > hoehe - unten - FussHoehe)
            {
                SeiteAbschliessen();
                NeueSeite();
            }
            Uebernimm(elemente, links, y);
            y += h;
            seiteHatInhalt = true;
        }

        private void NeueSeite()
        {
            seite = new ReportPage { Width = breite, Height = hoehe, Watermark = report.Watermark };
            seiten.Add(seite);
            seiteHatInhalt = false;
            Rand(report.Bands.Get<TopMarginBand>(), 0);
            y = oben;
            var kopf = report.Bands.Get<PageHeaderBand>();
            var elemente = new List<PageItem>();
            if (kopf == null) return;
            float h = Band(kopf, elemente);
            if (h < 0) return;
            Uebernimm(elemente, links, y);
            y += h;
        }

        private void SeiteAbschliessen()
        {
            Rand(report.Bands.Get<PageFooterBand>(), hoehe - unten - FussHoehe);
            Rand(report.Bands.Get<BottomMarginBand>(), hoehe - unten);
        }

        private void Rand(Band band, float oberkante)
        {
            if (band == null) return;
            var elemente = new List<PageItem>();
            if (Band(band, elemente) >= 0) Uebernimm(elemente, links, oberkante);
        }

        private void Uebernimm(List<PageItem> elemente, float dx, float dy)
        {
            foreach (var e in elemente)
            {
                e.Bounds.Offset(dx, dy);
                seite.Items.Add(e);
            }
        }

        // Height in points, or -1 when the band is not printed
        private float Band(Band band, List<PageItem> elemente)
        {
            if (!Vorbereiten(band)) return -1;
            return band.HeightF * f + Kinder(band, 0, 0, elemente);
        }

        // Draws the children of a control; returns how much taller than designed they got
        private float Kinder(XRControl eltern, float x, float oy, List<PageItem> elemente)
        {
            var gewachsen = new List<KeyValuePair<float, float>>();
            foreach (var c in eltern.Children.OrderBy(c => c.TopF))
            {
                float verschiebung = gewachsen.Where(g => g.Key <= c.TopF * f + 0.1f).Select(g => g.Value).DefaultIfEmpty(0).Max();
                float mehr = Steuerelement(c, x + c.LeftF * f, oy + c.TopF * f + verschiebung, c.WidthF * f, c.HeightF * f, elemente);
                gewachsen.Add(new KeyValuePair<float, float>((c.TopF + c.HeightF) * f, verschiebung + mehr));
            }
            return gewachsen.Select(g => g.Value).DefaultIfEmpty(0).Max();
        }

        // Applies the bindings and raises BeforePrint; false: the control is not printed
        private bool Vorbereiten(XRControl c)
        {
            if (!c.Visible) return false;
            foreach (var b in c.DataBindings)
            {
                var wert = b.DataSource != null ? Resolve(Erste(b.DataSource), b.DataMember, out _) : Wert(b.DataMember);
                if (b.PropertyName == "Text") c.Text = Format(wert, b.FormatString ?? c.TextFormatString);
                else if (b.PropertyName == "Image" && c is XRPictureBox p)
                    p.Image = wert is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : wert as Image;
            }
            var e = new CancelEventArgs();
            c.OnBeforePrint(e);
            return !e.Cancel;
        }

        private float Steuerelement(XRControl c, float x, float y0, float w, float h, List<PageItem> elemente)
        {
            if (!Vorbereiten(c)) return 0;
            var rahmen = new RectangleF(x, y0, w, h);
            if (c is XRTable tabelle)
            {
                var zeilen = tabelle.Rows.Where(Vorbereiten).ToList();
                double summe = zeilen.Sum(z => z.Weight);
                float zy = y0, mehr = 0;
                foreach (var z in zeilen)
                {
                    float zh = summe > 0 ? (float)(h * z.Weight / summe) : 0, zm = 0, zx = x;
                    var zellen = z.Cells.Where(Vorbereiten).ToList();
                    double anteile = zellen.Sum(z2 => z2.Weight);
                    var zellElemente = new List<PageItem>();
                    foreach (var zelle in zellen)
                    {
                        float zb = anteile > 0 ? (float)(w * zelle.Weight / anteile) : 0;
                        zm = Math.Max(zm, Text(zelle, new RectangleF(zx, zy, zb, zh), zellElemente));
                        zx += zb;
                    }
                    // cells of a row grow together
                    foreach (var e in zellElemente.Where(e => e.Kind == PageItemKind.Frame)) e.Bounds.Height += zm;
                    elemente.AddRange(zellElemente);
                    zy += zh + zm;
                    mehr += zm;
                }
                Rahmen(c, new RectangleF(x, y0, w, h + mehr), elemente);
                return mehr;
            }
            if (c is XRPictureBox bild)
            {
                Rahmen(c, rahmen, elemente);
                if (bild.Image != null)
                    elemente.Add(new PageItem { Kind = PageItemKind.Picture, Image = bild.Image, Bounds = Einpassen(bild.Image, rahmen, bild.Sizing) });
                return 0;
            }
            if (c is XRLine linie)
            {
                RectangleF l;
                switch (linie.LineDirection)
                {
                    case LineDirection.Vertical: l = new RectangleF(x + w / 2, y0, 0, h); break;
                    case LineDirection.Slant: l = new RectangleF(x, y0 + h, w, -h); break;
                    case LineDirection.BackSlant: l = rahmen; break;
                    default: l = new RectangleF(x, y0 + h / 2, w, 0); break;
                }
                elemente.Add(new PageItem { Kind = PageItemKind.Line, Bounds = l, ForeColor = c.ForeColor, LineWidth = linie.LineWidth * f });
                return 0;
            }
            if (c is XRLabel || c is XRPageInfo || (c.Text ?? "").Length > 0) return Text(c, rahmen, elemente);
            // panels and other containers
            var eigene = new PageItem { Kind = PageItemKind.Frame, Bounds = rahmen, BackColor = c.BackColor, Borders = c.Borders, ForeColor = c.BorderColor, LineWidth = c.BorderWidth };
            elemente.Add(eigene);
            float gewachsen = Kinder(c, x, y0, elemente);
            eigene.Bounds.Height += gewachsen;
            return gewachsen;
        }

        // A text in its frame; returns how much taller than designed it got
        private float Text(XRControl c, RectangleF rahmen, List<PageItem> elemente)
        {
            var font = c.Font;
            var pdfFont = TextMeasurer.PdfFont(font.FontFamily.Name, font.SizeInPoints, font.Style);
            float zeilenhoehe = TextMeasurer.LineHeight(pdfFont);
            var info = (c as XRPageInfo)?.PageInfo ?? PageInfo.None;
            var zeilen = info != PageInfo.None ? new[] { "" } : TextMeasurer.Wrap(c.Text, pdfFont, rahmen.Width - 2, c.WordWrap);
            float mehr = c.CanGrow && !string.IsNullOrEmpty(c.Text) ? Math.Max(0, zeilen.Length * zeilenhoehe + 2 - rahmen.Height) : 0;
            var r = new RectangleF(rahmen.X, rahmen.Y, rahmen.Width, rahmen.Height + mehr);
            Rahmen(c, r, elemente);
            elemente.Add(new PageItem
            {
                Kind = PageItemKind.Text, Bounds = r, Lines = zeilen, FontFamily = font.FontFamily.Name, FontSize = font.SizeInPoints,
                FontStyle = font.Style, LineHeight = zeilenhoehe, ForeColor = c.ForeColor, Alignment = c.TextAlignment,
                PageInfo = info, FormatString = c.TextFormatString,
            });
            return mehr;
        }

        private static void Rahmen(XRControl c, RectangleF r, List<PageItem> elemente)
        {
            if (c.BackColor.A > 0 || c.Borders != BorderSide.None)
                elemente.Add(new PageItem { Kind = PageItemKind.Frame, Bounds = r, BackColor = c.BackColor, Borders = c.Borders, ForeColor = c.BorderColor, LineWidth = c.BorderWidth });
        }

        private static RectangleF Einpassen(Image bild, RectangleF r, ImageSizeMode modus)
        {
            float bw = bild.Width * 72f / (bild.HorizontalResolution > 0 ? bild.HorizontalResolution : 96f);
            float bh = bild.Height * 72f / (bild.VerticalResolution > 0 ? bild.VerticalResolution : 96f);
            float zoom = Math.Min(r.Width / bw, r.Height / bh);
            switch (modus)
            {
                case ImageSizeMode.StretchImage: return r;
                case ImageSizeMode.ZoomImage: break;
                case ImageSizeMode.Squeeze: zoom = Math.Min(1f, zoom); break;
                case ImageSizeMode.CenterImage: zoom = 1f; break;
                // Normal, AutoSize and Tile all end here: the image sits at the top left, cut to
                // the control's frame, whereas DevExpress resizes the control to the image for
                // AutoSize and repeats the image for Tile.
                default: return new RectangleF(r.X, r.Y, Math.Min(bw, r.Width), Math.Min(bh, r.Height));
            }
            return new RectangleF(r.X + (r.Width - bw * zoom) / 2, r.Y + (r.Height - bh * zoom) / 2, bw * zoom, bh * zoom);
        }

        // Page numbers are known once all pages are laid out
        private void Seitenangaben()
        {
            for (int i = 0; i < seiten.Count; i++)
                foreach (var e in seiten[i].Items.Where(e => e.PageInfo != PageInfo.None))
                {
                    string text;
                    if (e.PageInfo == PageInfo.DateTime) text = string.Format(CultureInfo.CurrentCulture, e.FormatString ?? "{0:d}", DateTime.Now);
                    else text = string.Format(CultureInfo.CurrentCulture, e.FormatString ?? (e.PageInfo == PageInfo.Number ? "{0}" : "{0} / {1}"), i + 1, seiten.Count);
                    e.Lines = new[] { text };
                }
        }

        // A binding path: first as a path below the DataMember it starts with, then on the innermost row that has it
        private object Wert(string pfad)
        {
            for (int i = kontext.Count - 1; i >= 0; i--)
            {
                var m = kontext[i].Key;
                if (m.Length > 0 && pfad.StartsWith(m + ".")) return Resolve(kontext[i].Value, pfad.Substring(m.Length + 1), out _);
            }
            for (int i = kontext.Count - 1; i >= 0; i--)
            {
                var wert = Resolve(kontext[i].Value, pfad, out bool gefunden);
                if (gefunden) return wert;
            }
            return null;
        }

        internal static object Resolve(object obj, string pfad, out bool gefunden)
        {
            gefunden = true;
            if (string.IsNullOrEmpty(pfad)) return obj;
            foreach (var teil in pfad.Split('.'))
            {
                if (obj == null || obj is DBNull) return null;
                if (obj is IListSource ls) obj = ls.GetList();
                var eigenschaft = TypeDescriptor.GetProperties(obj).Find(teil, true);
                if (eigenschaft == null && obj is IEnumerable && !(obj is string))
                {
                    obj = Erste(obj);
                    if (obj == null) return null;
                    eigenschaft = TypeDescriptor.GetProperties(obj).Find(teil, true);
                }
                if (eigenschaft == null) { gefunden = false; return null; }
                obj = eigenschaft.GetValue(obj);
            }
            return obj;
        }

        private static object Erste(object quelle)
        {
            if (quelle is IListSource ls) quelle = ls.GetList();
            return quelle is IEnumerable liste && !(quelle is string) ? liste.Cast<object>().FirstOrDefault() : quelle;
        }

        // The rows of a data source below a DataMember; no data source at all: one empty row
        internal static List<object> Zeilen(object quelle, string member)
        {
            if (quelle == null) return new List<object> { null };
            if (quelle is IListSource ls) quelle = ls.GetList();
            if (!string.IsNullOrEmpty(member))
            {
                if (quelle is IEnumerable liste && !(quelle is string))
                    return liste.Cast<object>().SelectMany(o => Zeilen(Resolve(o, member, out _) ?? new object[0], "")).ToList();
                quelle = Resolve(quelle, member, out _);
                if (quelle == null) return new List<object>();
                if (quelle is IListSource ls2) quelle = ls2.GetList();
            }
            return quelle is IEnumerable e && !(quelle is string) ? e.Cast<object>().ToList() : new List<object> { quelle };
        }

        internal static string Format(object wert, string format)
        {
            if (wert == null || wert is DBNull) return "";
            if (string.IsNullOrEmpty(format)) return Convert.ToString(wert, CultureInfo.CurrentCulture);
            if (format.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, format, wert);
            return wert is IFormattable fw ? fw.ToString(format, CultureInfo.CurrentCulture) : wert.ToString();
        }
    }
}
