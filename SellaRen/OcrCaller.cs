using System;
using System.Threading;

namespace SellaRen
{
    /// <summary>
    /// Startet die Analyse eines Rezept-Images im Fenster MainWindow (eigener STA-Thread) und gibt dessen Ergebnis weiter
    /// </summary>
    public class OcrCaller
    {
        public event EventHandler<OcrResultEventArgs> ResultReady;

        public void StartModule(string server, string user, string password, string imageFile)
        {
            // Returns at once; ResultReady is raised on this new thread, so subscribers must
            // switch to their own thread before touching UI.
            var thread = new Thread(() =>
            {
                try
                {
                    ShowWindow(server, user, password, imageFile);
                }
                catch (Exception ex)
                {
                    // Fenster ließ sich nicht öffnen (z.B. ohne WPF): als Fehler melden
                    ResultReady?.Invoke(this, new OcrResultEventArgs { Error = ex, Result = new OcrResult { SourceFile = imageFile } });
                }
            });
            thread.SetApartmentState(ApartmentState.STA); // WPF-Fenster brauchen einen STA-Thread
            // A background thread does not keep the process alive, so an open window closes when
            // the application exits.
            thread.IsBackground = true;
            thread.Start();
        }

        private void ShowWindow(string server, string user, string password, string imageFile)
        {
            var window = new MainWindow();
            window.ResultReady += (sender, e) => ResultReady?.Invoke(this, e);
            window.ShowDialogCustom(server, user, password, imageFile);
        }
    }
}
