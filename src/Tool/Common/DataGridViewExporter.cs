using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Com.TELMEBEX.Tool.Common
{
	/// <summary>
	/// Writes a grid to an Excel file.
	/// </summary>
	public class DataGridViewExporter
	{
		/// <summary>
		/// Asks for a file name, then writes the visible columns' headers and cells to it (.xls).
		/// </summary>
		public void ExportToExcel(DataGridView grid, Form owner)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Excel (*.xls)|*.xls";
			if (dialog.ShowDialog(owner) != DialogResult.OK)
				return;
			HSSFWorkbook book = new HSSFWorkbook();
			ISheet sheet = book.CreateSheet("Sheet1");
			IRow header = sheet.CreateRow(0);
			int c = 0;
			foreach (DataGridViewColumn column in grid.Columns)
				if (column.Visible)
					header.CreateCell(c++).SetCellValue(column.HeaderText);
			foreach (DataGridViewRow row in grid.Rows)
			{
				IRow line = sheet.CreateRow(row.Index + 1);
				c = 0;
				foreach (DataGridViewColumn column in grid.Columns)
					if (column.Visible)
						line.CreateCell(c++).SetCellValue(System.Convert.ToString(row.Cells[column.Index].Value));
			}
			using (FileStream file = File.Create(dialog.FileName))
				book.Write(file);
		}
	}
}
