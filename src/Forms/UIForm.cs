/*
 * Defines a base window for the application that owns a designer component container and an
 * information label, with PreLoad exposed as a public method callers can invoke after constructing
 * it.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.Forms
{
	/// <summary>
	/// Summary description for UIForm.
	/// </summary>
    public class UIForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The designer container for non-visual components stays null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbInfo;

        #region 初始化化页面布局

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        { }
        #endregion
        public UIForm() { }

        public void PreLoad() { }
    }
}
