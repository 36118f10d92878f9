/*
 * Adds one field to a host panel as a label plus an input: a combo box when the field has a choice
 * list, otherwise a text box named after the field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.AppCode.CommFrom
{
	/// <summary>
	/// 一个字段的标签和录入控件：有下拉选项时为下拉框，否则为文本框，控件名即字段名，每个字段占一行。
	/// </summary>
	public class ColumnControl
	{
		/// <summary>
		/// 下拉框；字段不是下拉时为 null。
		/// </summary>
		public ComboBox Combox;

		public ColumnControl(ColumnEntity entity, Panel host, Size hostSize, Control tagControl)
		{
			// Without tagControl, rows follow the fields already placed, which take two controls
			// each, so 4 controls give top 10 + 2 * 33 = 76.
			int top = (tagControl != null) ? tagControl.Top : 10 + host.Controls.Count / 2 * 33;
			Label label = new Label();
			label.Text = entity.ColumnName;
			label.Location = new Point(10, top + 3);
			label.Size = new Size(90, 20);
			Control input;
			if (entity.ColumnComValue != null && entity.ColumnComValue.Length > 1)
			{
				this.Combox = new ComboBox();
				// The first character of the list is dropped before splitting, so ",A,B" gives A
				// and B.
				this.Combox.Items.AddRange(entity.ColumnComValue.Substring(1).Split(','));
				input = this.Combox;
			}
			else
			{
				input = new TextBox();
			}
			input.Name = entity.ColumnComName;
			input.Text = entity.ColumnValue;
			input.Location = new Point(105, top);
			input.Size = new Size(Math.Max(hostSize.Width - 130, 120), 21);
			host.Controls.Add(label);
			host.Controls.Add(input);
		}
	}
}
