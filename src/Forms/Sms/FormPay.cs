/*
 * Shows a web page in an embedded browser. On load it uses pageTitle as the caption and navigates
 * to pageUrl, each only when non-empty. Closing sets DialogResult to Cancel in both the Closing
 * and FormClosed handlers, and the FormClosed handler then disposes the form.
 */
using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Sms
  {
    /// <summary>
    /// Description of FormPay.
    /// </summary>
    public class FormPay : Form
      {
        private string pageUrl = "";
        private string pageTitle = "";
        private System.ComponentModel.IContainer components;
        private WebBrowser webPay;

        public FormPay()
          {
            this.InitializeComponent();
            // Set after InitializeComponent because webPay exists only from then on.
            this.webPay.ScriptErrorsSuppressed = true;
          }

        private void FormPayLoad(object sender, EventArgs e)
          {
            if (pageTitle != "")
              {
                this.Text = pageTitle;
              }
            if (pageUrl != "")
              {
                this.webPay.Navigate(pageUrl);
              }
          }

        private void WebPayDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
          {

          }


        private void FormPayClosing(object sender, System.ComponentModel.CancelEventArgs e)
          {
            this.DialogResult = DialogResult.Cancel;
          }

        /// <summary>
        /// Whichever way the form is closed, the caller sees DialogResult.Cancel.
        /// </summary>
        private void FormPayClosed(object sender, FormClosedEventArgs e)
          {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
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
            this.webPay = new WebBrowser();
            this.SuspendLayout();

            this.webPay.Dock = DockStyle.Fill;
            this.webPay.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WebPayDocumentCompleted);

            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.webPay);
            this.Name = "FormPay";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "支付";
            this.Load += new EventHandler(this.FormPayLoad);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPayClosing);
            this.FormClosed += new FormClosedEventHandler(this.FormPayClosed);
            this.ResumeLayout(false);
          }
      }
  }
