// Stand-in for DevExpress.XtraSplashScreen.SplashScreenManager (DevExpress WinForms is not available here)
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    // Shows one wait form at a time (on the calling thread) and passes caption and description to it
    public class SplashScreenManager
    {
        private static Form form;

        public static SplashScreenManager Default { get; } = new SplashScreenManager();

        public static void ShowForm(Type formType) => ShowForm(null, formType, true, true, true);

        /// <summary>
        /// useFadeIn and useFadeOut are ignored here, so the form appears and closes at once,
        /// unlike DevExpress, which fades it in and out when they are true.
        /// </summary>
        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (form != null)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash Form has already been displayed");
                return;
            }
            form = (Form)Activator.CreateInstance(formType);
            form.TopMost = true;
            var area = parentForm != null && parentForm.Visible ? parentForm.Bounds : Screen.PrimaryScreen.WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
            form.Show();
            form.Refresh();
        }

        public static void CloseForm() => CloseForm(true);

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            var f = form;
            if (f == null)
            {
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash Form has already been closed");
                return;
            }
            form = null;
            OnFormThread(f, () => { f.Close(); f.Dispose(); });
        }

        public void SetWaitFormCaption(string caption)
        {
            var f = form as WaitForm;
            if (f != null) OnFormThread(f, () => { f.SetCaption(caption); f.Refresh(); });
        }

        public void SetWaitFormDescription(string description)
        {
            var f = form as WaitForm;
            if (f != null) OnFormThread(f, () => { f.SetDescription(description); f.Refresh(); });
        }

        private static void OnFormThread(Form f, Action action)
        {
            if (f.IsDisposed) return;
            if (f.InvokeRequired) f.Invoke(action); else action();
        }
    }
}
