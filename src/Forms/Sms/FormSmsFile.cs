/*
 * Reads mobile numbers from the first column of a .xls, .csv or .txt file and passes them to
 * FormSms through static fields. Browsing loads the chosen file at once, setting
 * ReceiveMobileMulti to a comma-joined list and FormSms.sMobileList to a space-prefixed list.
 * Import then overwrites FormSms.sMobileList with the comma-joined ReceiveMobileMulti and closes
 * the form.
 */
using Com.Belvolor.Tools;
using Com.UIGadget;
using Com.XmlBll;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>
    /// Description of FormSmsFile.
    /// </summary>
    public class FormSmsFile : Form
    {
        /// <summary>
        /// Static, so it outlives the form. Import without browsing passes whatever an earlier load
        /// left, or "" at first.
        /// </summary>
        public static string ReceiveMobileMulti = "";
        private System.ComponentModel.IContainer components;
        private OpenFileDialog openFileDialog;
        private Button btnScan;
        private Label lblPath;
        private TextBox txtPath;
        private Button btnImport;
        private Button btnCancle;

        public FormSmsFile()
        {
            InitializeComponent();
            this.Text = Global.GetFormText(this.Name, this.Text);
            IformGo.GetFormLanguage(this);
        }

        protected void BtnScanClick(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = @"EXCEL文件|*.xls|CSV文件|*.csv|文本文件|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = ofd.FileName;
                LoadMobileFile(txtPath.Text);
            }
        }

        protected void BtnImportClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog when it was shown with ShowDialog; shown with
            // Show (FormSms), it is closed here.
            FormSms.sMobileList = ReceiveMobileMulti;
            this.DialogResult = DialogResult.OK;
            if (!this.Modal)
                this.Close();
        }

        /// <summary>
        /// An empty file name leaves FormSms.sMobileList untouched. Otherwise the mobile numbers
        /// of the file's first column (.xls, or .csv and .txt lines) become ReceiveMobileMulti
        /// ("a,b"), and each entry is prefixed with a space in FormSms.sMobileList (" a b").
        /// </summary>
        private void LoadMobileFile(string fileName)
        {
            if (fileName != "")
            {
                List<string> mobiles = new List<string>();
                // The extension is lowercased, so ".XLS" also counts as Excel. Any other extension
                // is read as text lines, keeping the part before the first comma.
                if (Path.GetExtension(fileName).ToLower() == ".xls")
                {
                    using (FileStream stream = File.OpenRead(fileName))
                    {
                        // Only the first sheet is read. Each row's first cell is formatted as text
                        // the way it would display, and a missing cell adds "".
                        ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                        foreach (IRow row in sheet)
                            mobiles.Add(row.GetCell(0) == null ? "" : new DataFormatter().FormatCellValue(row.GetCell(0)));
                    }
                }
                else
                {
                    foreach (string line in File.ReadAllLines(fileName))
                        mobiles.Add(line.Split(',')[0]);
                }
                // Values are trimmed and kept only when they are a 1 followed by exactly ten
                // digits. " 12345678901", "Mobile" and "1380" give "12345678901", so header lines
                // drop out.
                ReceiveMobileMulti = String.Join(",", mobiles.Select(m => m.Trim()).Where(m => Regex.IsMatch(m, @"^1\d{10}$")));
                // When nothing matches, ReceiveMobileMulti is "". Splitting it yields one empty
                // entry, so sMobileList becomes a single space.
                FormSms.sMobileList = "";
                string separator = " ";
                //读取联系人列表
                foreach (string conlist in ReceiveMobileMulti.Split(new char[] { ',' }))
                {
                    FormSms.sMobileList += separator + conlist;
                }
            }
        }
        protected void BtnCancleClick(object sender, EventArgs e)
        {
            this.Dispose();
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
           if (disposing)
            {
			    if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog = new OpenFileDialog();
            this.lblPath = new Label();
            this.txtPath = new TextBox();
            this.btnScan = new Button();
            this.btnImport = new Button();
            this.btnCancle = new Button();
            this.SuspendLayout();

            this.openFileDialog.Filter = "EXCEL文件|*.xls|CSV文件|*.csv|文本文件|*.txt";
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(12, 20);
            this.lblPath.Text = "文件路径";
            this.txtPath.Location = new Point(72, 16);
            this.txtPath.Size = new Size(260, 21);
            this.txtPath.ReadOnly = true;
            this.btnScan.Location = new Point(340, 14);
            this.btnScan.Size = new Size(70, 25);
            this.btnScan.Text = "浏览";
            this.btnScan.Click += new EventHandler(this.BtnScanClick);
            this.btnImport.Location = new Point(180, 56);
            this.btnImport.Size = new Size(75, 26);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new EventHandler(this.BtnImportClick);
            this.btnCancle.Location = new Point(264, 56);
            this.btnCancle.Size = new Size(75, 26);
            this.btnCancle.Text = "取消";
            this.btnCancle.Click += new EventHandler(this.BtnCancleClick);

            this.ClientSize = new Size(424, 96);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCancle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSmsFile";
            this.Text = "导入号码文件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
