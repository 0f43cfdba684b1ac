// Stand-in for DevExpress.Utils.AppearanceObject (DevExpress WinForms is not available here)
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color backColor, backColor2, foreColor;
        private Font font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public LinearGradientMode GradientMode { get; set; }

        // Setting a value switches its Use* option on, as in DevExpress
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get => font ?? System.Windows.Forms.Control.DefaultFont; set { font = value; Options.UseFont = true; OnChanged(); } }

        /// <summary>
        /// This stub keeps Changed internal, whereas DevExpress's AppearanceObject offers it as a
        /// public event.
        /// </summary>
        internal event EventHandler Changed;
        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
