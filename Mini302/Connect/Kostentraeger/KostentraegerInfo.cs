using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pin.Mini302.Connect.Kostentraeger
{
    /// <summary>
    /// Inhaltsverzeichnis des Kostenträger-Downloads (info.xml im Verzeichnis der Kostenträgerdateien auf dem Server): Version, Datum des Uploads
    /// und die Namen der Kostenträgerdateien.
    /// </summary>
    [XmlRoot("Info")]
    public class KostentraegerInfo
    {
        [XmlAttribute]
        public int Version { get; set; }

        /// <summary>
        /// DataType "date" reads the upload date as xs:date, without a time part.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime DatumUpload { get; set; }

        /// <summary>
        /// Each Datei element adds one entry. With none, the list stays empty and the download loop
        /// does nothing.
        /// </summary>
        [XmlElement("Datei")]
        public List<string> Dateien { get; set; } = new List<string>();
    }
}
