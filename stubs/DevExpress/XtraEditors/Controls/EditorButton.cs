// Stand-in for DevExpress.XtraEditors.Controls.EditorButton (DevExpress WinForms is not available here)
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        /// <summary>
        /// Width, isLeft, the shortcut, the four appearances, superTip and toolTipAnchor are
        /// dropped here, whereas DevExpress keeps them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            ToolTip = toolTip;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        internal string Caption { get; set; }
        internal bool Enabled { get; set; } = true;
        internal bool Visible { get; set; } = true;
        internal EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
    }
}
