/*
 * Loads one Customer row by Id into six text boxes and writes all six back with an update on 保存.
 * The columns and captions arrays are parallel and also set the order of the select list, so box i
 * shows result column i. InitializeComponent must run before the boxes are filled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.Sys
{
	/// <summary>
	/// 客户资料: one row of the Customer table; 保存 writes it back.
	/// </summary>
	public class FormEditCustomer : Form
	{
		private static readonly string[] columns = { "UnitName", "Contact", "Mobile", "Address", "Category", "Birthday" };
		private static readonly string[] captions = { "单位名称", "联系人", "手机", "地址", "客户类别", "生日" };
		private readonly string id;
		private TextBox[] boxes = new TextBox[columns.Length];
		private Button btnSave;

		public FormEditCustomer(string id)
		{
			this.id = id;
			InitializeComponent();
			// Birthday comes back already formatted as yyyy-MM-dd text; if no row matches, every
			// box stays empty.
			DataTable dt = new DataOperator().ExecuteDataTable("select UnitName, Contact, Mobile, Address, Category, date_format(Birthday, '%Y-%m-%d') as Birthday from Customer where Id = @p0", id);
			for (int i = 0; dt.Rows.Count > 0 && i < columns.Length; i++)
				this.boxes[i].Text = dt.Rows[0][i].ToString();
		}

		private void InitializeComponent()
		{
			for (int i = 0; i < columns.Length; i++)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Location = new Point(12, 15 + i * 30);
				label.Text = captions[i];
				this.boxes[i] = new TextBox();
				this.boxes[i].Location = new Point(80, 12 + i * 30);
				this.boxes[i].Size = new Size(260, 21);
				this.boxes[i].Name = "txt" + columns[i];
				this.Controls.Add(label);
				this.Controls.Add(this.boxes[i]);
			}
			this.btnSave = new Button();
			this.btnSave.Location = new Point(265, 15 + columns.Length * 30);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new EventHandler(this.BtnSaveClick);
			this.Controls.Add(this.btnSave);
			this.ClientSize = new Size(360, 50 + columns.Length * 30);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "客户资料";
		}

		private void BtnSaveClick(object sender, EventArgs e)
		{
			// An empty birthday is sent as null rather than as an empty string.
			string birthday = this.boxes[5].Text.Trim();
			new DataOperator().ExecuteNonQuery("update Customer set UnitName = @p0, Contact = @p1, Mobile = @p2, Address = @p3, Category = @p4, Birthday = @p5 where Id = @p6",
				this.boxes[0].Text, this.boxes[1].Text, this.boxes[2].Text, this.boxes[3].Text, this.boxes[4].Text, birthday == "" ? null : birthday, this.id);
			this.DialogResult = DialogResult.OK;
		}
	}
}
