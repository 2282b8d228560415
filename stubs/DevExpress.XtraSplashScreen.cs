// Stand-in for DevExpress XtraSplashScreen: a small top-most wait form with a description line.
using System.ComponentModel;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component
    {
        Form form;
        Label label;

        public bool IsSplashFormVisible => form != null && form.Visible;

        /// <summary>
        /// Shows a plain Form on the calling thread, unlike DevExpress, whose wait form runs on a
        /// thread of its own.
        /// </summary>
        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "请稍候..." };
            form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow, ControlBox = false, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(280, 70), Text = "请稍候"
            };
            form.Controls.Add(label);
            form.Show();
            form.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            if (form == null) return;
            label.Text = description;
            form.Refresh();
        }

        public void CloseWaitForm()
        {
            form?.Dispose();
            form = null;
            label = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}
