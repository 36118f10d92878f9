using System;
using System.Windows.Forms;

namespace Com.UIGadget
{
    /// <summary>
    /// Window helpers over the program's own windows.
    /// </summary>
    public static class WindowAPI
    {
        /// <summary>
        /// Restores the program's window of that handle when it is minimized and brings it forward.
        /// </summary>
        public static void ResumeWindow(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form == null)
                return;
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Activate();
        }
    }
}
