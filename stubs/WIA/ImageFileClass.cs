// Stand-in for the coclass WIA.ImageFile (Windows Image Acquisition automation library): holds the encoded image
// the stand-in scanner delivered.
using System;
using System.IO;

namespace WIA
{
    public class ImageFileClass : ImageFile
    {
        private readonly byte[] _daten;

        internal ImageFileClass(byte[] daten, string formatId, string extension, int width, int height)
        {
            _daten = daten;
            FormatID = formatId;
            FileExtension = extension;
            Width = width;
            Height = height;
        }

        public string FileExtension { get; }
        public string FormatID { get; }
        public int Width { get; }
        public int Height { get; }

        /// <summary>Wie WIA: eine vorhandene Datei wird nicht überschrieben.</summary>
        public void SaveFile(string Filename)
        {
            // IOException here; WIA throws a COMException instead.
            if (File.Exists(Filename)) throw new IOException($"Die Datei \"{Filename}\" existiert bereits.");
            File.WriteAllBytes(Filename, _daten);
        }
    }
}
