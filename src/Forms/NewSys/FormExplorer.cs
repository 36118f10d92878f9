/*
 * Import dialog whose visible tab is chosen at Load by entryMode: tabPage1 holds the path panel
 * and tabPage2 the Excel import. The import button runs BtnSubmitClick, which acts only when the
 * static flag is "0". It asks for a file and reads the sheet into text rows through
 * ExcelToDataTable. DataTableToDB then checks every row with clsAddPatch before saving any.
 * InsertDataToAccess separately turns a comma list with quoted values into a parameterized INSERT
 * on AddPatch.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.AppCode.Utils;
using Com.TELMEBEX.AppCode;
using NPOI.SS.UserModel;

namespace Com.TELMEBEX.Forms.NewSys
{
	/// <summary>
	/// Description of explorer.
	/// </summary>
	public partial class FormExplorer : Form
	{
		#region Variables
		/// <summary>
		/// Static and shared by every instance; BtnSubmitClick does nothing unless it is "0".
		/// </summary>
		public static string flag = "";
		public static string mapfields = "";
		private System.ComponentModel.IContainer components;
		private Panel SingupSelect;
		private Panel panel3;
		private Label label12;
		private SaveFileDialog saveFileDialog1;
		private LinkLabel linkLabel1;
		private OpenFileDialog openFileDialog_excel_UpOrDown;
		private Button button2;
		private Label label2;
		private TextBox textBox2;
		private Button button3;
		private GroupBox groupBox1;
		private TextBox tb_ObtainPath;
		private Button button1;
		private SaveFileDialog saveFileDialog2;
		private Label label3;
		private Button button4;
		private Panel panel1;
		private Label label4;
		private Panel panel2;
		private GroupBox groupBox_Operate;
		private Panel panel4;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabControl tabControl1;
		#endregion
		#region Constructor
		public FormExplorer()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
            this.Load += new EventHandler(FormExplorerLoad);
            this.button1.Click += new EventHandler(Button1Click);
            this.button2.Click += new EventHandler(Button2Click);
            this.button3.Click += new EventHandler(Button3Click);
		}
				#endregion
        #region Methods
		#region Form Functions
		protected void FormExplorerLoad(object sender, EventArgs e)
		{
			foreach (Control control in base.Controls)
            {
                control.Click += new EventHandler(this.CommonSet.CommonClick);
                control.GotFocus += new EventHandler(this.CommonSet.CommonGotFocus);
            }
            #region Form Entrance
			// entryMode "0" keeps only tabPage1. Any other value selects tabPage2 and then removes
			// tabPage1, leaving only the import tab.
			if(entryMode=="0"){
				this.tabControl1.TabPages.Remove(this.tabPage2);
			}else{
				this.tabControl1.SelectedTab = this.tabPage2;
				this.tabControl1.TabPages.Remove(this.tabPage1);
			}
			#endregion
		}
		#endregion
		#region Events
		/// <summary>
		/// button1 shows the SingupSelect panel and button2 hides it again.
		/// </summary>
		void Button2Click(object sender, EventArgs e)
		{
			SingupSelect.Visible=false;
		}
		void Button3Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
		#region 导入数据
		void Button1Click(object sender, EventArgs e)
		{
			SingupSelect.Visible=true;
		}
		#endregion
		#region flag 0:将Excel数据导入数据库
		protected void BtnSubmitClick(object sender, EventArgs e)
		{
			if (flag == "0")
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
                if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = openFileDialog.FileName;
                    if (fileName.Trim() == "")
                    {
                        MessageBox.Show("没有选择EXCEL文件！");
                    }
                    else
                    {
                        // A false result has already shown its own message, so only success is
                        // reported here; a file that cannot be read throws from ExcelToDataTable
                        // instead.
                        if (this.DataTableToDB(fileName))
                        {
                            MessageBox.Show("Excel数据导入数据库成功！");
                        }
                    }
				}
			}
		}
		#region MoreOptions
		public bool DataTableToDB(string fileName)
		{
		    clsAddPatch addPatch = new clsAddPatch();
		    DataTable dt = ExcelToDataTable(fileName, "Sheet1$");
			if (dt != null)
			{
				// The checks run in order for each row; the first failing row stops the import
				// with a message, before any row is saved.
				foreach (DataRow Tabr in dt.Rows)
				{
					// Each row must name a TelInformationId that IsPatch accepts.
					if (!addPatch.IsPatch(Tabr["TelInformationId"].ToString()))
					{
                        MessageBox.Show("TelInformationId - " + Tabr["TelInformationId"].ToString() + " 号机不存在，不能补录哟～！");
						return false;
					}
					// Each of the three permission checks applies only when its static
					// clsSetAddpatch flag is false and the row's lookup returns anything other
					// than 47001. The agentrebatepower check then rejects the row outright.
					if (!clsSetAddpatch.agentrebatepower
                        && (addPatch.agentrebatepower(Tabr["TelInformationId"].ToString()) != "47001"))
 					{
						MessageBox.Show("很抱歉,此行 [" + Tabr["TelInformationId"].ToString() + "] 未按要求录入　- 外拨号码 ～！");
						return false;
					}
					// Under the incomshareexportpower check, IncomShare is rejected only when it
					// ends with %: 30% fails and 30 passes. The AgenPay check below works the same
					// way.
					if (!clsSetAddpatch.incomshareexportpower
                        && (addPatch.incomshareexportpower(Tabr["TelInformationId"].ToString()) != "47001"))
 					{
						if (Tabr["IncomShare"].ToString().Trim().EndsWith("%"))
						{
							MessageBox.Show("很抱歉,此行 [" + Tabr["TelInformationId"].ToString() + "] 未按要求录入　- 公司分成 ～！");
							return false;
						}
					}
					if (!clsSetAddpatch.agenpaypower
                        && (addPatch.agenpaypower(Tabr["TelInformationId"].ToString()) != "47001"))
 					{
                        if (Tabr["AgenPay"].ToString().Trim().EndsWith("%"))
						{
							MessageBox.Show("很抱歉,此行 [" + Tabr["TelInformationId"].ToString() + "] 未按要求录入　- 代理付费 ～！");
							return false;
						}
					}
				}
				// Rows are written only once every row has passed the checks above.
				foreach (DataRow Tabr in dt.Rows)
				{
					// Rows are saved one by one. A failed save stops the import, and rows saved
					// before it are not undone here.
					if (!addPatch.DataTableToDB(Tabr))
					{
						MessageBox.Show("很抱歉,此行 [" + Tabr["TelInformationId"].ToString() + "] 保存失败 ～！");
						return false;
					}
				}
				return true;
			}
			return false;
		}
		#endregion
		/// <summary>
		/// 由Excel文件获取DataTable(strExcelFileName--Excel文件名,strSheetName--表单名称)
		/// </summary>
		public static DataTable ExcelToDataTable(string strExcelFileName, string strSheetName)
		{
			// Jet OLEDB does not exist on Linux: NPOI reads the sheet (else the first one); row 1 holds the column names.
			DataTable dt = new DataTable();
			// The stream is closed when reading ends; WorkbookFactory.Create detects whether the
			// file is an .xls or an .xlsx workbook.
			using (FileStream stream = File.OpenRead(strExcelFileName))
			{
				IWorkbook workbook = WorkbookFactory.Create(stream);
				ISheet sheet = workbook.GetSheet(strSheetName.TrimEnd('$')) ?? workbook.GetSheetAt(0);
				IRow header = sheet.GetRow(sheet.FirstRowNum);
				// LastCellNum is one past the last header cell, so every header cell becomes a
				// column. An empty header gets a default name such as Column1, and two equal names
				// throw DuplicateNameException.
				for (int c = 0; c < header.LastCellNum; c++)
					dt.Columns.Add(Convert.ToString(header.GetCell(c)));
				// Data starts on the row after the header. Rows absent from the sheet are skipped,
				// absent cells become empty strings and cells beyond the header width are dropped.
				// Every value is stored as text.
				for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
				{
					IRow row = sheet.GetRow(r);
					if (row == null)
						continue;
					DataRow dr = dt.NewRow();
					for (int c = 0; c < dt.Columns.Count; c++)
						dr[c] = Convert.ToString(row.GetCell(c));
					dt.Rows.Add(dr);
				}
			}
			return dt;
		}
		
		public static void InsertDataToAccess(string values)
		{
			
		    // Each double-quoted value is replaced by a numbered placeholder before the split, so
		    // commas inside quotes do not break it. "x",5,"" becomes @P1,5,@P2, with @P1 set to x
		    // and @P2 to null.
		    string pattern = "\\\"(?<Charater>.*?)\\\"";
		    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
		    System.Text.RegularExpressions.MatchCollection collection = regex.Matches(values);
			for (int i = 1; i <= collection.Count; i++)
			{
				values = values.Replace(collection[i - 1].Value, "@P" + i);
			}
			values = values.Replace("\"", "");
			char[] trimChars = new char[] { ',' };
			string[] strArray = values.TrimEnd(trimChars).Split(new char[] { ',' });
		    System.Collections.Generic.List<OleDbParameter> cmdParms = new System.Collections.Generic.List<OleDbParameter>();
			for (int i = 1; i <= collection.Count; i++)
			{
				string parameterName = "@P" + i;
				string stringvalue = collection[i - 1].Value.Trim(new char[] { '\"' });
				// An empty quoted value becomes DBNull rather than an empty string.
				if (stringvalue == "")
				{
					cmdParms.Add(new OleDbParameter(parameterName, DBNull.Value));
				}
				else
				{
						cmdParms.Add(new OleDbParameter(parameterName, stringvalue));
				}
			}
		    // The statement reads exactly 21 items, indexes 0 to 20, so a shorter list throws
		    // IndexOutOfRangeException.
		    string sql = "INSERT INTO AddPatch (" + strArray[0] + "," + strArray[1] + "," + strArray[2] + "," + strArray[3] + "," + strArray[4] + "," + strArray[5] + "," + strArray[6] + "," + strArray[7] + "," + strArray[8] + "," + strArray[9] + "," + strArray[10] + "," + strArray[11] + "," + strArray[12] + "," + strArray[13] + "," + strArray[14] + "," + strArray[15] + "," + strArray[16] + "," + strArray[17] + "," + strArray[18] + "," + strArray[19] + "," + strArray[20] + ")" + " values (" + strArray[0] + "," + strArray[1] + "," + strArray[2] + "," + strArray[3] + "," + strArray[4] + "," + strArray[5] + "," + strArray[6] + "," + strArray[7] + "," + strArray[8] + "," + strArray[9] + "," + strArray[10] + "," + strArray[11] + "," + strArray[12] + "," + strArray[13] + "," + strArray[14] + "," + strArray[15] + "," + strArray[16] + "," + strArray[17] + "," + strArray[18] + "," + strArray[19] + "," + strArray[20] + ")";
			Com.TELMEBEX.Tool.Common.DbHelperOleDb.ExecuteSql(sql, cmdParms.ToArray());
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
		/// The import button is wired to BtnSubmitClick here, and SingupSelect starts hidden inside
		/// groupBox1.
		/// </summary>
		private void InitializeComponent()
		{
			this.SingupSelect = new Panel();
			this.panel3 = new Panel();
			this.label12 = new Label();
			this.saveFileDialog1 = new SaveFileDialog();
			this.linkLabel1 = new LinkLabel();
			this.openFileDialog_excel_UpOrDown = new OpenFileDialog();
			this.button2 = new Button();
			this.label2 = new Label();
			this.textBox2 = new TextBox();
			this.button3 = new Button();
			this.groupBox1 = new GroupBox();
			this.tb_ObtainPath = new TextBox();
			this.button1 = new Button();
			this.saveFileDialog2 = new SaveFileDialog();
			this.label3 = new Label();
			this.button4 = new Button();
			this.panel1 = new Panel();
			this.label4 = new Label();
			this.panel2 = new Panel();
			this.groupBox_Operate = new GroupBox();
			this.panel4 = new Panel();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.tabControl1 = new TabControl();
			this.SingupSelect.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox_Operate.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// SingupSelect
			// 
			this.SingupSelect.Controls.Add(this.label2);
			this.SingupSelect.Controls.Add(this.textBox2);
			this.SingupSelect.Controls.Add(this.button2);
			this.SingupSelect.Location = new Point(10, 80);
			this.SingupSelect.Name = "SingupSelect";
			this.SingupSelect.Size = new Size(360, 40);
			this.SingupSelect.Visible = false;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(5, 12);
			this.label2.Name = "label2";
			this.textBox2.Location = new Point(80, 8);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(180, 21);
			this.button2.Location = new Point(270, 7);
			this.button2.Name = "button2";
			this.button2.Size = new Size(75, 23);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.tb_ObtainPath);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.SingupSelect);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.label12.AutoSize = true;
			this.label12.Location = new Point(10, 30);
			this.label12.Name = "label12";
			this.tb_ObtainPath.Location = new Point(80, 26);
			this.tb_ObtainPath.Name = "tb_ObtainPath";
			this.tb_ObtainPath.Size = new Size(200, 21);
			this.button1.Location = new Point(290, 25);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Name = "panel1";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Name = "tabPage1";
			// 
			// groupBox_Operate
			// 
			this.groupBox_Operate.Controls.Add(this.label3);
			this.groupBox_Operate.Controls.Add(this.linkLabel1);
			this.groupBox_Operate.Controls.Add(this.label4);
			this.groupBox_Operate.Controls.Add(this.button4);
			this.groupBox_Operate.Dock = DockStyle.Fill;
			this.groupBox_Operate.Name = "groupBox_Operate";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(10, 30);
			this.label3.Name = "label3";
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new Point(80, 30);
			this.linkLabel1.Name = "linkLabel1";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(10, 60);
			this.label4.Name = "label4";
			this.button4.Location = new Point(290, 25);
			this.button4.Name = "button4";
			this.button4.Size = new Size(75, 23);
			this.button4.Text = "导入";
			this.button4.Click += new EventHandler(this.BtnSubmitClick);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupBox_Operate);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Name = "panel2";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.panel2);
			this.tabPage2.Name = "tabPage2";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			// 
			// button3
			// 
			this.button3.Location = new Point(300, 8);
			this.button3.Name = "button3";
			this.button3.Size = new Size(75, 23);
			this.button3.Text = "关闭";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.button3);
			this.panel3.Dock = DockStyle.Bottom;
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(400, 40);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.tabControl1);
			this.panel4.Dock = DockStyle.Fill;
			this.panel4.Name = "panel4";
			// 
			// FormExplorer
			// 
			this.ClientSize = new Size(400, 240);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Name = "FormExplorer";
			this.Text = "FormExplorer";
			this.SingupSelect.ResumeLayout(false);
			this.SingupSelect.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox_Operate.ResumeLayout(false);
			this.groupBox_Operate.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
