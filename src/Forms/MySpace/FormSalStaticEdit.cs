/*
 * Edits one EmpUsedFee commission record in a dialog of eight text boxes, or adds one when no grid
 * row is given. The row constructor reads the record into the boxes by the row's TelInformationId.
 * Saving turns each box's trimmed text into parameters @p0 to @p7 and then updates the record and
 * copies the values back into the grid row. With a null row it inserts a new record instead.
 * columns, captions, the boxes and both SQL column lists share one order, so they must change
 * together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.MySpace
{
	/// <summary>
	/// 提成修改: one commission line of the statistics grid; 保存 writes it to the database and, when
	/// editing, back into the grid row. Without a row it adds a line.
	/// </summary>
	public class FormSalStaticEdit : Form
	{
		private static readonly string[] columns = { "TelInformationId", "EmpId", "CustomerId", "SetupIdTypeId", "UsedFee", "RewardScore", "SetupDate", "Remark" };
		private static readonly string[] captions = { "号码", "员工", "客户编号", "安装类型", "消费金额", "奖励积分", "安装日期", "备注" };
		private readonly DataGridViewRow row;
		private TextBox[] boxes = new TextBox[columns.Length];
		private Button btnSave;

		/// <summary>
		/// Edits the row selected in the statistics grid.
		/// </summary>
		public FormSalStaticEdit(FormSalStatic owner) : this(owner, ((DataGridView)owner.Controls["datasalstatic"]).SelectedRows[0])
		{
		}

		public FormSalStaticEdit(FormSalStatic owner, DataGridViewRow row)
		{
			this.row = row;
			InitializeComponent();
			if (row == null)
				return;
			// SetupDate comes back from SQL as yyyy-MM-dd text, so its box shows no time part.
			DataTable dt = new DataOperator().ExecuteDataTable("select TelInformationId, EmpId, CustomerId, SetupIdTypeId, UsedFee, RewardScore, date_format(SetupDate, '%Y-%m-%d'), Remark from EmpUsedFee where TelInformationId = @p0", row.Cells["TelInformationId"].Value);
			// With no matching record the loop never runs and every box stays empty.
			for (int i = 0; dt.Rows.Count > 0 && i < columns.Length; i++)
				this.boxes[i].Text = dt.Rows[0][i].ToString();
			// The key box is locked when editing because the update uses it only in its where
			// clause.
			this.boxes[0].ReadOnly = true;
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
				this.boxes[i].Size = new Size(200, 21);
				this.Controls.Add(label);
				this.Controls.Add(this.boxes[i]);
			}
			this.btnSave = new Button();
			this.btnSave.Location = new Point(205, 15 + columns.Length * 30);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new EventHandler(this.BtnSaveClick);
			this.Controls.Add(this.btnSave);
			this.ClientSize = new Size(300, 50 + columns.Length * 30);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "提成修改";
		}

		private void BtnSaveClick(object sender, EventArgs e)
		{
			object[] values = new object[columns.Length];
			for (int i = 0; i < columns.Length; i++)
				values[i] = this.boxes[i].Text.Trim() == "" ? null : this.boxes[i].Text.Trim();
			if (this.row == null)
			{
				new DataOperator().ExecuteNonQuery("insert into EmpUsedFee (TelInformationId, EmpId, CustomerId, SetupIdTypeId, UsedFee, RewardScore, SetupDate, Remark) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", values);
			}
			else
			{
				new DataOperator().ExecuteNonQuery("update EmpUsedFee set EmpId = @p1, CustomerId = @p2, SetupIdTypeId = @p3, UsedFee = @p4, RewardScore = @p5, SetupDate = @p6, Remark = @p7 where TelInformationId = @p0", values);
				// Starts at 1 because the key cell does not change; a blank box writes
				// DBNull.Value into its cell.
				for (int i = 1; i < columns.Length; i++)
					this.row.Cells[columns[i]].Value = values[i] ?? DBNull.Value;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
