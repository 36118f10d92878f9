/*
 * Edit dialog whose input fields are generated at Load from listCFInitial, which the caller must
 * set first. Each entry becomes a ColumnControl in panel1, either paired with the next entry or on
 * its own, and the form grows 33 pixels per entry after the first. In add mode some combo fields
 * take their default text from setting.ini. Submitting calls SaveObject and closes with OK only
 * when it succeeds. The tb_newValue key filter admits numbers with at most two decimal places.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.AppCode.Utils;
using Com.TELMEBEX.AppCode;
using Com.TELMEBEX.BLL.Sys;
using Com.TELMEBEX.Tool.Common;

namespace Com.TELMEBEX.Forms.NewSys
{
	/// <summary>
	/// Description of editnew.
	/// </summary>
	public partial class FormEditNew : Form
	{
		#region Variables
		/// <summary>
		/// Static, so the mode is shared by every instance and must be set before the dialog loads.
		/// </summary>
		public static string act = "";
		public TextBox ObjTextBox;
		public List<ColumnEntity> listCFInitial;
		private System.ComponentModel.IContainer components;
		private Button btnSubmit;
		private Label label2;
		private TextBox tb_newValue;
		private Panel panel2;
		private Panel panel3;
		private Button button3;
		private Button cancel;
		private GroupBox groupBox_Operate;
		private Panel panel1;
		private Panel panel_Control;
		private Label label1;
		private GroupBox groupBox1;
		private Label label3;
		#endregion
		
		#region Constructor
		public FormEditNew()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
            this.Load += new EventHandler(FormEditNewLoad);
            this.btnSubmit.Click += new EventHandler(BtnSubmitClick);
            this.cancel.Click += new EventHandler(BtnCancleClick);
            this.tb_newValue.KeyPress += new KeyPressEventHandler(TbNewValueKeyPress);

		}
		#endregion
		#region Methods
		#region Form Functions
		protected void FormEditNewLoad(object sender, EventArgs e)
		{
			foreach (Control control in base.Controls)
            {
                control.Click += new EventHandler(this.CommonSet.CommonClick);
                control.GotFocus += new EventHandler(this.CommonSet.CommonGotFocus);
            }
            this.CreateFieldControls();
            #region Automatic Height
            // Height is 164 for one entry plus 33 per extra entry: four entries give 164 + 3 × 33
            // = 263.
            this.Height = 164 + (this.listCFInitial.Count - 1) * 33;
            #endregion
		}
		private void CreateFieldControls()
		{
            int index; 
            for(index=0;index<this.listCFInitial.Count;index++){
						string key=null;
                        // In edit modes 2 and 3 every entry is treated as paired. Otherwise the
                        // first character of ColumnComValue decides, which throws if that value is
                        // empty. A first character other than 0 or 1 skips the entry.
                        if (editMode == "2" || editMode == "3")
			                key = "0";
                        else 
                            key = this.listCFInitial[index].ColumnComValue.Substring(0,1);
                        // A paired entry also consumes the next one: the inner index++ plus the
                        // loop's own increment moves on by two, so entries 0 and 1 are handled in
                        // one pass. If a pair starts at the last entry, no second control is
                        // created.
                        if (key == "0")
                        {
				            // Each ColumnControl gets the panel, its size and the panel's texttag
				            // control with the same index.
				            ColumnControl first = new ColumnControl(this.listCFInitial[index], this.panel1, this.panel1.Size, this.FindControl("texttag" + index, this.panel1));
                            #region OIDList DefaultValue
                            if ((act == "add") && ((this.listCFInitial[index].ColumnComName == "ProviderName") || (this.listCFInitial[index].ColumnComName == "ApplyDetermned") || (this.listCFInitial[index].ColumnComName == "agent") || (this.listCFInitial[index].ColumnComName == "Dealer")))
                            {
                                string dfValue = this.ReadIniValue(this.listCFInitial[index].ColumnComName, "\\setting.ini");
                                // The ini default is applied only when it is not "False" and the
                                // field created a combo box.
                                if (("False" != dfValue) && (first.Combox != null))
                                {
                                   first.Combox.Text = dfValue;
                                }
                            }
                            #endregion
							index++;
							if (index < this.listCFInitial.Count)
							{
								ColumnControl second = new ColumnControl(this.listCFInitial[index], this.panel1, this.panel1.Size, this.FindControl("texttag" + index, this.panel1));
							}
						}
						if (key=="1")
						{
							ColumnControl single = new ColumnControl(this.listCFInitial[index], this.panel1, this.panel1.Size, this.FindControl("texttag" + index, this.panel1));
                            #region OIDList DefaultValue
                            // The single-field branch takes defaults for a different set of names
                            // than the paired branch: Dealer, agent and AccountType.
                            if (act == "add" && (this.listCFInitial[index].ColumnComName == "Dealer" || this.listCFInitial[index].ColumnComName == "agent" || this.listCFInitial[index].ColumnComName == "AccountType"))
                            {
                                string dfValue = this.ReadIniSetting(this.listCFInitial[index].ColumnComName, "\\setting.ini");
                                if ("False" != dfValue && single.Combox!=null)
                                {
                                    single.Combox.Text = dfValue;
                                }
                            }
                            #endregion
						}
						
			}	
			
		}
		#endregion
		#region Events
		protected void BtnSubmitClick(object sender, EventArgs e)
		{
			// A failed save leaves the dialog open.
			if (!this.SaveObject("save", base.Text))
				return;
			this.DialogResult = DialogResult.OK;
			base.Close();
		}
		protected void BtnCancleClick(object sender, EventArgs e)
		{
			base.Close();
		}
		void TbNewValueKeyPress(object sender, KeyPressEventArgs e)
		{
			#region Restrict
			// KeyPress runs before the key changes the text, so the checks below see the text as
			// it was.
			this.ObjTextBox = (TextBox)sender;
			int caret = this.ObjTextBox.SelectionStart;
			if (e.KeyChar == '、')
			{
				e.Handled = true;
			}
			#region 限制小数点位
			int length=this.ObjTextBox.Text.Length;
			// A box already at MaxLength, with no point and the caret within the last two
			// positions, refuses further keys except backspace. With MaxLength 5, text 12345 and
			// caret 5, the test 5 > 3 holds and the key is blocked.
			if(((length>=this.ObjTextBox.MaxLength)&((caret>(length-2))))&(!this.ObjTextBox.Text.Contains("."))&(e.KeyChar != '\b'))
			{
				MessageBox.Show("小数点后不超过2位！");
				e.Handled = true;
				return;
			}
			// With a point present and the caret after it, a digit is refused once two decimals
			// exist. For 3.14, length 4 minus point index 1 is 3, more than 2, so a digit at the
			// end is blocked. For 3.1 the difference is 2 and the digit is allowed.
			if(char.IsNumber(e.KeyChar)&(length-this.ObjTextBox.Text.IndexOf('.')>2)&(caret>this.ObjTextBox.Text.IndexOf('.'))&(this.ObjTextBox.Text.Contains(".")))
			{
				MessageBox.Show("小数点后不超过2位！");
				e.Handled = true;
				return;
			}
			// Only digits, the point and backspace get through; char.IsNumber also accepts other
			// Unicode numeric characters such as full-width digits.
			if (!(char.IsNumber(e.KeyChar) || (e.KeyChar == '.')) && !(e.KeyChar == '\b'))
			{
				e.Handled = true;
			}
			// A second decimal point is refused.
			if ((e.KeyChar == '.') && this.ObjTextBox.Text.Contains("."))
			{
				e.Handled = true;
			}
			#endregion
			#endregion
		}
		#endregion
		#region disposed
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion
		
		/// <summary>
		/// ClientSize starts 164 high, the one-entry height; the Load handler then sets the outer
		/// Height from the entry count.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSubmit = new Button();
			this.label2 = new Label();
			this.tb_newValue = new TextBox();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.button3 = new Button();
			this.cancel = new Button();
			this.groupBox_Operate = new GroupBox();
			this.panel1 = new Panel();
			this.panel_Control = new Panel();
			this.label1 = new Label();
			this.groupBox1 = new GroupBox();
			this.label3 = new Label();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox_Operate.SuspendLayout();
			this.panel_Control.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Name = "panel1";
			// 
			// panel_Control
			// 
			this.panel_Control.Controls.Add(this.panel1);
			this.panel_Control.Dock = DockStyle.Fill;
			this.panel_Control.Name = "panel_Control";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel_Control);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 8);
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(120, 8);
			this.label2.Name = "label2";
			// 
			// tb_newValue
			// 
			this.tb_newValue.Location = new Point(200, 4);
			this.tb_newValue.Name = "tb_newValue";
			this.tb_newValue.Size = new Size(120, 21);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(330, 8);
			this.label3.Name = "label3";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.tb_newValue);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(500, 30);
			// 
			// btnSubmit
			// 
			this.btnSubmit.Location = new Point(20, 15);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new Size(75, 23);
			this.btnSubmit.Text = "保存";
			// 
			// button3
			// 
			this.button3.Location = new Point(110, 15);
			this.button3.Name = "button3";
			this.button3.Size = new Size(75, 23);
			// 
			// cancel
			// 
			this.cancel.Location = new Point(200, 15);
			this.cancel.Name = "cancel";
			this.cancel.Size = new Size(75, 23);
			this.cancel.Text = "取消";
			// 
			// groupBox_Operate
			// 
			this.groupBox_Operate.Controls.Add(this.btnSubmit);
			this.groupBox_Operate.Controls.Add(this.button3);
			this.groupBox_Operate.Controls.Add(this.cancel);
			this.groupBox_Operate.Dock = DockStyle.Fill;
			this.groupBox_Operate.Name = "groupBox_Operate";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBox_Operate);
			this.panel3.Dock = DockStyle.Bottom;
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(500, 50);
			// 
			// FormEditNew
			// 
			this.ClientSize = new Size(500, 164);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Name = "FormEditNew";
			this.Text = "FormEditNew";
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.groupBox_Operate.ResumeLayout(false);
			this.panel_Control.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
