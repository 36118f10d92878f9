/*
 * Lists phone records from AppFeeDetail under Chinese column aliases, filtered by organization and
 * by opening date. The constructor fills the organization combo, inserting a "全部" row with id 0 at
 * the top, and then binds every record. Changing the combo reloads with the organization filter
 * only; the query button adds the start month and an optional end date. Clicking the end box opens
 * a month calendar that writes the end date and reloads through the combo handler. Binding a new
 * table regenerates the columns, so after each rebind columns 7 and 8 are set read-only again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.BLL.Sys;
using Com.TELMEBEX.Tool.Common;

namespace Com.TELMEBEX.Forms.MySpace
{
	/// <summary>
	/// Description of FormTelStatic.
	/// </summary>
	public partial class FormTelStatic : Form
	{
		#region Variables
		private TextBox textBox3;
		private System.ComponentModel.IContainer components;
		private Label label1;
		private ComboBox comboBox1;
		private Panel panel_top;
		private TextBox textBox2;
		private TextBox textBox1;
		private Label label4;
		private Label label5;
		private Button button1;
		private Label label6;
		private GroupBox groupBox1;
		private DataGridView datatelstatic;
		private MonthCalendar monthCalendar1;
		#endregion
		
		#region Constructor
		public FormTelStatic()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// The month is not zero-padded, so the text may be shorter than yyyy-MM-dd;
			// Button1Click parses it with Convert.ToDateTime.
			this.textBox1.Text=DateTime.Now.Year.ToString()+"-"+DateTime.Now.Month.ToString()+"-1";
			this.textBox2.Text=DateTime.Now.ToString("yyyy-MM-dd");
            // Clicking the end box opens the calendar; pressing the mouse on the start box closes
            // it.
            this.textBox2.Click += new EventHandler(DtpTimeEnter);
            this.comboBox1.SelectedIndexChanged += new EventHandler(ComboBox1SelectedIndexChanged);
            this.textBox1.MouseDown += new MouseEventHandler(Panel_middleMouseDown);
            this.monthCalendar1.DateChanged += new DateRangeEventHandler(MonthCalendar1DateChanged);
            this.monthCalendar1.MouseLeave += new EventHandler(MonthCalendar1MouseLeave);
            this.button1.Click += new EventHandler(Button1Click);
            this.datatelstatic.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DatatelstaticRowPostPaint);
            #region Binding
            #region Tel Static
            // The combo must be bound before any handler reads comboBox1.SelectedValue.
            BindGroupList();
		    DataTable dt = DbHelperSQL.Query("select TelInformationId as 号机ID, CustomerName as 外显名, Fee as 话费,stateDT as 开通日期,UpdateDT as 最现日期, OrganizationName as 代理商, AgentRebate as 代理商返点, GroupName as 团名,IncomShare as 公司分成 from AppFeeDetail where 1=1 order by CustomerId desc");
		    this.datatelstatic.DataSource = dt;
			// By position in the select list, column 7 is the group name and column 8 the company
			// share.
			this.datatelstatic.Columns[8].ReadOnly = true;
			this.datatelstatic.Columns[7].ReadOnly = true;
			#endregion
			#endregion
		    LoadResources();
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Shows the calendar on top with the first day of the current month selected, then
		/// restores the default cursor.
		/// </summary>
		protected void DtpTimeEnter(object sender, EventArgs e)
		{	
			this.Cursor=Cursors.WaitCursor;
			this.datatelstatic.Visible=true;
			this.datatelstatic.BringToFront();
			monthCalendar1.SelectionStart=new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.monthCalendar1.Visible=true;
			this.monthCalendar1.BringToFront();
			this.Cursor=Cursors.Default;
		}
		
		/// <summary>
		/// The condition "fay in (0, GroupId)" holds for every row when the "全部" row (value 0) is
		/// selected. Otherwise it holds only where GroupId equals the selected OrganizationId: with
		/// 5 selected, only rows with GroupId 5 pass. Rows sort by CustomerId ascending here,
		/// descending in the constructor's load.
		/// </summary>
		void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
		{
			string fay = this.comboBox1.SelectedValue.ToString();
			DataTable dt = DbHelperSQL.Query("select TelInformationId as 号机ID, CustomerName as 外显名, Fee as 话费,stateDT as 开通日期,UpdateDT as 最现日期, OrganizationName as 代理商, AgentRebate as 代理商返点, GroupName as 团名,IncomShare as 公司分成 from AppFeeDetail where "+ToolLicense.ProcInjection(fay)+" in (0, GroupId) order by CustomerId");	
			this.datatelstatic.DataSource = dt;
			this.datatelstatic.Columns[8].ReadOnly = true;
			this.datatelstatic.Columns[7].ReadOnly = true;
		}
		
		protected void Panel_middleMouseDown(object sender, MouseEventArgs e)
		{
			this.monthCalendar1.Visible=false;
		}
		
		/// <summary>
		/// Stores the calendar's SelectionEnd only when no date is stored yet; an already stored
		/// date is kept. The calendar is then hidden.
		/// </summary>
		void MonthCalendar1DateChanged(object sender, DateRangeEventArgs e)
		{
			if(string.IsNullOrEmpty(GetSelectedDate())){
				SetSelectedDate(this.monthCalendar1.SelectionEnd);
			}else{
				SetSelectedDate(GetSelectedDate());
			}
			this.monthCalendar1.Visible=false;
		}
		
		/// <summary>
		/// Inside the calendar's bounds the date is only copied into the end box; outside, it is
		/// also stored. The reload at the end goes through the combo handler, whose query filters
		/// by organization only, not by the dates.
		/// </summary>
		void MonthCalendar1MouseLeave(object sender, EventArgs e)
		{
			if (this.monthCalendar1.Bounds.Contains(PointToClient(MousePosition)))
            {
                if(string.IsNullOrEmpty(GetSelectedDate())){
					this.textBox2.Text = this.monthCalendar1.SelectionEnd.ToString("yyyy-MM-dd"); 
				}else{
					this.textBox2.Text= GetSelectedDate();
				}
            } 
            else 
            {
				if(string.IsNullOrEmpty(GetSelectedDate())){
					SetSelectedDate(this.monthCalendar1.SelectionEnd);
					this.textBox2.Text = this.monthCalendar1.SelectionEnd.ToString("yyyy-MM-dd"); 
				}else{
					SetSelectedDate(GetSelectedDate());
					this.textBox2.Text= GetSelectedDate();
				}
				
            }

            this.monthCalendar1.Visible = false;
		    ComboBox1SelectedIndexChanged(null,null);
		}
		
		#region Rows Number
		/// <summary>
		/// Draws the 1-based row number inside the row header, inset 2 pixels from the left and 3
		/// from the top.
		/// </summary>
		void DatatelstaticRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Brush brush = Brushes.Black;
            String RowIndex = (e.RowIndex + 1).ToString();
            if (RowIndex == "0")
            {
                return;
            }
            int YSpace = 3;
            RectangleF rect = new RectangleF(e.RowBounds.Left + 2, e.RowBounds.Top + YSpace, this.datatelstatic.RowHeadersWidth - 4, e.RowBounds.Height - YSpace);
            e.Graphics.DrawString(RowIndex, e.InheritedRowStyle.Font, brush, rect);
		}
		#endregion
		
		/// <summary>
		/// Only the year and month of the start text are used, so any typed day becomes the first;
		/// unparsable text throws FormatException. An empty end box means no upper date bound.
		/// </summary>
		void Button1Click(object sender, EventArgs e)
		{
			DateTime start=Convert.ToDateTime(this.textBox1.Text);
			if(this.textBox2.Text=="")QueryFromMonth(start.Year.ToString(),start.Month.ToString());
			else QueryFromMonthToDate(start.Year.ToString(),start.Month.ToString(),this.textBox2.Text);
		}
		#endregion
		
		#region Functions
		//------------开户统计查询-----Start
		/// <summary>
		/// 加载代理商
		/// </summary>
		protected void BindGroupList()
		{
		   // Organizations are ordered by IsMvno descending. The "全部" row is inserted at index 0,
		   // so it is the default selection, and its id 0 satisfies the "in (0, GroupId)" rule for
		   // every row.
		   string sql = "select OrganizationId,OrganizationName from OrganizationInformation order by IsMvno desc";
			DataTable dtf = DbHelperSQL.Query(sql);
			DataRow dr=dtf.NewRow();
			dr["OrganizationId"]=0;
			dr["OrganizationName"]="全部";
			dtf.Rows.InsertAt(dr, 0);
			this.comboBox1.DisplayMember = "OrganizationName";
			this.comboBox1.ValueMember = "OrganizationId";
			this.comboBox1.DataSource = dtf;
		}
		
		/// <summary>
		/// Rewrites the start box as the first of the month in yyyy-MM-dd and the end box as today,
		/// then keeps rows opened on or after that first day.
		/// </summary>
		private void QueryFromMonth(string year, string month)
		{
			DateTime d=Convert.ToDateTime(year+"-"+month+"-1");
			this.textBox1.Text=d.ToString("yyyy-MM-dd");
			this.textBox2.Text=DateTime.Now.ToString("yyyy-MM-dd");
			string fay = this.comboBox1.SelectedValue.ToString();
			DataTable dt = DbHelperSQL.Query("select TelInformationId as 号机ID, CustomerName as 外显名, Fee as 话费,stateDT as 开通日期,UpdateDT as 最现日期, OrganizationName as 代理商, AgentRebate as 代理商返点, GroupName as 团名,IncomShare as 公司分成 from AppFeeDetail where "+ToolLicense.ProcInjection(fay)+" in (0, GroupId) and stateDT>='"+d.ToString("yyyy-MM-dd")+"' order by CustomerId");	
			this.datatelstatic.DataSource = dt;
			this.datatelstatic.Columns[8].ReadOnly = true;
			this.datatelstatic.Columns[7].ReadOnly = true;
		}
		
		/// <summary>
		/// Rewrites both boxes in yyyy-MM-dd form, then keeps rows whose stateDT lies between the
		/// first of the start month and the end date, both bounds inclusive.
		/// </summary>
		private void QueryFromMonthToDate(string year, string month, string endDate)
		{
			DateTime d=Convert.ToDateTime(year+"-"+month+"-1");
			this.textBox1.Text=d.ToString("yyyy-MM-dd");
			DateTime h=Convert.ToDateTime(endDate);
			this.textBox2.Text=h.ToString("yyyy-MM-dd");
			string fay = this.comboBox1.SelectedValue.ToString();
			DataTable dt = DbHelperSQL.Query("select TelInformationId as 号机ID, CustomerName as 外显名, Fee as 话费,stateDT as 开通日期,UpdateDT as 最现日期, OrganizationName as 代理商, AgentRebate as 代理商返点, GroupName as 团名,IncomShare as 公司分成 from AppFeeDetail where "+ToolLicense.ProcInjection(fay)+" in (0, GroupId) and stateDT>='"+d.ToString("yyyy-MM-dd")+"' and stateDT<='"+h.ToString("yyyy-MM-dd")+"' order by CustomerId");	
			this.datatelstatic.DataSource = dt;
			this.datatelstatic.Columns[8].ReadOnly = true;
			this.datatelstatic.Columns[7].ReadOnly = true;
		}
		//------------开户统计查询-----End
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
		/// The calendar is placed under the end box, which also sits at x 430. It starts hidden and
		/// is added first, so it lies above the grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_top = new Panel();
			this.label1 = new Label();
			this.comboBox1 = new ComboBox();
			this.label4 = new Label();
			this.textBox1 = new TextBox();
			this.label5 = new Label();
			this.textBox2 = new TextBox();
			this.label6 = new Label();
			this.textBox3 = new TextBox();
			this.button1 = new Button();
			this.groupBox1 = new GroupBox();
			this.datatelstatic = new DataGridView();
			this.monthCalendar1 = new MonthCalendar();
			this.panel_top.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_top
			// 
			this.panel_top.Controls.Add(this.label1);
			this.panel_top.Controls.Add(this.comboBox1);
			this.panel_top.Controls.Add(this.label4);
			this.panel_top.Controls.Add(this.textBox1);
			this.panel_top.Controls.Add(this.label5);
			this.panel_top.Controls.Add(this.textBox2);
			this.panel_top.Controls.Add(this.label6);
			this.panel_top.Controls.Add(this.textBox3);
			this.panel_top.Controls.Add(this.button1);
			this.panel_top.Dock = DockStyle.Top;
			this.panel_top.Name = "panel_top";
			this.panel_top.Size = new Size(900, 40);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 12);
			this.label1.Name = "label1";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new Point(60, 8);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(150, 20);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(220, 12);
			this.label4.Name = "label4";
			// 
			// textBox1
			// 
			this.textBox1.Location = new Point(270, 8);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(100, 21);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(380, 12);
			this.label5.Name = "label5";
			// 
			// textBox2
			// 
			this.textBox2.Location = new Point(430, 8);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(100, 21);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(540, 12);
			this.label6.Name = "label6";
			// 
			// textBox3
			// 
			this.textBox3.Location = new Point(590, 8);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new Size(100, 21);
			// 
			// button1
			// 
			this.button1.Location = new Point(700, 7);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.Text = "查询";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.datatelstatic);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			// 
			// datatelstatic
			// 
			this.datatelstatic.AllowUserToAddRows = false;
			this.datatelstatic.Dock = DockStyle.Fill;
			this.datatelstatic.Name = "datatelstatic";
			this.datatelstatic.RowTemplate.DefaultCellStyle.Font = Control.DefaultFont;
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Location = new Point(430, 40);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.Visible = false;
			// 
			// FormTelStatic
			// 
			this.ClientSize = new Size(900, 600);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel_top);
			this.Name = "FormTelStatic";
			this.Text = "FormTelStatic";
			this.panel_top.ResumeLayout(false);
			this.panel_top.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
