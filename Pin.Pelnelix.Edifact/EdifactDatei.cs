/*
 * Reads an EDIFACT file and steps through its segments one at a time. Open loads the whole file,
 * one segment per line, and splits the first segment into elements. GetNextSegment and
 * GetPrevSegment move a shared position and split the segment found there. ConvertSegment uses
 * reflection to map the elements of the current split into a typed segment object. Segment holds
 * the elements of the segment split last, with element 0 as the tag, and Open must run before any
 * other call because the others read the contents it loads.
 */
using System;
using System.IO;
using System.Reflection;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact
{
    public class EdifactDatei
    {
        /// <summary>
        /// Separators used to split segments and, in derived classes, to write them: element,
        /// sub-element, escape and segment end.
        /// </summary>
        protected string _szTrennerElement = "+";
        protected string _szTrennerIntern = ":";
        protected string _szEscape = "?";
        protected string _szEnde = "'";
        private string[] _dateiInhalt;
        private int _segmentZeiger;

        public string[] Segment { get; set; }

        public void Open(string datei)
        {
            using (StreamReader sr = new StreamReader(datei))
            {
                char[] c = new char[3];
                sr.Read(c, 0, 3);
                string s = new string(c);
                // This first pass only checks that the file starts with UNA or UNB in any letter
                // case, and throws InvalidOperationException otherwise.
                if (s.ToUpper() != "UNA" & s.ToUpper() != "UNB") throw new InvalidOperationException("Datei " + datei + " ist keine Edifact-Datei.");
            }
            // The second pass reads the text as code page 1252 and splits on CR and LF characters,
            // dropping empty entries, so each non-empty line becomes one segment.
            using (TextReader tr = new StreamReader(datei, System.Text.Encoding.GetEncoding(1252)))
            {
                string s = tr.ReadToEnd();
                System.Environment.NewLine.ToCharArray();
                _dateiInhalt = s.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            }
            _segmentZeiger = 0;
            FillSegmentArray();
        }

        public string GetNextSegment()
        {
            _segmentZeiger++;
            // Moving past the last segment returns an empty string and leaves Segment holding the
            // last segment that was split.
            if (_segmentZeiger >= _dateiInhalt.Length) return "";
            FillSegmentArray();
            return Segment[0];
        }

        public string GetPrevSegment()
        {
            if (_segmentZeiger > 0)
            {
                _segmentZeiger--;
                FillSegmentArray();
                return Segment[0];
            }
            return "";
        }

        public T ConvertSegment<T>() where T : PelnelixSegmentBase, new()
        {
            // Only types derived directly from PelnelixSegmentBase are accepted. The upper-cased
            // tag of a new instance must equal the current tag exactly as it appears in the file;
            // otherwise null is returned.
            if (typeof(T).BaseType != typeof(PelnelixSegmentBase)) return null;
            T seg = new T();
            if (seg.SegmentKennung.ToUpper() != this.Segment[0]) return null;

            // Only public instance properties declared on T itself are filled. Position is the
            // 1-based element and SubPosition the 1-based part after splitting on the sub-element
            // separator; in UNB+UNOC:3, position 2 with sub-position 2 gives 3.
            PropertyInfo[] infos = typeof(T).GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
            PelnelixElementAttribute att;
            string v, form;
            foreach (PropertyInfo inf in infos)
            {
                v = ""; form = "";
                object[] o = inf.GetCustomAttributes(typeof(PelnelixElementAttribute), false);
                if (o.Length > 0)
                {
                    var e = o[0] as PelnelixElementAttribute; // primär aus position lesen
                    if (e.Position <= Segment.Length)
                    {
                        v = Segment[e.Position - 1];
                        if (e.SubPosition >= 1) v = SplitSubElement(v, e.SubPosition - 1);
                        if (!string.IsNullOrEmpty(e.FormatString)) form = e.FormatString;
                    }
                }

                // An empty or out-of-range value leaves the property at its default.
                if (string.IsNullOrEmpty(v)) continue;

                if (inf.PropertyType == typeof(string))
                    inf.SetValue(seg, v, null);
                if (inf.PropertyType == typeof(Int32) || inf.PropertyType == typeof(Int32?)) 
                    inf.SetValue(seg, Convert.ToInt32(v), null);
                if (inf.PropertyType == typeof(decimal) || inf.PropertyType == typeof(decimal?))
                    inf.SetValue(seg, decimal.Parse(v.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture), null);
                if (inf.PropertyType == typeof(DateTime) || inf.PropertyType == typeof(DateTime?))
                {
                    // Date properties need a FormatString on their attribute, because ParseExact
                    // throws FormatException when the format is empty.
                    DateTime dt = DateTime.ParseExact(v, form, null);
                    inf.SetValue(seg, dt, null);
                }
            }
            return seg;
        }

        private string SplitSubElement(string element, int p)
        {
            string[] arr = element.Split(_szTrennerIntern.ToCharArray());
            if (p < arr.Length) return arr[p];
            return "";
        }

        private void FillSegmentArray()
        {
            // Drops the last character, which is the terminator. Escaped element separators are
            // then hidden behind a placeholder so the split skips them, and are restored as plain
            // separators afterwards; A?+B+C yields A+B and C.
            string segment = this._dateiInhalt[_segmentZeiger].Substring(0, this._dateiInhalt[_segmentZeiger].Length - 1);
            string ersetzt = segment.Replace(this._szEscape + this._szTrennerElement, "%%%");
            this.Segment = ersetzt.Split(this._szTrennerElement.ToCharArray());
            for (int i = 0; i < this.Segment.Length; i++)
                Segment[i] = Segment[i].Replace("%%%", this._szTrennerElement);
        }
    }
}
