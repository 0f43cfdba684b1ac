/*
 * Dialog showing the log4net log text in a memo box, with buttons to copy it to the clipboard or
 * close. The constructor loads everything at once. GetCurrentLogFile takes the path from the first
 * FileAppender in the default repository. ReadLogfiles adds archives named "path.N" from the
 * highest number down, then the current file, each under a header line. ReadLogFile reads one file
 * with code page 1252. If loading throws, the user sees an error box and the form is closed.
 */
using log4net;
using log4net.Appender;
using log4net.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Pin.Tools.Helpers.WinForms
{
    public class ShowLogFileDlg : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.SimpleButton pbClipboard;
        private DevExpress.XtraEditors.SimpleButton pbClose;

        /// <summary>
        /// The default passes 3, which becomes 4 requested archives in ReadLogfiles.
        /// </summary>
        public ShowLogFileDlg() : this(3)
        {
        }

        public ShowLogFileDlg(int numberOfLogFiles)
        {
            InitializeComponent();
            this.Icon = System.Drawing.Icon.FromHandle(new Bitmap(Resources.PinStandardIcons.application_view_detail).GetHicon());

            pbClose.Click += (s, a) => this.Close();
            pbClipboard.Click += (s, a) => this.CopyToClipboard();

            try
            {
                // One more than numberOfLogFiles is requested; e.g. 3 asks for archives .4 down to
                // .1 before the current file.
                memoEdit1.Text = ReadLogfiles(numberOfLogFiles + 1);
                memoEdit1.Reset();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Öffnen der Log-Datei: " + ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void CopyToClipboard()
        {
            try
            {
                // The text is placed as Unicode text. Any exception, such as the clipboard being
                // held by another process, leads to the error message instead of the confirmation.
                Clipboard.SetData(DataFormats.UnicodeText, memoEdit1.Text);
                MessageBox.Show("Das Protokoll wurde in die Zwischenablage kopiert.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show("Fehler beim Kopieren in die Zwischenablage", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string ReadLogfiles(int numberOfArchives)
        {
            var sb = new StringBuilder();

            string log = GetCurrentLogFile();
            // With no FileAppender configured the memo stays empty and no error is shown.
            if (string.IsNullOrEmpty(log))
            {
                return string.Empty;
            }

            string logDir = Path.GetDirectoryName(log);
            string logFile = Path.GetFileName(log);

            // Every file matching "name.*" is counted, and the count caps the archive number. E.g.
            // with app.log.1 and app.log.2 present and 4 requested, nFiles is 2, so .2 and then .1
            // are read.
            var files = Directory.EnumerateFiles(logDir, logFile + ".*");
            int nFiles = files.Count();
            if (numberOfArchives > nFiles)
            {
                numberOfArchives = nFiles;
            }

            // Counting down puts the highest-numbered archive first in the text.
            for (int i = numberOfArchives; i > 0; i--)
            {
                string file = string.Format("{1}.{0}", i, log);
                // A missing number is skipped without a header.
                if (System.IO.File.Exists(file))
                {
                    sb.AppendLine(string.Format("[Logdatei: {0}]", file));
                    sb.AppendLine(ReadLogFile(file));
                }
            }

            // The current file is always appended last, even when no archives exist.
            sb.AppendLine(string.Format("[Logdatei: {0}]", log));
            sb.AppendLine(ReadLogFile(log));

            return sb.ToString();
        }

        private string ReadLogFile(string fileName)
        {
            // FileShare.ReadWrite allows opening the file while the logger still has it open for
            // writing.
            using (var fs = System.IO.File.Open(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                using (var sr = new System.IO.StreamReader(fs, Encoding.GetEncoding(1252)))
                {
                    StringBuilder sb = new StringBuilder();

                    string txt;
                    // Reading line by line and using AppendLine turns every line ending into
                    // Environment.NewLine.
                    while ((txt = sr.ReadLine()) != null)
                    {
                        sb.AppendLine(txt);
                    }
                    return sb.ToString();
                }
            }
        }

        private string GetCurrentLogFile()
        {
            // Only the first FileAppender is used. Subclasses such as RollingFileAppender also
            // match OfType<FileAppender>.
            var fileAppender = LogManager.GetRepository().GetAppenders().OfType<FileAppender>().FirstOrDefault();
            if (fileAppender != null)
            {
                return fileAppender.File;
            }

            return string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.pbClipboard = new DevExpress.XtraEditors.SimpleButton();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEdit1
            // 
            this.memoEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.memoEdit1.Location = new System.Drawing.Point(12, 12);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.memoEdit1.Properties.Appearance.Options.UseFont = true;
            this.memoEdit1.Size = new System.Drawing.Size(501, 227);
            this.memoEdit1.TabIndex = 0;
            // 
            // pbClipboard
            // 
            this.pbClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbClipboard.Location = new System.Drawing.Point(12, 245);
            this.pbClipboard.Name = "pbClipboard";
            this.pbClipboard.Size = new System.Drawing.Size(215, 23);
            this.pbClipboard.TabIndex = 1;
            this.pbClipboard.Text = "Protokoll in die Zwischenablage kopieren";
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.Location = new System.Drawing.Point(438, 245);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 1;
            this.pbClose.Text = "Schliessen";
            // 
            // ShowLogFileDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 280);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbClipboard);
            this.Controls.Add(this.memoEdit1);
            this.Name = "ShowLogFileDlg";
            this.Text = "Anwendungsprotokoll anzeigen";
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
