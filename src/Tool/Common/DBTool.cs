using System.Data;

namespace Com.TELMEBEX.Tool.Common
{
	/// <summary>
	/// Builds the grid table of a query.
	/// </summary>
	public class DBTool
	{
		private DataTable tempTable = new DataTable();

		/// <summary>
		/// The rows of the last query built.
		/// </summary>
		public DataTable TempTable
		{
			get { return tempTable; }
		}

		/// <summary>
		/// Keeps the rows as TempTable and returns an empty table with their columns.
		/// </summary>
		public DataTable BuildAccessDataTable(DataTable rows)
		{
			this.tempTable = rows;
			return rows.Clone();
		}
	}
}
