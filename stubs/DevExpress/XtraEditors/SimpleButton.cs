// Stand-in for DevExpress.XtraEditors.SimpleButton (DevExpress WinForms is not available here)
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    // Push button with an Appearance, a flat style and a placed image
    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle = BorderStyles.Default;
        private ImageLocation imageLocation = ImageLocation.Default;
        private string toolTip;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public string ToolTip { get => toolTip; set { toolTip = value; EditorToolTips.Set(this, value); } }

        public bool AllowFocus
        {
            get => GetStyle(ControlStyles.Selectable);
            set { SetStyle(ControlStyles.Selectable, value); TabStop = value; }
        }

        public BorderStyles ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                FlatStyle = value == BorderStyles.Default || value == BorderStyles.Style3D ? FlatStyle.Standard : value == BorderStyles.Simple ? FlatStyle.Popup : FlatStyle.Flat;
            }
        }

        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                // Besides Default, which as in DevExpress puts the image before the text, only
                // TopCenter and MiddleCenter are honoured here; any other location also puts the
                // image left of the text, unlike DevExpress, which places it where named.
                ImageAlign = value == ImageLocation.TopCenter ? ContentAlignment.TopCenter : value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                TextImageRelation = value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : value == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor) { BackColor = Appearance.BackColor; UseVisualStyleBackColor = false; }
            var h = Appearance.TextOptions.HAlignment;
            TextAlign = h == HorzAlignment.Near ? ContentAlignment.MiddleLeft : h == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }
    }
}
