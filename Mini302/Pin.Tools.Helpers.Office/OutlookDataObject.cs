/*
 * Wraps a WinForms drag-and-drop data object so that mails and attachments dragged out of Outlook
 * can be read as file names and file contents. GetData intercepts three formats: the two
 * descriptor formats are parsed into name arrays, and FileContents first reads the Unicode
 * descriptor to learn the file count, then fetches each file by its index. For each file,
 * GetDateiInhalt reaches the OLE data object behind the WinForms one by reflection and requests
 * the indexed FileContents entry as a stream, a storage or global memory, copying each into a
 * MemoryStream. Without an OLE object it falls back to whatever the WinForms object returns
 * directly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;

namespace Pin.Tools.Helpers.Office
{
    /// <summary>
    /// Liest aus Outlook gezogene Mails und Anhänge: die Dateinamen aus "FileGroupDescriptorW"/"FileGroupDescriptor"
    /// und die Inhalte aus "FileContents" (je Datei ein Eintrag, über die OLE-Schnittstelle des Datenobjekts).
    /// </summary>
    public class OutlookDataObject
    {
        /// <summary>
        /// The wrapped data object; every read goes through it, either directly or through the OLE
        /// object found behind it.
        /// </summary>
        private readonly System.Windows.Forms.IDataObject _daten;

        public OutlookDataObject(System.Windows.Forms.IDataObject daten)
        {
            _daten = daten;
        }

        /// <summary>
        /// "FileGroupDescriptorW"/"FileGroupDescriptor" liefern die Dateinamen (string[]), "FileContents" die Inhalte (MemoryStream[]),
        /// alle anderen Formate kommen unverändert aus dem Datenobjekt.
        /// </summary>
        public object GetData(string format)
        {
            switch (format)
            {
                case "FileGroupDescriptorW":
                    return GetDateiNamen(_daten.GetData(format) as MemoryStream, true);
                case "FileGroupDescriptor":
                    return GetDateiNamen(_daten.GetData(format) as MemoryStream, false);
                case "FileContents":
                    // The file count always comes from the Unicode descriptor; if that format is
                    // missing, GetDateiNamen returns an empty array and this case returns an empty
                    // array too.
                    var namen = GetDateiNamen(_daten.GetData("FileGroupDescriptorW") as MemoryStream, true);
                    var inhalte = new MemoryStream[namen.Length];
                    // Each file is fetched separately because FileContents holds one entry per
                    // file, selected through FORMATETC.lindex.
                    for (var i = 0; i < namen.Length; i++) inhalte[i] = GetDateiInhalt(i);
                    return inhalte;
                default:
                    return _daten.GetData(format);
            }
        }

        /// <summary>
        /// FILEGROUPDESCRIPTOR: Anzahl, dann je Datei 72 Byte Kopf und der Name mit 260 Zeichen
        /// </summary>
        private static string[] GetDateiNamen(MemoryStream descriptor, bool unicode)
        {
            // A missing or non-MemoryStream descriptor yields an empty array instead of an
            // exception.
            if (descriptor == null) return new string[0];
            var bytes = descriptor.ToArray();
            // The first four bytes hold the file count as an Int32.
            var anzahl = BitConverter.ToInt32(bytes, 0);
            var laengeName = unicode ? 520 : 260;
            var namen = new string[anzahl];
            for (var i = 0; i < anzahl; i++)
            {
                // Skips the count, then all earlier records, then the 72-byte head of this record;
                // e.g. Unicode, i = 1: 4 + 1 * (72 + 520) + 72 = 668; ANSI, i = 1: 4 + 332 + 72 =
                // 408.
                var start = 4 + i * (72 + laengeName) + 72;
                var name = unicode ? Encoding.Unicode.GetString(bytes, start, laengeName) : Encoding.Default.GetString(bytes, start, laengeName);
                // The name field has a fixed length and is padded with NUL characters, so the text
                // is cut at the first NUL; without a NUL the whole field is kept.
                namen[i] = name.Substring(0, Math.Max(0, name.IndexOf('\0') < 0 ? name.Length : name.IndexOf('\0')));
            }
            return namen;
        }

        private MemoryStream GetDateiInhalt(int index)
        {
            var com = GetComDaten();
            if (com == null)
            {
                // ohne OLE (z.B. innerhalb des Programms erzeugt): Inhalt direkt aus dem Datenobjekt
                var direkt = _daten.GetData("FileContents");
                // An array result yields its element at index; a single MemoryStream is returned
                // as it is for every index; anything else gives null.
                return (direkt as MemoryStream[])?[index] ?? direkt as MemoryStream;
            }

            // lindex selects the file inside FileContents; the three TYMED flags let the source
            // choose the medium, and the switch below handles exactly these three.
            var formatEtc = new FORMATETC
            {
                cfFormat = (short)DataFormats.GetFormat("FileContents").Id,
                dwAspect = DVASPECT.DVASPECT_CONTENT,
                lindex = index,
                ptd = IntPtr.Zero,
                tymed = TYMED.TYMED_ISTREAM | TYMED.TYMED_ISTORAGE | TYMED.TYMED_HGLOBAL
            };
            // The ComTypes declaration turns a failing HRESULT into an exception here, before the
            // try, so no medium is released in that case.
            com.GetData(ref formatEtc, out var medium);
            try
            {
                switch (medium.tymed)
                {
                    case TYMED.TYMED_ISTREAM:
                        return LeseStream((IStream)Marshal.GetObjectForIUnknown(medium.unionmember));
                    case TYMED.TYMED_ISTORAGE:
                        return LeseStorage((IStorage)Marshal.GetObjectForIUnknown(medium.unionmember));
                    case TYMED.TYMED_HGLOBAL:
                        return LeseHGlobal(medium.unionmember);
                    default:
                        throw new NotSupportedException("Der Dateiinhalt wird in einer nicht unterstützten Form geliefert: " + medium.tymed);
                }
            }
            finally
            {
                // Frees the medium on every path, after its content has been copied into managed
                // memory.
                ReleaseStgMedium(ref medium);
            }
        }

        /// <summary>
        /// Das OLE-Datenobjekt hinter dem WinForms-Datenobjekt (DataObject → OleConverter → IDataObject)
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IDataObject GetComDaten()
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // WinForms keeps the wrapped object in a private field named innerData; reflection
            // reads it, giving null if the field does not exist.
            var inner = _daten.GetType().GetField("innerData", flags)?.GetValue(_daten);
            if (inner is System.Runtime.InteropServices.ComTypes.IDataObject com) return com;
            // One level deeper: the object found first may itself hold the COM object in its own
            // innerData field; otherwise null is returned and the caller reads the data directly.
            return inner?.GetType().GetField("innerData", flags)?.GetValue(inner) as System.Runtime.InteropServices.ComTypes.IDataObject;
        }

        private static MemoryStream LeseStream(IStream stream)
        {
            // Flag 1 leaves the name out of the STATSTG; only cbSize is needed.
            stream.Stat(out var stat, 1);
            var puffer = new byte[stat.cbSize];
            // Reads the whole size in a single call; the count of bytes read is not requested.
            stream.Read(puffer, puffer.Length, IntPtr.Zero);
            Marshal.ReleaseComObject(stream);
            return new MemoryStream(puffer);
        }

        /// <summary>
        /// Mails (.msg) kommen als Storage: in einen Speicherblock kopieren und dessen Inhalt lesen
        /// </summary>
        private static MemoryStream LeseStorage(IStorage quelle)
        {
            // deleteOnRelease true ties the global memory to the ILockBytes, so the Release in
            // finally frees it as well.
            Marshal.ThrowExceptionForHR(CreateILockBytesOnHGlobal(IntPtr.Zero, true, out var lockBytes));
            try
            {
                Marshal.ThrowExceptionForHR(StgCreateDocfileOnILockBytes(lockBytes, 0x00001012, 0, out var ziel)); // CREATE | SHARE_EXCLUSIVE | READWRITE
                // Copying the whole storage into a new docfile on the lock bytes produces the
                // compound-file bytes of the mail in one memory block.
                quelle.CopyTo(0, null, IntPtr.Zero, ziel);
                // Commit writes the copied content through to the lock bytes before their memory
                // is read.
                ziel.Commit(0);
                Marshal.ThrowExceptionForHR(GetHGlobalFromILockBytes(lockBytes, out var hGlobal));
                // Must be read before the finally releases lockBytes, because that release also
                // frees hGlobal.
                var ergebnis = LeseHGlobal(hGlobal);
                Marshal.ReleaseComObject(ziel);
                Marshal.ReleaseComObject(quelle);
                return ergebnis;
            }
            finally
            {
                Marshal.Release(lockBytes);
            }
        }

        private static MemoryStream LeseHGlobal(IntPtr hGlobal)
        {
            // The length is the size of the memory block as GlobalSize reports it.
            var groesse = (int)GlobalSize(hGlobal);
            var zeiger = GlobalLock(hGlobal);
            try
            {
                var puffer = new byte[groesse];
                Marshal.Copy(zeiger, puffer, 0, groesse);
                return new MemoryStream(puffer);
            }
            finally
            {
                // Unlocks even when the copy throws, pairing the GlobalLock above.
                GlobalUnlock(hGlobal);
            }
        }

        /// <summary>
        /// Only the leading methods of IStorage are declared; in a ComImport interface their order
        /// fixes the vtable slots, so CopyTo and Commit reach the right methods only while
        /// everything before them keeps this order.
        /// </summary>
        [ComImport, Guid("0000000B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IStorage
        {
            void CreateStream(string name, uint mode, uint reserved1, uint reserved2, out IStream stream);
            void OpenStream(string name, IntPtr reserved1, uint mode, uint reserved2, out IStream stream);
            void CreateStorage(string name, uint mode, uint reserved1, uint reserved2, out IStorage storage);
            void OpenStorage(string name, IStorage priority, uint mode, IntPtr exclude, uint reserved, out IStorage storage);
            void CopyTo(uint ciidExclude, Guid[] rgiidExclude, IntPtr snbExclude, IStorage ziel);
            void MoveElementTo(string name, IStorage ziel, string neuerName, uint flags);
            void Commit(uint flags);
        }

        [DllImport("ole32.dll")]
        private static extern int CreateILockBytesOnHGlobal(IntPtr hGlobal, bool deleteOnRelease, out IntPtr lockBytes);

        [DllImport("ole32.dll")]
        private static extern int StgCreateDocfileOnILockBytes(IntPtr lockBytes, uint mode, uint reserved, out IStorage storage);

        [DllImport("ole32.dll")]
        private static extern int GetHGlobalFromILockBytes(IntPtr lockBytes, out IntPtr hGlobal);

        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref STGMEDIUM medium);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern UIntPtr GlobalSize(IntPtr hMem);
    }
}
