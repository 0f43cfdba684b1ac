/*
 * Hosts one panel, made by a delegate, in a sizable dialog whose lifetime follows the panel.
 * AddPanel docks the panel, sizes the dialog to it when it is a PinPanelChildV2, runs its
 * activation hooks and sets the title. If the panel's control is disposed, the dialog closes
 * without asking; otherwise closing asks the panel's Close whether to proceed.
 */
using System;
using DevExpress.XtraEditors;

namespace Pin.Tools
{
    public partial class DialogForm : XtraForm
    {
        /// <summary>
        /// AddPanel must run before the dialog closes or is disposed, since both handlers read this
        /// field.
        /// </summary>
        private IPinPanelChild _tempPanel;
        /// <summary>
        /// Set once the hosted control is disposed, so OnClosing does not consult a panel that is
        /// gone.
        /// </summary>
        private bool _panelDisposed;

        public  void AddPanel(AddPanelDelegate panelDelegate)
        {
            _tempPanel = panelDelegate();
            var tempPanel = _tempPanel.GetControl() as PinPanelChildV2;
            if (tempPanel != null)
            {
                tempPanel.NoCloseButton = true;
                // Sized before docking so the dialog opens at the panel's own size.
                ClientSize = tempPanel.Size;
                if (tempPanel.MaskeIcon != null)
                {
                    Icon = System.Drawing.Icon.FromHandle(tempPanel.MaskeIcon.GetHicon());
                }
            }
            _tempPanel.GetControl().Dock = System.Windows.Forms.DockStyle.Fill;
            _tempPanel.GetControl().Parent = this;
            _tempPanel.GetControl().Disposed += ControlDisposed;
            _tempPanel.OnFirstActivatePanel();
            _tempPanel.OnActivatePanel();
            Text = _tempPanel.TitleCaption;
            var item = _tempPanel as PinMaskeV2;
            // A PinMaskeV2 title overrides TitleCaption.
            if (item != null) Text = item.MaskeTitel;
            Disposed += OnDisposed;
        }

        private void OnDisposed(object sender, EventArgs eventArgs)
        {
            var tempPanel = _tempPanel.GetControl() as PinPanelChildV2;
            if (tempPanel != null)
            {
                tempPanel.Dispose();
            }
        }

        private void ControlDisposed(object sender, EventArgs e)
        {
            _panelDisposed = true;
            Close();
        }

        public DialogForm()
        {
            InitializeComponent();
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Closing += OnClosing;
        }

        protected override void OnResizeBegin(EventArgs e)
        {
            base.OnResizeBegin(e);
            // Layout stays suspended for the whole drag and resumes in OnResizeEnd, so children
            // lay out once.
            SuspendLayout();
        }
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            ResumeLayout();
        }
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            cancelEventArgs.Cancel = false;
            if (!_panelDisposed)
            {
                var tempPanel = _tempPanel.GetControl() as PinPanelChildV2;
                if (tempPanel != null && !tempPanel.Disposing)
                {
                    // Requires the panel to have at least one child control.
                    tempPanel.Controls[0].Focus();
                    // Close returning false cancels closing and keeps the dialog open.
                    cancelEventArgs.Cancel = !(tempPanel.Close());
                }
            }
        }
    }
}
