/*
 * A label that docks at the top as a gradient title bar, sized vertically to its text. It takes
 * each configured title color that is a known color and falls back to fixed colors otherwise.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pin.Tools
{
    public class TopTitleBar : LabelControl
    {
        public TopTitleBar()
        {
            Dock = System.Windows.Forms.DockStyle.Top;
            AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            Padding = new Padding(5);

            // Each color is checked on its own, so a known start color can be paired with a
            // fallback end color.
            Appearance.BackColor = TordaLia.Config.WinTitelStartColor.IsKnownColor ? TordaLia.Config.WinTitelStartColor : Color.AliceBlue;
            Appearance.BackColor2 = TordaLia.Config.WinTitelEndColor.IsKnownColor ? TordaLia.Config.WinTitelEndColor : Color.SteelBlue;
            Appearance.Font = new Font("Tahoma", 11.0F, FontStyle.Bold);
            Appearance.ForeColor = TordaLia.Config.WinTitelFontColor.IsKnownColor ? TordaLia.Config.WinTitelFontColor : Color.MidnightBlue;
            Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ForeColor = TordaLia.Config.WinTitelFontColor;
            Location = new Point(0, 0);
        }
    }
}
