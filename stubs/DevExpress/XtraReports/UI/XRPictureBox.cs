// Stand-in for DevExpress DevExpress.XtraReports.UI.XRPictureBox (DevExpress XtraReports is not available here)
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    // A picture, set or bound (DataBindings.Add("Image", null, "Feld") to an Image or the bytes of one)
    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override void WriteLayout(XElement e)
        {
            base.WriteLayout(e);
            e.SetAttributeValue("Sizing", Sizing);
            if (Image == null) return;
            using (var daten = new MemoryStream())
            {
                Image.Save(daten, ImageFormat.Png);
                e.SetAttributeValue("Image", Convert.ToBase64String(daten.ToArray()));
            }
        }

        internal override void ReadLayout(XElement e)
        {
            base.ReadLayout(e);
            Sizing = Enum((string)e.Attribute("Sizing"), ImageSizeMode.Normal);
            var bild = (string)e.Attribute("Image");
            Image = bild == null ? null : Image.FromStream(new MemoryStream(Convert.FromBase64String(bild)));
        }
    }
}
