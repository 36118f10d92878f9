/*
 * Describes one configurable column using only string properties, covering its name and value,
 * enable flags, mapping fields, order and input-control settings. There is no validation or
 * defaulting, so any property left unset stays null.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
	public class ColumnEntity
	{
		public string Postcredits
		{
			get;
			set;
		}
		public string Replycredits
		{
			get;
			set;
		}
		public string Posts
		{
			get;
			set;
		}
		public string Threads
		{
			get;
			set;
		}
		public string Viewperm
		{
			get;
			set;
		}
		public string Postperm
		{
			get;
			set;
		}
		public string Status
		{
			get;
			set;
		}
		public string Stylename
		{
			get;
			set;
		}
		public string Styleid
		{
			get;
			set;
		}
		public string Tid
		{
			get;
			set;
		}
		public string ColumnName
		{
			get;
			set;
		}
		public string ColumnValue
		{
			get;
			set;
		}
		/// <summary>
		/// SearchEnable, RemoveEnable and InputEnable are strings rather than bools, so the values
		/// that mean on and off are decided by the code that fills and reads them.
		/// </summary>
		public string SearchEnable
		{
			get;
			set;
		}
		public string RemoveEnable
		{
			get;
			set;
		}
		public string Memberid
		{
			get;
			set;
		}
		public string InputEnable
		{
			get;
			set;
		}
		public string Mapfield
		{
			get;
			set;
		}
		public string Datatable
		{
			get;
			set;
		}
		/// <summary>
		/// OrderNum is held as text, so if it is compared as a string an order of 10 sorts before
		/// 2.
		/// </summary>
		public string OrderNum
		{
			get;
			set;
		}
		/// <summary>
		/// 字段名（录入控件的名称）。
		/// </summary>
		public string ColumnComName
		{
			get;
			set;
		}
		/// <summary>
		/// 首字符 "0" 成对排列、"1" 单独一行；其后为下拉选项，以逗号分隔，没有则为文本框。
		/// </summary>
		public string ColumnComValue
		{
			get;
			set;
		}
	}
}
