// Stand-in for DevExpress.XtraEditors.LabelControl (DevExpress WinForms is not available here)
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    // Label with an Appearance (colours, a gradient from BackColor to BackColor2, font, wrapping)
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private string toolTip;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        // Text may hold simple markup such as <b>..</b>; the stand-in shows the text without the tags
        public bool AllowHtmlString { get; set; }

        public string ToolTip { get => toolTip; set { toolTip = value; EditorToolTips.Set(this, value); } }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        private string ShownText => AllowHtmlString ? Regex.Replace(Text ?? "", "<[^>]*>", "") : Text;

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            FitHeight();
            Invalidate();
        }

        // Vertical auto size: keeps the width and grows to the height of the wrapped text
        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var size = TextRenderer.MeasureText(ShownText, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak);
            Height = size.Height + Padding.Vertical;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        protected override void OnPaddingChanged(EventArgs e) { base.OnPaddingChanged(e); FitHeight(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool gradient = !Appearance.BackColor2.IsEmpty && Width > 0 && Height > 0;
            // When none of these holds, Label paints itself and Appearance.TextOptions alignment
            // is ignored. DevExpress applies that alignment to every LabelControl.
            if (!gradient && !AllowHtmlString && autoSizeMode != LabelAutoSizeMode.Vertical) { base.OnPaint(e); return; }
            if (gradient)
                using (var brush = new LinearGradientBrush(ClientRectangle, BackColor, Appearance.BackColor2, Appearance.GradientMode))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            // Text always wraps here, whatever TextOptions.WordWrap and Trimming say. DevExpress
            // honours both of them.
            var flags = TextFormatFlags.WordBreak | Align();
            TextRenderer.DrawText(e.Graphics, ShownText, Font, new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical), ForeColor, flags);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.BackColor2.IsEmpty) base.OnPaintBackground(e);
        }

        private TextFormatFlags Align()
        {
            var t = Appearance.TextOptions;
            var f = t.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : t.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            return f | (t.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : t.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top);
        }
    }
}
