using System;

namespace SellaRen
{
    /// <summary>
    /// Ereignisdaten für MainWindow.ResultReady: das Ergebnis oder der aufgetretene Fehler
    /// </summary>
    public class OcrResultEventArgs : EventArgs
    {
        public OcrResult Result { get; set; }
        /// <summary>
        /// Null on success; when set by OcrCaller, Result holds only SourceFile.
        /// </summary>
        public Exception Error { get; set; }
    }
}
