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
