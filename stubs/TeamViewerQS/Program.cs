// Stand-in for TeamViewer QuickSupport (TeamViewerQS_de.exe in "Mini302 Quicksupport" beside Mini302.exe), the remote-control
// host that Hilfe → "Fernwartung starten" starts (MainMenu.StartQuickSupport): there is no remote-support service here, so it
// only shows a window that stands in for the remote-support session until it is closed.
namespace TeamViewerQS
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var fenster = new Form { Text = "TeamViewer QuickSupport", ClientSize = new Size(420, 150), StartPosition = FormStartPosition.CenterScreen };
            var schliessen = new Button { Text = "Schließen", Dock = DockStyle.Bottom };
            schliessen.Click += (s, e) => fenster.Close();
            fenster.Controls.Add(new Label
            {
                Text = "Dieses Fenster steht für die Fernwartungssitzung (TeamViewer QuickSupport).\r\n\r\n" +
                       "Eine Verbindung zum Support wird hier nicht aufgebaut.",
                Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter
            });
            fenster.Controls.Add(schliessen);
            fenster.CancelButton = schliessen;
            Application.Run(fenster);
        }
    }
}
