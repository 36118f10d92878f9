using System.Drawing;
using System.Windows.Forms;

namespace Com.Belvolor.Tools
{
    /// <summary>
    /// The wait window shown while a screen loads.
    /// </summary>
    public static class frmwait
    {
        private static Form form;

        /// <summary>
        /// Shows the window; true when it is up (it is not shown twice).
        /// </summary>
        public static bool show()
        {
            if (form == null)
            {
                form = new Form();
                form.FormBorderStyle = FormBorderStyle.None;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(220, 50);
                form.ShowInTaskbar = false;
                form.TopMost = true;
                Label label = new Label();
                label.Dock = DockStyle.Fill;
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Text = "正在加载，请稍候……";
                form.Controls.Add(label);
            }
            form.Show();
            form.Refresh();
            return true;
        }

        public static void hide()
        {
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
        }
    }
}
