/*
 * Reads a menu definition from an XML file or XML string into one shared static list of
 * PinAnwendung entries, flattening the tree by storing each entry's parent MenueID, with 0 for
 * top-level entries. The public load methods both go through one loader, which parses the
 * document, clears the list and then walks the elements recursively. GetChildNodes and
 * FindByMenueId query that same list, so they see whatever the last successful load produced. If
 * the file is not found or the XML cannot be parsed, a message box is shown, false is returned and
 * the previous entries stay in place.
 */
using System;
using System.Collections.Generic;

namespace Pin.Tools.Anwendung
{
    public static class PinAnwendungen
    {
        /// <summary>
        /// Anwendungen hands out this same instance rather than a copy, so changes made through it
        /// are seen by both lookups.
        /// </summary>
        static List<PinAnwendung> anwendungen = new List<PinAnwendung>();
        public static List<PinAnwendung> Anwendungen
        {
            get { return PinAnwendungen.anwendungen; }
        }

        public static bool LoadFromFile(string file)
        {
            return LoadFromXmlOrFile(file, LoadModes.FromFile);
        }

        public static bool LoadFromXmlString(string xmlString)
        {
            return LoadFromXmlOrFile(xmlString, LoadModes.FromXML);
        }
        private static bool LoadFromXmlOrFile(string fileOrXMl, LoadModes loadMode)
        {
            System.Xml.XmlDocument zDoc = new System.Xml.XmlDocument();
            // With no resolver, external resources such as DTDs are not fetched while loading.
            zDoc.XmlResolver = null;
            try
            {
                if (loadMode == LoadModes.FromFile)
                {
                    zDoc.Load(fileOrXMl);
                }
                else
                {
                    zDoc.LoadXml(fileOrXMl);
                }
            }
            catch (System.IO.FileNotFoundException fnf)
            {
                System.Windows.Forms.MessageBox.Show(@"Fehler beim Einlesen der Anwendungsdefinition" + "\r\n" +
                                                     @"Die Datei '" + fnf.FileName + @"' konnte nicht geöffnet werden.",
                                                     System.Windows.Forms.Application.ProductName,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (System.Xml.XmlException xml)
            {
                System.Windows.Forms.MessageBox.Show(@"Fehler beim Einlesen der Anwendungsdefinition" + "\r\n" +
                                                     @"Ein XML-Fehler ist aufgetreten:" + "\r\n" + xml.Message,
                                                     System.Windows.Forms.Application.ProductName,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // The list is cleared only after the document parsed, so a failed load keeps the old
            // entries.
            anwendungen.Clear();
            System.Xml.XmlNodeList zAnwendungsListe = zDoc.GetElementsByTagName("PinAnwendungen");
            // Only the first PinAnwendungen element is read; its child elements become the
            // top-level entries with parent ID 0.
            ParseNodeList(0, zAnwendungsListe[0].ChildNodes);
            return true;
        }
        private static void ParseNodeList(int parentID, System.Xml.XmlNodeList nodes)
        {
            foreach (System.Xml.XmlNode node in nodes)
            {
                // Comments, whitespace and text nodes are skipped; only elements become entries.
                if (node.NodeType != System.Xml.XmlNodeType.Element)
                    continue;
                PinAnwendung anw = new PinAnwendung();
                // Kurztext, Langtext, MenueID, HatMaske and IstMenue are required: if one is
                // missing, the exception escapes the load after the list was already cleared and
                // partly filled.
                anw.KurzText = node.Attributes["Kurztext"].InnerText;
                // Underscores become the WinForms mnemonic marker, so "_Datei" shows as "Datei"
                // with the D underlined.
                anw.KurzText = anw.KurzText.Replace("_", "&");
                anw.LangText = node.Attributes["Langtext"].InnerText;
                anw.MenueID = Convert.ToInt32(node.Attributes["MenueID"].InnerText);
                // Flags are true only for the value 1; "2" gives false, and a non-numeric value
                // throws.
                anw.MaskeErzeugen = (Convert.ToInt32(node.Attributes["HatMaske"].InnerText) == 1);
                anw.ImMenueZeigen = (Convert.ToInt32(node.Attributes["IstMenue"].InnerText) == 1);

                // The optional attributes fall back to a default when missing, because a missing
                // attribute throws and is caught here; a non-numeric value also falls back.
                try
                {
                    anw.HatBerechtigung = Convert.ToInt32(node.Attributes["HatBerechtigung"].InnerText) == 1;
                }
                catch
                {
                    anw.HatBerechtigung = false;
                }
                try
                {
                    anw.ShortCut = node.Attributes["ShortCut"].InnerText;
                }
                catch
                {
                    anw.ShortCut = "";
                }
                try
                {
                    anw.IconName = node.Attributes["IconName"].InnerText;
                }
                catch
                {
                    anw.IconName = "";
                }
                try
                {
                    anw.TrennerDanach = Convert.ToInt32(node.Attributes["Trenner"].InnerText) == 1;
                }
                catch
                {
                    anw.TrennerDanach = false;
                }
                try
                {
                    anw.MenueKonstante = node.Attributes["Konstante"].InnerText;
                }
                catch
                {
                    anw.MenueKonstante = "";
                }
                try
                {
                    anw.RechtMenueID = Convert.ToInt32(node.Attributes["RechtVonMenueID"].InnerText);
                }
                catch
                {
                    anw.RechtMenueID = 0;
                }
                anw.ParentID = parentID;
                anwendungen.Add(anw);
                // Children are parsed right after their parent, so the list is in depth-first
                // order with each parent before its children.
                if (node.ChildNodes.Count > 0)
                {
                    ParseNodeList(anw.MenueID, node.ChildNodes);
                }
            }
        }

        /// <summary>
        /// Die Liste aller untergeordneten Menueeinträge zu einer MenueID.
        /// </summary>
        /// <param name="menueID">Die (übergeordnete) Menueeintragseinträge</param>
        /// <returns>Die untergeordneten Menueeinträge</returns>
        public static List<PinAnwendung> GetChildNodes(int menueID)
        {
            // Returns a new list in load order; passing 0 gives the top-level entries.
            return anwendungen.FindAll(anwSuch => { return menueID == anwSuch.ParentID; });
        }

        public static PinAnwendung FindByMenueId(int menueId)
        {
            // Returns the first match in load order, so with duplicate MenueIDs the earlier entry
            // wins; null if none.
            return Anwendungen.Find(anwSuch => { return menueId == anwSuch.MenueID; });
        }

        private enum LoadModes
        {
            FromFile,
            FromXML
        }
    }
}
