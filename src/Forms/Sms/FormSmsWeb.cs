/*
 * Shows the SMS sending page of the web workspace in an embedded browser, with script error
 * dialogs suppressed. On load it navigates to UserVar.WorkWebPath with "#/sms_send_new" appended.
 * RelativeOrAbsolute lets the Uri accept either kind of path.
 */
using System;
using System.Windows.Forms;
using Com.Belvolor.Tools;

namespace Com.TELMEBEX.Forms.Sms
{
	/// <summary>
	/// Description of FormSmsWeb.
	/// </summary>
	public class FormSmsWeb : Form
	{
        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser;

        public FormSmsWeb()
		{
			InitializeComponent();
            this.webBrowser.ScriptErrorsSuppressed = true;
        }

        private void FormSmsWebLoad(object sender, EventArgs e)
        {
            this.webBrowser.Url = new Uri(UserVar.WorkWebPath + "#/sms_send_new", System.UriKind.RelativeOrAbsolute);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser = new WebBrowser();
            this.SuspendLayout();

            this.webBrowser.Dock = DockStyle.Fill;

            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.webBrowser);
            this.Name = "FormSmsWeb";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "短信";
            this.Load += new EventHandler(this.FormSmsWebLoad);
            this.ResumeLayout(false);
        }
    }
    }
