// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): the print preview window
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Native
{
    // The pages one below the other, drawn as for the printer (Mono's own preview needs an installed printer),
    // with a tool bar whose "Drucken" prints them as the caller prints (printer, or PDF where there is none) and whose
    // "Vorschau schließen" closes the window (DevExpress's ClosePreview command; without a window manager the only way out)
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
            var befehle = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            befehle.Items.Add("Drucken", null, (s, e) => drucken());
            befehle.Items.Add("Vorschau schließen", null, (s, e) => Close());
            Controls.Add(leiste);
            Controls.Add(befehle);
            FormClosed += (s, e) =>
            {
                foreach (Control c in leiste.Controls) ((PictureBox)c).Image.Dispose();
            };
        }
    }
}
