/*
 * A combo box for entering an aid number. Opening the list fills it with at most 500 catalog
 * products whose number starts with the digits typed so far. Picking an entry reduces the text to
 * the bare number and publishes number, name and description through three properties, each
 * raising its own change event. The catalog is read from an XML file the first time a catalog
 * lookup finds the file, then kept in a static list that all instances share, sorted by number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper.Xml;

namespace Pin.Mini302.UI_SelectFields
{
    /// <summary>
    /// Eingabe der 10-stelligen Hilfsmittelnummer mit Auswahl aus dem Hilfsmittelverzeichnis (hmv.xml):
    /// die Liste zeigt die Produkte, deren Nummer mit der Eingabe beginnt; die Auswahl setzt Nummer, Bezeichnung und Beschreibung.
    /// </summary>
    public class HimiNummerDropDown : ComboBoxEdit
    {
        /// <summary>
        /// Upper limit on list entries, so a short or empty input does not fill the list with the
        /// whole catalog.
        /// </summary>
        private const int MaxEintraege = 500;

        /// <summary>
        /// Null until the file has been read; while the file is missing it stays null, and each
        /// later call checks for the file again.
        /// </summary>
        private static List<HMV_PRODUKT_Ctp> _katalog;

        private string _hilfsmittelnummer;
        private string _hilfsmittelBezeichnung;
        private string _hilfsmittelBeschreibung;
        /// <summary>
        /// Set while ProduktUebernehmen writes EditValue, because that write raises
        /// EditValueChanged and calls ProduktUebernehmen again.
        /// </summary>
        private bool _uebernehmen;

        public event EventHandler HilfsmittelnummerChanged;
        public event EventHandler HilfsmittelBezeichnungChanged;
        public event EventHandler HilfsmittelBeschreibungChanged;

        public HimiNummerDropDown()
        {
            QueryPopUp += (s, e) => FillItems();
            EditValueChanged += (s, e) => ProduktUebernehmen();
        }

        public string Hilfsmittelnummer
        {
            get { return _hilfsmittelnummer; }
            set
            {
                _hilfsmittelnummer = value;
                HilfsmittelnummerChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string HilfsmittelBezeichnung
        {
            get { return _hilfsmittelBezeichnung; }
            set
            {
                _hilfsmittelBezeichnung = value;
                HilfsmittelBezeichnungChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string HilfsmittelBeschreibung
        {
            get { return _hilfsmittelBeschreibung; }
            set
            {
                _hilfsmittelBeschreibung = value;
                HilfsmittelBeschreibungChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Die Schaltfläche "Hilfsmittelkatalog" öffnet wie die Pfeiltaste die Auswahlliste.
        /// </summary>
        protected override void OnClickButton(EditorButton button)
        {
            // A Glyph button is passed on as a Combo-kind button, so the base class opens the
            // drop-down list.
            base.OnClickButton(button.Kind == ButtonPredefines.Glyph ? new EditorButton(ButtonPredefines.Combo) : button);
        }

        /// <summary>
        /// Builds the number from zero-padded parts. For example, GRUPPE 5, ORT 1, UNTERGRUPPE 2,
        /// ART 3 and PRODUKT 7 give "0501023007". This is ten characters only when ART is a single
        /// character.
        /// </summary>
        private static string Nummer(HMV_PRODUKT_Ctp p) => $"{p.GRUPPE:00}{p.ORT:00}{p.UNTERGRUPPE:00}{p.ART}{p.PRODUKT:000}";

        private void FillItems()
        {
            Properties.Items.Clear();
            var katalog = GetKatalog();
            if (katalog.Count == 0)
            {
                return;
            }
            // Non-digits are removed, so "05.01" filters on "0501". Empty text matches every
            // product, up to MaxEintraege.
            var eingabe = new string((Text ?? "").Where(char.IsDigit).ToArray());
            // Each entry reads "number - name", the form that ProduktUebernehmen recognises.
            Properties.Items.AddRange(katalog.Where(p => Nummer(p).StartsWith(eingabe)).Take(MaxEintraege)
                .Select(p => (object)(Nummer(p) + " - " + p.BEZEICHNUNG)).ToArray());
        }

        private void ProduktUebernehmen()
        {
            var auswahl = EditValue as string;
            // Only text in list-entry form passes: at least 13 characters with " - " at position
            // 10. A typed bare number is ignored.
            if (_uebernehmen || auswahl == null || auswahl.Length < 13 || auswahl.Substring(10, 3) != " - ")
            {
                return;
            }
            // Searches the catalog for the product whose number equals the first ten characters of
            // the entry.
            var produkt = GetKatalog().FirstOrDefault(p => Nummer(p) == auswahl.Substring(0, 10));
            if (produkt == null)
            {
                return;
            }
            // Guards the re-entrant EditValueChanged raised by the next line.
            _uebernehmen = true;
            try
            {
                EditValue = Nummer(produkt);
                Hilfsmittelnummer = Nummer(produkt);
                HilfsmittelBezeichnung = produkt.BEZEICHNUNG;
                HilfsmittelBeschreibung = produkt.MERKMALE;
            }
            finally
            {
                // Runs even when an event handler throws, so later selections are not blocked.
                _uebernehmen = false;
            }
        }

        /// <summary>
        /// Liest das Hilfsmittelverzeichnis einmal ein; fehlt die Datei, bleibt die Liste leer.
        /// </summary>
        private static List<HMV_PRODUKT_Ctp> GetKatalog()
        {
            if (_katalog == null)
            {
                var pfad = GespeicherteEinstellungen.SystemHimiKatalogXmlPfad;
                // A missing file returns a fresh empty list without caching it.
                if (!File.Exists(pfad))
                {
                    return new List<HMV_PRODUKT_Ctp>();
                }
                using (var stream = File.OpenRead(pfad))
                {
                    var hmv = (HMV_Ctp)new XmlSerializer(typeof(HMV_Ctp)).Deserialize(stream);
                    // A file with no products gives an empty list. Sorting here keeps the popup
                    // entries in number order.
                    _katalog = (hmv.HMV_PRODUKT ?? new HMV_PRODUKT_Ctp[0]).OrderBy(Nummer).ToList();
                }
            }
            return _katalog;
        }
    }
}
