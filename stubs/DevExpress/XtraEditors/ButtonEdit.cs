// Stand-in for DevExpress.XtraEditors.ButtonEdit (DevExpress WinForms is not available here)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A text editor with buttons at its right edge (Properties.Buttons)
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> shownButtons = new List<Button>();

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event EventHandler<ButtonPressedEventArgs> ButtonClick;

        protected virtual void OnClickButton(EditorButton button) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.TextEditStyle != TextEditStyles.Standard)
            {
                ReadOnly = true;
                BackColor = SystemColors.Window;
            }
            // The text is only painted in the window color here, whereas DevExpress shows no text
            // box at all in this style.
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor) ForeColor = SystemColors.Window;
            foreach (var b in shownButtons) { Controls.Remove(b); b.Dispose(); }
            shownButtons.Clear();
            foreach (var eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                // Each button is docked right and 18 pixels wide, whatever width or IsLeft the
                // EditorButton was given, whereas DevExpress honours both.
                var b = new Button { Dock = DockStyle.Right, Width = 18, TabStop = false, Cursor = Cursors.Default, Enabled = eb.Enabled, Image = eb.ImageOptions.Image, Text = eb.ImageOptions.Image != null ? "" : ButtonText(eb), Font = new Font(FontFamily.GenericSansSerif, 7f), Padding = Padding.Empty };
                var editorButton = eb;
                b.Click += (s, e) => OnClickButton(editorButton);
                if (!string.IsNullOrEmpty(eb.ToolTip)) EditorToolTips.Set(b, eb.ToolTip);
                shownButtons.Add(b);
                Controls.Add(b);
            }
        }

        private static string ButtonText(EditorButton b)
        {
            switch (b.Kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "\u25BC";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B2";
                case ButtonPredefines.Left: return "\u25C4";
                case ButtonPredefines.Right: return "\u25BA";
                case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "X";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Glyph: return b.Caption ?? "";
                default: return "...";
            }
        }
    }
}
