/*
 * Event handlers that store the last clicked or focused control; a sender that is not a Control
 * sets it to null.
 */
using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.AppCode.CommFrom
{
	/// <summary>
	/// 窗体的公共设置：记住最近点击或获得焦点的控件。
	/// </summary>
	public class CommonSet
	{
		public Control CurrentControl;

		public void CommonClick(object sender, EventArgs e)
		{
			this.CurrentControl = sender as Control;
		}

		public void CommonGotFocus(object sender, EventArgs e)
		{
			this.CurrentControl = sender as Control;
		}
	}
}
