using System;

namespace Com.TELMEBEX.Forms.MySpace
{
	partial class FormTelStatic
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
		/// The captions of the window.
		/// </summary>
		private void LoadResources()
		{
			this.Text = "开户统计";
			this.label1.Text = "代理商";
			this.label4.Text = "开始日期";
			this.label5.Text = "结束日期";
			this.label6.Text = "备注";
			this.groupBox1.Text = "开户明细";
		}
	}
}
