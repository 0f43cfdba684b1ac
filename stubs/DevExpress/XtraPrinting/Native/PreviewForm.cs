// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): the print preview window
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Native
{
    // The pages one below the other, drawn as for the printer (Mono's own preview needs an installed printer),
    // with a button that prints them as the caller prints (printer, or PDF where there is none)
    internal sealed class PreviewForm : Form
    {
        public PreviewForm(string titel, List<ReportPage> seiten, Action drucken)
        {
            Text = "Vorschau - " + titel;
            Width = 900;
            Height = 800;
            StartPosition = FormStartPosition.CenterParent;
            var leiste = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
            foreach (var seite in seiten)
            {
                var bild = new Bitmap((int)(seite.Width * 96 / 72), (int)(seite.Height * 96 / 72));
                bild.SetResolution(96, 96);
                using (var g = Graphics.FromImage(bild))
                {
                    g.Clear(Color.White);
                    ReportPrintDocument.DrawPage(g, seite);
                }
                leiste.Controls.Add(new PictureBox { Image = bild, Size = bild.Size, Margin = new Padding(10) });
            }
            var knopf = new Button { Text = "Drucken", Dock = DockStyle.Top };
            knopf.Click += (s, e) => drucken();
            Controls.Add(leiste);
            Controls.Add(knopf);
            FormClosed += (s, e) =>
            {
                foreach (Control c in leiste.Controls) ((PictureBox)c).Image.Dispose();
            };
        }
    }
}
