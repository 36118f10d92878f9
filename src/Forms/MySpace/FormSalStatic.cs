/*
 * Lists fee and reward rows for one chosen employee and setup type between a start and an end
 * date. A drop-down month calendar sets the start date, and toolbar buttons add, edit and export
 * rows. The constructor binds the employee and setup-type combo boxes before its first ShowList
 * call, because ShowList reads both SelectedValue properties. ShowList fetches rows through
 * clsSalSta and DBTool, copies them into the table it binds, sets the column layout by position
 * and loads header texts through LoadColumnHeaders. The calendar handlers write the chosen date
 * into tsTxtStartDate and reload the grid. After the Add or Edit dialog closes, updatecf is called
 * on each open UCMySpace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.BLL.Sys;
using Com.TELMEBEX.Tool.Common;
using Com.TELMEBEX.Constant;

namespace Com.TELMEBEX.Forms.MySpace
{
	/// <summary>
	/// Description of FormSalStatic.
	/// </summary>
	public partial class FormSalStatic : Form
	{
		#region Variables
		private DataTable dt;
		private System.ComponentModel.IContainer components;
	    private ToolStrip ToolStrip1;
        private ToolStripLabel tsLblCustomer;
        private ToolStripTextBox tsTxtCustomer;
        private ToolStripLabel tsLblStart;
        private ToolStripTextBox tsTxtStart;
        private ToolStripLabel tsLblName;
        private ToolStripTextBox tsTxtName;
        private ToolStripLabel tsLblEnd;
        private ToolStripTextBox tsTxtEndDate;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripLabel tsLblSelected;
        private ToolStripTextBox tsTxtSelected;
        private ToolStripSeparator ToolStripSeparator2;
        private ToolStripLabel tsLblSalary;
        private ToolStripTextBox tsTxtSalary;
        private ToolStripLabel tsLblSearch;
        private ToolStripComboBox tsCmbSetupType;
        private ToolStripLabel tsLblRange;
        private ToolStripTextBox tsTxtStartDate;
        private ToolStripLabel tsLblEmp;
        private ToolStripComboBox tsCmbEmp;
        private ToolStripButton tsBtnExport;
        private Panel SingupSelect;
        private Label label2;
        private Label label1;
        private DataGridView datasalstatic;
        private ToolStripButton tsBtnEdit;
        private ToolStripButton tsBtnAdd;
        private MonthCalendar monthCalendar1;
		#endregion
		
		#region Constructor
		public FormSalStatic()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Keeps the first eight characters of the yyyy-MM-dd HH:mm text (the year, the month
			// and both dashes) and appends 01, so the start box opens on the first day of the
			// current month with no time part.
			this.tsTxtStartDate.Text= DateTime.Now.ToString("yyyy-MM-dd HH:mm").Substring(0,8)+"01";
			// The end box keeps hours and minutes, so the range passed to GetUsedFeeCheck runs up
			// to the current minute.
			this.tsTxtEndDate.Text= DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			
            // Clicking the search label and changing the setup type both rebuild the grid through
            // ShowList.
            this.tsLblSearch.Click += new EventHandler(TsLblSearchClick);
            this.tsCmbSetupType.SelectedIndexChanged += new EventHandler(TsLblSearchClick);
            this.tsBtnExport.Click += new EventHandler(TsBtnExportClick);
            this.tsTxtStartDate.MouseDown += new MouseEventHandler(TsTxtStartDateMouseDown);
            this.monthCalendar1.DateChanged += new DateRangeEventHandler(MonthCalendar1DateChanged);
            this.monthCalendar1.MouseLeave += new EventHandler(MonthCalendar1MouseLeave);
            this.datasalstatic.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DgvRowPostPaint);
            this.tsBtnEdit.Click += new EventHandler(TsBtnEditClick);
            this.tsBtnAdd.Click += new EventHandler(TsBtnAddClick);
            #region Sal Static
		    // The first row of GetEmpid supplies the current employee id in its Column1; an empty
		    // result throws here, before the form is shown.
		    clsSalSta Sal = new clsSalSta();
		    DataTable dt = Sal.GetEmpid();
			string empid = dt.Rows[0]["Column1"].ToString();
		    DataTable dts = Sal.GetManager(empid);
			// When the rank in GetManager's first row is one of the two listed codes, the employee
			// combo is bound to the GetEmpid rows; any other rank binds every employee from
			// GetEmpAll.
			if(dts.Rows[0]["rank"].ToString() == "48007" || dts.Rows[0]["rank"].ToString() == "48008")
			{
				BuildEmpCmb(this.tsCmbEmp,dt);				
			}
			else
			{				
			    DataTable dtemp = Sal.GetEmpAll();
			    BuildEmpCmb(this.tsCmbEmp,dtemp);
			}
			// The same binder serves the setup-type combo: SetupIdTypeId, the first column,
			// becomes the value and SetupIdTypeDescrption, the last column, the displayed text.
			BuildEmpCmb(this.tsCmbSetupType,DbHelperSQL.Query("select SetupIdTypeId,SetupIdTypeDescrption from SetupIdType"));
			
		    // Must run after both combos are bound; with no selection, SelectedValue is null and
		    // ShowList fails on ToString.
		    ShowList("");
		    #endregion
		    LoadResources();
			this.monthCalendar1.Visible=false;
			// Runs the date-changed handler once by hand to store an initial selected date and
			// hide SingupSelect; the handler reads neither argument, so passing null has no effect
			// on it.
			this.MonthCalendar1DateChanged(null,null);
		}
		#endregion
		
		#region Events
		void TsLblSearchClick(object sender, EventArgs e)
		{
			ShowList("");
		}
		/// <summary>
		/// Runs after each row is painted: it carries a coloured second cell's back colour into the
		/// first cell, then draws the 1-based row number in the row header.
		/// </summary>
		protected void DgvRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			int index = e.RowIndex;
			// An unset cell style has BackColor Color.Empty, which is not White, so the copy also
			// runs for rows whose second cell was never coloured.
			if (this.datasalstatic.Rows[index].Cells[1].Style.BackColor != Color.White)
            {
					this.datasalstatic.Rows[index].Cells[0].Style.BackColor = this.datasalstatic.Rows[index].Cells[1].Style.BackColor;
           
            }
			#region 行号
			Brush brush = Brushes.Black;
            String RowIndex = (e.RowIndex + 1).ToString();
            if (RowIndex == "0")
            {
                return;
            }
            // The number is drawn in a box inset 2 pixels from the left and 3 from the top and 4
            // pixels narrower than the row header; row index 0 is shown as 1.
            int YSpace = 3;
            RectangleF rect = new RectangleF(e.RowBounds.Left + 2, e.RowBounds.Top + YSpace, this.datasalstatic.RowHeadersWidth - 4, e.RowBounds.Height - YSpace);
            e.Graphics.DrawString(RowIndex, e.InheritedRowStyle.Font, brush, rect);
            #endregion
		}
		void TsBtnEditClick(object sender, EventArgs e)
		{
			this.monthCalendar1.Visible=false;
		    FormSalStaticEdit form = null;
			// The grid uses full-row selection, so a selection always means whole rows; with none,
			// the user is told and no dialog opens.
			if (this.datasalstatic.SelectedRows.Count == 0)
			{
				MessageBox.Show("No Selected SalStatic!", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (this.datasalstatic.SelectedRows.Count >= 1)
			{
				// The edit dialog receives this form; it is shown modally and disposed here,
				// because a form shown with ShowDialog is not disposed when it closes.
				form = new FormSalStaticEdit(this);
				form.ShowDialog();
				form.Dispose();
				// Searches every open form's control tree for controls named UCMySpace and calls
				// updatecf on each; a control with that name but another type would fail the cast.
				foreach (Form open in Application.OpenForms) foreach (Control space in open.Controls.Find("UCMySpace", true)) ((UCMySpace)space).updatecf();
			}
		}
		void TsBtnAddClick(object sender, EventArgs e)
		{
			this.monthCalendar1.Visible=false;
		    FormSalStaticEdit form = null;
			bool flag = true;
			// The license check runs only when the DotCom app setting equals the listed value; for
			// any other setting flag stays true and the dialog opens.
			if (ConfigurationSettings.AppSettings["DotCom"] == "YOUR_DOTCOM_VALUE")
			{
				flag = ToolLicense.CheckLicense();
			}
			if (!flag)
			{
				MessageBox.Show(PromptMessage.CommMsg("Msg46"));
			}
			else
			{
				// Adding uses the two-argument constructor with a null second argument, where Edit
				// uses the one-argument constructor.
				form = new FormSalStaticEdit(this, null);
				form.ShowDialog();
				form.Dispose();
				foreach (Form open in Application.OpenForms) foreach (Control space in open.Controls.Find("UCMySpace", true)) ((UCMySpace)space).updatecf();
			}
		}

		/// <summary>
		/// Export passes the same license gate as Add, then hands the grid as currently bound to
		/// DataGridViewExporter.ExportToExcel.
		/// </summary>
		void TsBtnExportClick(object sender, EventArgs e)
		{
			this.monthCalendar1.Visible=false;
		    DataGridViewExporter exporter = new DataGridViewExporter();
			bool flag = true;
			if (ConfigurationSettings.AppSettings["DotCom"] == "YOUR_DOTCOM_VALUE")
			{
				flag = ToolLicense.CheckLicense();
			}
			if (!flag)
			{
				MessageBox.Show(PromptMessage.CommMsg("Msg46"));
			}
			else
			{
				exporter.ExportToExcel(this.datasalstatic, this);
			}
		}

		/// <summary>
		/// If no date is stored yet, the calendar's SelectionEnd is stored; otherwise the stored
		/// date is written back unchanged, so an existing date wins over the calendar's.
		/// </summary>
		void MonthCalendar1DateChanged(object sender, DateRangeEventArgs e)
		{
			if(string.IsNullOrEmpty(GetSelectedDate())){
				SetSelectedDate(this.monthCalendar1.SelectionEnd);
			}else{
				SetSelectedDate(GetSelectedDate());
			}
			this.SingupSelect.Visible=false;
		}
		/// <summary>
		/// Sizes and places SingupSelect under the start box but keeps it hidden, then shows the
		/// calendar above the grid with the first day of the current month selected.
		/// </summary>
		protected void TsTxtStartDateMouseDown(object sender, MouseEventArgs e)
		{
			this.SingupSelect.Visible=false;
			this.SingupSelect.Width=this.tsTxtStartDate.Width;
			this.SingupSelect.Left=this.tsTxtStartDate.Bounds.Left;
           this.monthCalendar1.Visible=true;
           this.monthCalendar1.BringToFront();

           this.monthCalendar1.SelectionStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
		}
		/// <summary>
		/// MouseLeave can fire while the pointer is still over the calendar's area. PointToClient
		/// turns the screen position into form coordinates, which match Bounds because the calendar
		/// sits directly on the form. Inside the bounds the date is only copied into the start box;
		/// outside, it is also stored. Either way the calendar is hidden and the grid reloaded.
		/// </summary>
		protected void MonthCalendar1MouseLeave(object sender, EventArgs e)
		{
			if (this.monthCalendar1.Bounds.Contains(PointToClient(MousePosition)))
            {
                if(string.IsNullOrEmpty(GetSelectedDate())){
					this.tsTxtStartDate.Text = this.monthCalendar1.SelectionEnd.ToString("yyyy-MM-dd"); 
				}else{
					this.tsTxtStartDate.Text= GetSelectedDate();
				}
            } 
		    else 
            {
				if(string.IsNullOrEmpty(GetSelectedDate())){
					SetSelectedDate(this.monthCalendar1.SelectionEnd);
					this.tsTxtStartDate.Text = this.monthCalendar1.SelectionEnd.ToString("yyyy-MM-dd"); 
				}else{
					SetSelectedDate(GetSelectedDate());
					this.tsTxtStartDate.Text= GetSelectedDate();
				}
				
            }

            this.monthCalendar1.Visible = false;
		    ShowList("");
		}
		#endregion
		
		#region Functions
		/// <summary>
		/// Uses the first column as the value and the last column as the display text; for a
		/// one-column table both are the same column. The members are set before DataSource so the
		/// first bind already uses them.
		/// </summary>
		private void BuildEmpCmb(ToolStripComboBox cmb, DataTable table)
		{
			cmb.ComboBox.ValueMember = table.Columns[0].ColumnName;
			cmb.ComboBox.DisplayMember = table.Columns[table.Columns.Count - 1].ColumnName;
			cmb.ComboBox.DataSource = table;
		}
		protected void ShowList(string cond)
		{
			// Removes rows from the last index down, so each RemoveAt index is still valid when it
			// runs.
			if(this.datasalstatic.Rows.Count!=0){
				for(int p=this.datasalstatic.Rows.Count;p>0;p--){
					this.datasalstatic.Rows.RemoveAt(p-1);
				}
			}
		    clsSalSta sal = new clsSalSta();
			// Both combo values are read as text and compared as text with the row fields below.
			string empid = this.tsCmbEmp.ComboBox.SelectedValue.ToString();
			string setuptype = this.tsCmbSetupType.ComboBox.SelectedValue.ToString();
			DBTool dbTool = new DBTool();
			// BuildAccessDataTable returns the table that gets bound and leaves the source rows in
			// dbTool.TempTable. GetUsedFeeCheck takes the employee, the start and end texts, the
			// name box and the selected box.
			DataTable dts = dbTool.BuildAccessDataTable(sal.GetUsedFeeCheck(empid,this.tsTxtStartDate.Text,this.tsTxtEndDate.Text,this.tsTxtName.Text,this.tsTxtSelected.Text));
			if(dbTool.TempTable.Rows.Count>0){
				foreach(DataRow dr in dbTool.TempTable.Rows){
					DataRow newrow = dts.NewRow();
					// Rows whose EmpId and SetupIdTypeId both match the combos keep their
					// RewardScore. Other rows get the same six fields but RewardScore stays unset.
					// For example, with employee 12 and setup type 3, a type-4 row for employee 12
					// is added without its score.
					if(dr["EmpId"].ToString() ==empid && dr["SetupIdTypeId"].ToString()==setuptype){
						newrow["SetupIdTypeId"] = dr["SetupIdTypeId"];
						newrow["TelInformationId"] = dr["TelInformationId"];
						newrow["ManageCustID"] = dr["ManageCustID"];
						newrow["CustomerId"] = dr["CustomerId"];
						newrow["UsedFee"] = dr["UsedFee"];
						newrow["SetupRewardId"] = dr["SetupRewardId"];
						newrow["RewardScore"] = dr["RewardScore"];
					}else{
						newrow["SetupIdTypeId"] = dr["SetupIdTypeId"];
						newrow["TelInformationId"] = dr["TelInformationId"];
						newrow["ManageCustID"] = dr["ManageCustID"];
						newrow["CustomerId"] = dr["CustomerId"];
						newrow["UsedFee"] = dr["UsedFee"];
						newrow["SetupRewardId"] = dr["SetupRewardId"];
					}
					// Every temp row is appended in both branches; only RewardScore differs
					// between them.
					dts.Rows.Add(newrow);
				}
				// Clearing DataSource first makes the grid drop and regenerate its columns from
				// the new table, so the positional settings below apply to fresh columns.
				this.datasalstatic.DataSource = null;
				this.datasalstatic.DataSource = dts;
			}else{
				// Either table bound here must have at least 18 columns, since the settings below
				// index up to column 17.
				this.datasalstatic.DataSource = null;
				this.datasalstatic.DataSource = dbTool.TempTable;
			}
			// Settings apply in order, so later ones win. Column 5 ends 280 wide, column 17 ends
			// 80 wide and column 3 ends visible. Columns 2, 4, 9, 10, 11 and 13 end hidden. Column
			// 0 is frozen at 33 pixels so it stays in view when scrolling sideways.
			this.datasalstatic.Columns[5].ReadOnly = true;
			this.datasalstatic.Columns[6].ReadOnly = true;
			this.datasalstatic.Columns[7].ReadOnly = true;
			this.datasalstatic.Columns[8].ReadOnly = true;
			this.datasalstatic.Columns[9].ReadOnly = true;
			this.datasalstatic.Columns[10].ReadOnly = true;
			this.datasalstatic.Columns[11].ReadOnly = true;
			this.datasalstatic.Columns[12].ReadOnly = true;
			this.datasalstatic.Columns[15].ReadOnly = true;
			this.datasalstatic.Columns[2].Visible = false;
			this.datasalstatic.Columns[3].Visible = false;
			this.datasalstatic.Columns[4].Visible = false;
			this.datasalstatic.Columns[13].Visible = false;
			this.datasalstatic.Columns[4].Width = 70;
			this.datasalstatic.Columns[5].Width = 202;
			this.datasalstatic.Columns[6].Width = 99;
			this.datasalstatic.Columns[7].Width = 124;
			this.datasalstatic.Columns[10].Width = 124;
			this.datasalstatic.Columns[12].Width = 60;
			this.datasalstatic.Columns[14].Width = 140;
			this.datasalstatic.Columns[16].Width = 100;
			this.datasalstatic.Columns[0].Frozen = true;
			this.datasalstatic.Columns[0].Width = 33;
			this.datasalstatic.Columns[9].Visible = false;
			this.datasalstatic.Columns[10].Visible = false;
			this.datasalstatic.Columns[11].Visible = false;
			this.datasalstatic.Columns[13].Visible = false;
			this.datasalstatic.Columns[15].Width = 88;
			this.datasalstatic.Columns[17].Width = 88;
			this.datasalstatic.Columns[5].Width = 280;
			this.datasalstatic.Columns[3].Visible = true;
			this.datasalstatic.Columns[17].Width = 80;
		    // Header texts are set after the layout; the returned table is not used here.
		    this.LoadColumnHeaders();
			
			// Rows that already carry a SetupRewardId get their setup-type description cell
			// locked, so only rows without a reward id can edit it.
			for(int n=0;n<this.datasalstatic.Rows.Count;n++){
				if(!string.IsNullOrEmpty(this.datasalstatic.Rows[n].Cells["SetupRewardId"].Value.ToString()))
					this.datasalstatic.Rows[n].Cells["SetupIdTypeDescrption"].ReadOnly = true;
			}
		}
		/// <summary>
		/// Reads five encoded header texts from the first row of GetCostSalstatic and decodes them
		/// onto columns 7, 9, 12, 14 and 6, in that order; an empty result leaves the generated
		/// headers.
		/// </summary>
		private DataTable LoadColumnHeaders()
		{
		    clsSalSta sal = new clsSalSta();
		    DataTable table = sal.GetCostSalstatic();
			if (table.Rows.Count > 0)
			{
				this.datasalstatic.Columns[7].HeaderText = Convert.ToString(ToolLicense.DecodeString(table.Rows[0][0].ToString()));
				this.datasalstatic.Columns[9].HeaderText = Convert.ToString(ToolLicense.DecodeString(table.Rows[0][1].ToString()));
				this.datasalstatic.Columns[12].HeaderText = Convert.ToString(ToolLicense.DecodeString(table.Rows[0][2].ToString()));
				this.datasalstatic.Columns[14].HeaderText = Convert.ToString(ToolLicense.DecodeString(table.Rows[0][3].ToString()));
				this.datasalstatic.Columns[6].HeaderText = Convert.ToString(ToolLicense.DecodeString(table.Rows[0][4].ToString()));
			}
			return table;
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
		
		#region ComponentsDesign
		/// <summary>
		/// monthCalendar1 and SingupSelect are added before the grid, so they sit above it in
		/// z-order; tsTxtStartDate is read-only, so the start date only changes through the
		/// calendar.
		/// </summary>
		private void InitializeComponent()
		{
			this.ToolStrip1 = new ToolStrip();
			this.tsLblCustomer = new ToolStripLabel();
			this.tsTxtCustomer = new ToolStripTextBox();
			this.tsLblStart = new ToolStripLabel();
			this.tsTxtStart = new ToolStripTextBox();
			this.tsLblName = new ToolStripLabel();
			this.tsTxtName = new ToolStripTextBox();
			this.tsLblEnd = new ToolStripLabel();
			this.tsTxtEndDate = new ToolStripTextBox();
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.tsLblSelected = new ToolStripLabel();
			this.tsTxtSelected = new ToolStripTextBox();
			this.ToolStripSeparator2 = new ToolStripSeparator();
			this.tsLblSalary = new ToolStripLabel();
			this.tsTxtSalary = new ToolStripTextBox();
			this.tsLblSearch = new ToolStripLabel();
			this.tsCmbSetupType = new ToolStripComboBox();
			this.tsLblRange = new ToolStripLabel();
			this.tsTxtStartDate = new ToolStripTextBox();
			this.tsLblEmp = new ToolStripLabel();
			this.tsCmbEmp = new ToolStripComboBox();
			this.tsBtnExport = new ToolStripButton();
			this.tsBtnEdit = new ToolStripButton();
			this.tsBtnAdd = new ToolStripButton();
			this.SingupSelect = new Panel();
			this.label2 = new Label();
			this.label1 = new Label();
			this.datasalstatic = new DataGridView();
			this.monthCalendar1 = new MonthCalendar();
			this.ToolStrip1.SuspendLayout();
			this.SingupSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolStrip1
			// 
			this.ToolStrip1.Items.AddRange(new ToolStripItem[] {
				this.tsLblCustomer,
				this.tsTxtCustomer,
				this.tsLblStart,
				this.tsTxtStart,
				this.tsLblName,
				this.tsTxtName,
				this.tsLblEnd,
				this.tsTxtEndDate,
				this.ToolStripSeparator1,
				this.tsLblSelected,
				this.tsTxtSelected,
				this.ToolStripSeparator2,
				this.tsLblSalary,
				this.tsTxtSalary,
				this.tsLblSearch,
				this.tsCmbSetupType,
				this.tsLblRange,
				this.tsTxtStartDate,
				this.tsLblEmp,
				this.tsCmbEmp,
				this.tsBtnExport,
				this.tsBtnEdit,
				this.tsBtnAdd});
			this.ToolStrip1.Location = new Point(0, 0);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new Size(1000, 25);
			// 
			// tsCmbSetupType
			// 
			this.tsCmbSetupType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.tsCmbSetupType.Name = "tsCmbSetupType";
			// 
			// tsCmbEmp
			// 
			this.tsCmbEmp.DropDownStyle = ComboBoxStyle.DropDownList;
			this.tsCmbEmp.Name = "tsCmbEmp";
			// 
			// tsTxtStartDate
			// 
			this.tsTxtStartDate.Name = "tsTxtStartDate";
			this.tsTxtStartDate.ReadOnly = true;
			// 
			// tsTxtEndDate
			// 
			this.tsTxtEndDate.Name = "tsTxtEndDate";
			// 
			// tsBtnEdit
			// 
			this.tsBtnEdit.Name = "tsBtnEdit";
			this.tsBtnEdit.Text = "Edit";
			// 
			// tsBtnAdd
			// 
			this.tsBtnAdd.Name = "tsBtnAdd";
			this.tsBtnAdd.Text = "Add";
			// 
			// tsBtnExport
			// 
			this.tsBtnExport.Name = "tsBtnExport";
			// 
			// SingupSelect
			// 
			this.SingupSelect.Controls.Add(this.label2);
			this.SingupSelect.Controls.Add(this.label1);
			this.SingupSelect.Location = new Point(0, 25);
			this.SingupSelect.Name = "SingupSelect";
			this.SingupSelect.Size = new Size(200, 60);
			this.SingupSelect.Visible = false;
			// 
			// label1
			// 
			this.label1.Location = new Point(5, 5);
			this.label1.Name = "label1";
			this.label1.Size = new Size(190, 20);
			// 
			// label2
			// 
			this.label2.Location = new Point(5, 30);
			this.label2.Name = "label2";
			this.label2.Size = new Size(190, 20);
			// 
			// datasalstatic
			// 
			this.datasalstatic.AllowUserToAddRows = false;
			this.datasalstatic.Dock = DockStyle.Fill;
			this.datasalstatic.Name = "datasalstatic";
			this.datasalstatic.RowTemplate.DefaultCellStyle.Font = Control.DefaultFont;
			this.datasalstatic.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Location = new Point(0, 25);
			this.monthCalendar1.Name = "monthCalendar1";
			// 
			// FormSalStatic
			// 
			this.ClientSize = new Size(1000, 600);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.SingupSelect);
			this.Controls.Add(this.datasalstatic);
			this.Controls.Add(this.ToolStrip1);
			this.Name = "FormSalStatic";
			this.Text = "FormSalStatic";
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			this.SingupSelect.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
