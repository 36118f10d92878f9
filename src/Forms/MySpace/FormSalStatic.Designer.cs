using System;

namespace Com.TELMEBEX.Forms.MySpace
{
	partial class FormSalStatic
	{
		/// <summary>
		/// The day chosen in the calendar, as yyyy-MM-dd.
		/// </summary>
		private string GetSelectedDate()
		{
			return this.monthCalendar1.SelectionStart.ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// Chooses the day in the calendar (a day already chosen is left as it is).
		/// </summary>
		private void SetSelectedDate(DateTime date)
		{
			if (this.monthCalendar1.SelectionStart.Date != date.Date)
				this.monthCalendar1.SetDate(date);
		}

		private void SetSelectedDate(string date)
		{
			SetSelectedDate(Convert.ToDateTime(date));
		}

		/// <summary>
		/// The captions of the window and its toolbar.
		/// </summary>
		private void LoadResources()
		{
			this.Text = "提成统计";
			this.tsLblCustomer.Text = "客户";
			this.tsLblStart.Text = "起始号";
			this.tsLblName.Text = "客户名称";
			this.tsLblEnd.Text = "截止日期";
			this.tsLblSelected.Text = "号码";
			this.tsLblSalary.Text = "提成";
			this.tsLblSearch.Text = "查询";
			this.tsLblRange.Text = "开始日期";
			this.tsLblEmp.Text = "员工";
			this.tsBtnExport.Text = "导出";
			this.tsBtnEdit.Text = "修改";
			this.tsBtnAdd.Text = "新增";
		}
	}
}
