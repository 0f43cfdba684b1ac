// Stand-in for DevExpress DevExpress.XtraReports.UI.XRControl (DevExpress XtraReports is not available here)
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    // Base of every report control and band; bounds are in the report's ReportUnit
    public class XRControl : Component
    {
        internal static readonly Font StandardFont = new Font("Arial", 9.75f);
        private Font font;
        private Color? foreColor;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        [Browsable(false)] public XRControl Parent { get; internal set; }
        [Browsable(false)] public XRControlCollection Controls { get; }
        [Browsable(false)] public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

        public float LeftF { get; set; }
        public float TopF { get; set; }
        public virtual float WidthF { get; set; } = 100f;
        public virtual float HeightF { get; set; } = 23f;
        [Browsable(false)] public PointF LocationF { get => new PointF(LeftF, TopF); set { LeftF = value.X; TopF = value.Y; } }
        [Browsable(false)] public SizeF SizeF { get => new SizeF(WidthF, HeightF); set { WidthF = value.Width; HeightF = value.Height; } }
        [Browsable(false)] public RectangleF BoundsF { get => new RectangleF(LocationF, SizeF); set { LocationF = value.Location; SizeF = value.Size; } }
        [Browsable(false)] public int Left { get => (int)System.Math.Round(LeftF); set => LeftF = value; }
        [Browsable(false)] public int Top { get => (int)System.Math.Round(TopF); set => TopF = value; }
        [Browsable(false)] public int Width { get => (int)System.Math.Round(WidthF); set => WidthF = value; }
        [Browsable(false)] public int Height { get => (int)System.Math.Round(HeightF); set => HeightF = value; }

        // Font and ForeColor come from the parent unless set here
        public Font Font { get => font ?? Parent?.Font ?? StandardFont; set => font = value; }
        public Color ForeColor { get => foreColor ?? Parent?.ForeColor ?? Color.Black; set => foreColor = value; }
        /// <summary>
        /// Only Font and ForeColor fall back to the parent in this stub; BackColor, BorderColor,
        /// BorderWidth, Borders and TextAlignment keep their own fixed defaults. In DevExpress
        /// these appearance properties also take the parent's value when they are not set.
        /// </summary>
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Black;
        public float BorderWidth { get; set; } = 1f;
        public BorderSide Borders { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        // applied to bound values without a format of their own: "{0:d}" or "d"
        public string TextFormatString { get; set; }

        // Raised while the document is built, after the bindings set their values; Cancel leaves the control out
        public event CancelEventHandler BeforePrint;

        protected internal virtual void OnBeforePrint(CancelEventArgs e) => BeforePrint?.Invoke(this, e);

        // The nested control of that name, searched through all levels (a report: its bands and their controls), or null
        public XRControl FindControl(string name, bool ignoreCase)
        {
            foreach (var c in Children)
                if (string.Equals(c.Name, name, ignoreCase ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal)) return c;
                else if (c.FindControl(name, ignoreCase) is XRControl gefunden) return gefunden;
            return null;
        }

        // The children as the layout and the renderer walk them (tables: rows, rows: cells, reports: bands)
        internal virtual IEnumerable<XRControl> Children => Controls;

        internal virtual void AddChild(XRControl child) => Controls.Add(child);

        // The layout of this control (without its children) as XML attributes
        internal virtual void WriteLayout(XElement e)
        {
            Set(e, "Name", Name);
            Set(e, "Text", Text);
            e.SetAttributeValue("Bounds", string.Join(";", Zahl(LeftF), Zahl(TopF), Zahl(WidthF), Zahl(HeightF)));
            if (font != null) e.SetAttributeValue("Font", font.FontFamily.Name + ";" + Zahl(font.SizeInPoints) + ";" + font.Style);
            if (foreColor != null) e.SetAttributeValue("ForeColor", foreColor.Value.ToArgb());
            if (BackColor != Color.Transparent) e.SetAttributeValue("BackColor", BackColor.ToArgb());
            if (BorderColor != Color.Black) e.SetAttributeValue("BorderColor", BorderColor.ToArgb());
            if (BorderWidth != 1f) e.SetAttributeValue("BorderWidth", Zahl(BorderWidth));
            if (Borders != BorderSide.None) e.SetAttributeValue("Borders", Borders);
            if (TextAlignment != TextAlignment.TopLeft) e.SetAttributeValue("TextAlignment", TextAlignment);
            if (!Visible) e.SetAttributeValue("Visible", false);
            if (!CanGrow) e.SetAttributeValue("CanGrow", false);
            if (!WordWrap) e.SetAttributeValue("WordWrap", false);
            Set(e, "TextFormatString", TextFormatString);
            foreach (var b in DataBindings)
            {
                var be = new XElement("Binding", new XAttribute("Property", b.PropertyName), new XAttribute("DataMember", b.DataMember));
                Set(be, "FormatString", b.FormatString);
                e.Add(be);
            }
        }

        internal virtual void ReadLayout(XElement e)
        {
            Name = (string)e.Attribute("Name") ?? "";
            Text = (string)e.Attribute("Text") ?? "";
            var b = ((string)e.Attribute("Bounds") ?? "0;0;100;23").Split(';');
            BoundsF = new RectangleF(Zahl(b[0]), Zahl(b[1]), Zahl(b[2]), Zahl(b[3]));
            var f = ((string)e.Attribute("Font"))?.Split(';');
            if (f != null) font = new Font(f[0], Zahl(f[1]), Enum<FontStyle>(f[2]));
            if (e.Attribute("ForeColor") != null) foreColor = Color.FromArgb((int)e.Attribute("ForeColor"));
            BackColor = e.Attribute("BackColor") != null ? Color.FromArgb((int)e.Attribute("BackColor")) : Color.Transparent;
            BorderColor = e.Attribute("BorderColor") != null ? Color.FromArgb((int)e.Attribute("BorderColor")) : Color.Black;
            BorderWidth = e.Attribute("BorderWidth") != null ? Zahl((string)e.Attribute("BorderWidth")) : 1f;
            Borders = Enum((string)e.Attribute("Borders"), BorderSide.None);
            TextAlignment = Enum((string)e.Attribute("TextAlignment"), TextAlignment.TopLeft);
            Visible = (bool?)e.Attribute("Visible") ?? true;
            CanGrow = (bool?)e.Attribute("CanGrow") ?? true;
            WordWrap = (bool?)e.Attribute("WordWrap") ?? true;
            TextFormatString = (string)e.Attribute("TextFormatString");
            DataBindings.Clear();
            foreach (var be in e.Elements("Binding"))
                DataBindings.Add((string)be.Attribute("Property"), null, (string)be.Attribute("DataMember"), (string)be.Attribute("FormatString"));
        }

        internal static void Set(XElement e, string name, string wert)
        {
            if (!string.IsNullOrEmpty(wert)) e.SetAttributeValue(name, wert);
        }

        internal static string Zahl(float wert) => wert.ToString("R", CultureInfo.InvariantCulture);
        internal static float Zahl(string wert) => float.Parse(wert, CultureInfo.InvariantCulture);
        internal static T Enum<T>(string wert, T standard = default) where T : struct =>
            wert != null && System.Enum.TryParse(wert, out T t) ? t : standard;
    }
}
