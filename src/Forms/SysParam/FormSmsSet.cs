/*
 * Shows the four sms parameters from UserVar.GetSmsParam in text boxes and saves them to SysParam
 * under group sms. names and captions are parallel, so box i edits parameter names[i].
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Belvolor.Tools;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.SysParam
{
    /// <summary>
    /// 短信设置: the values UserVar.GetSmsParam reads (SysParam group sms).
    /// </summary>
    public class FormSmsSet : Form
    {
        private static readonly string[] names = { "FEnterpriseId", "FEnterpriseName", "FPassword", "SmsNumberLimit" };
        private static readonly string[] captions = { "企业编号", "企业名称", "密码", "号码上限" };
        private TextBox[] boxes = new TextBox[names.Length];
        private Button btnSave;
        private Button btnCancel;

        public FormSmsSet()
        {
            InitializeComponent();
            for (int i = 0; i < names.Length; i++)
                boxes[i].Text = UserVar.GetSmsParam(names[i]);
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            DataOperator db = new DataOperator();
            for (int i = 0; i < names.Length; i++)
            {
                // Deleting before inserting leaves one row per parameter name, whether or not it
                // existed before; values are trimmed first.
                db.ExecuteNonQuery("delete from SysParam where PARAMGROUP = 'sms' and PARAMNAME = @p0", names[i]);
                db.ExecuteNonQuery("insert into SysParam (PARAMGROUP, PARAMNAME, PARAMVALUE) values ('sms', @p0, @p1)", names[i], boxes[i].Text.Trim());
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Box 2 holds the password and is masked. The buttons sit at y 136, below the fourth row
        /// at 102.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < names.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(12, 16 + i * 30);
                label.Text = captions[i];
                this.boxes[i] = new TextBox();
                this.boxes[i].Name = "txt" + names[i];
                this.boxes[i].Location = new Point(80, 12 + i * 30);
                this.boxes[i].Size = new Size(200, 21);
                this.Controls.Add(label);
                this.Controls.Add(this.boxes[i]);
            }
            this.boxes[2].UseSystemPasswordChar = true;
            this.btnSave = new Button();
            this.btnSave.Location = new Point(80, 136);
            this.btnSave.Size = new Size(80, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.BtnSaveClick);
            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(200, 136);
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.BtnCancelClick);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 176);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormSmsSet";
            this.Text = "短信设置";
            this.ResumeLayout(false);
        }
    }
}
