using System;
using System.IO;

namespace Pin.Pelnelix.Edifact.Utilities
{
    /// <summary>
    /// Schlüsselverzeichnisse der Technischen Anlage 3 zu §302, gelesen aus den Verzeichnisdateien neben der Anwendung
    /// </summary>
    public static class SchluesselVerzeichnisse
    {
        private static AbrPosVerzeichnis _abrPosKrankenfahrt;

        public static AbrPosVerzeichnis AbrPosKrankenfahrt
        {
            get
            {
                // Loaded once on first access from the application base directory. A missing file
                // gives an empty directory, and that empty directory stays cached.
                if (_abrPosKrankenfahrt == null)
                    _abrPosKrankenfahrt = new AbrPosVerzeichnis(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AbrPosKrankenfahrt.txt"));
                return _abrPosKrankenfahrt;
            }
        }
    }
}
