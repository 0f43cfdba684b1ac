// Stand-in for DevExpress.XtraEditors.SplitGroupPanel (DevExpress WinForms is not available here)
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    // One side of a SplitContainerControl; shows Text as a caption bar when ShowCaption is set
    public class SplitGroupPanel : Panel
    {
        private bool showCaption;
        private BorderStyles borderStyle = BorderStyles.Default;

        public bool ShowCaption { get => showCaption; set { showCaption = value; PerformLayout(); Invalidate(); } }

        /// <summary>
        /// Stored only: the caption is always drawn at the top, whereas DevExpress can place it on
        /// any side.
        /// </summary>
        public Locations CaptionLocation { get; set; } = Locations.Default;

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                // Every style but NoBorder becomes a single line here, whereas DevExpress draws
                // each style differently.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private int CaptionHeight => showCaption ? Font.Height + 6 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight));
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var r = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, r);
            TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), r, SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
