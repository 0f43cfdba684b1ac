// Stand-in for DevExpress.XtraWaitForm.WaitForm (DevExpress WinForms is not available here)
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm
{
    // Small borderless form with a caption and a description, shown by the SplashScreenManager
    public class WaitForm : XtraForm
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 26, Font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold), Text = "Bitte warten", TextAlign = ContentAlignment.BottomLeft };
        private readonly Label description = new Label { Dock = DockStyle.Fill, Text = "Lädt ...", TextAlign = ContentAlignment.TopLeft };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(260, 66);
            Padding = new Padding(12, 4, 12, 4);
            Controls.Add(description);
            Controls.Add(caption);
        }

        public virtual void SetCaption(string text) => caption.Text = text;

        public virtual void SetDescription(string text) => description.Text = text;
    }
}
