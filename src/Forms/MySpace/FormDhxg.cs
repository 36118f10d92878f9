/*
 * Holds a list grid, a name box and a group of fields whose cmbDDN combo is filled on load from
 * DDNEntity.GetDDNList with RLBK=1, with the group hidden when the list is empty. The new, delete,
 * update and set-value paths clear or fill inputs and then call LoadList to refresh the grid. Row
 * headers are painted with 1-based row numbers.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Business.SysParam;
using Com.TELMEBEX.Business;
#endregion

namespace Com.TELMEBEX.Forms.MySpace
{
	/// <summary>
	/// Description of FormDhxg.
	/// </summary>
	public partial class FormDhxg : Form
	{
		private System.Windows.Forms.TextBox txtName;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panelFields;
		private System.Windows.Forms.ComboBox cmbDDN;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dgvList;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.MonthCalendar monthCalendar1;

		public FormDhxg()
		{
			InitializeComponent();
		}

        private void New_Click(object sender, EventArgs e)
        {
            this.txtName.Text = "";
            this.LoadList();
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            // cmbType must hold at least one item, and index 0 is the reset choice.
            this.cmbType.SelectedIndex = 0;
            this.txtName.Text = "";
            this.LoadList();
        }
		
		protected void BindGroupList()
		{
			 List<DDNEntity>  ddnList=new DDNEntity().GetDDNList("RLBK=1");
			
   
            // Entries are counted by walking an enumerator; a count of zero hides groupBox1 and
            // leaves cmbDDN empty.
            IEnumerator iter = ddnList.GetEnumerator();
			
		   
            int i=0;
			while (iter.MoveNext())
			{
				i=i+1;
		    }
		    if(i==0){
		      this.groupBox1.Visible=false;
		      return;
		    }
		    this.cmbDDN.DisplayMember ="T_CAPTION";
			this.cmbDDN.ValueMember="F_DDNAME";
			// A plain placeholder string goes first, so index 0 means no choice; real entries
			// start at index 1 and show their T_CAPTION.
			this.cmbDDN.Items.Add(GeneralHelper.GetRM("\\操作提示::937", "\\请选择..."));
			
   
          	IEnumerator iter2 = ddnList.GetEnumerator();
			DDNEntity ddnentity = new DDNEntity();
            while (iter2.MoveNext())
			{
				ddnentity=(DDNEntity)iter2.Current;
		        this.cmbDDN.Items.Add(ddnentity);
		    }
		    this.cmbDDN.SelectedIndex=0;
		}
		protected void DtpTimeEnter(object sender, EventArgs e)
		{
			
		}
		private void MonthCalendarDateChanged(object sender, DateRangeEventArgs e)
		{
		}
		//更新操作
		private void UpdateItem(string key, string value)
		{
			this.LoadList();
		}

        private void SetControlValue(string caption, string controlName, string value)
		{
			try
			{
				// Find searches only the direct children of panelFields; with no match [0] throws,
				// and the catch swallows it so nothing changes.
				if(this.panelFields.Controls.Find(controlName,false)[0] is TextBox)this.panelFields.Controls.Find(controlName,false)[0].Text=value;
				// The else binds only to the DateTimePicker test, so a TextBox match also reloads
				// the list while a picker match does not; a value DateTime.Parse rejects throws
				// before txtName is touched.
				if(this.panelFields.Controls.Find(controlName,false)[0] is DateTimePicker)((DateTimePicker)this.panelFields.Controls.Find(controlName,false)[0]).Value=DateTime.Parse(value);
				else this.LoadList();
				// caption fills txtName only while it is empty.
				if(this.txtName.Text=="")this.txtName.Text=caption;
			}
			catch
			{
			}
		}
		//删除相关操作
		private void DeleteItem(string caption, string controlName, string value)
		{
            // This lookup is outside any try, so an unknown controlName throws to the caller; an
            // empty name skips it and reloads the whole list instead.
            if (controlName != "") this.panelFields.Controls.Find(controlName, false)[0].Text = value;
			//全删与单条删除
			if(controlName=="")LoadList();
			else{
				this.SetControlValue(caption,controlName,value);
			}

		}
		private void FormDhxgLoad(object sender, EventArgs e)
		{
			this.BindGroupList();
		}
		private void DgvListRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			try
			{
				SolidBrush brush = new SolidBrush(this.dgvList.RowHeadersDefaultCellStyle.ForeColor);
				// Row numbers are 1-based, e.g. RowIndex 0 draws 1, placed 10 px right of and 4 px
				// below the row's top-left corner in the row header style's font and colour.
				e.Graphics.DrawString((e.RowIndex+1).ToString(System.Globalization.CultureInfo.CurrentUICulture), this.dgvList.RowHeadersDefaultCellStyle.Font, brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
				brush.Dispose();
			}
			catch
			{
			}
		}
		private void BtnCloseClick(object sender, EventArgs e)
		{
			// Close runs first, then Dispose releases the form at once.
			base.Close();
			base.Dispose();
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
	}
}
