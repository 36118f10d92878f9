// Stand-in for GemBox.ExcelLite, the outside spreadsheet library that the export screens call: the
// same calls (ExcelFile, Worksheets.Add, Cells[r,c].Value, SaveXls), handed on to NPOI's .xls writer.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GemBox.ExcelLite
{
    public class ExcelFile
    {
        private readonly HSSFWorkbook workbook = new HSSFWorkbook();

        public ExcelFile()
        {
            Worksheets = new ExcelWorksheetCollection(workbook);
        }

        public ExcelWorksheetCollection Worksheets { get; private set; }

        public void SaveXls(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
                workbook.Write(stream);
        }
    }

    public class ExcelWorksheetCollection
    {
        private readonly HSSFWorkbook workbook;

        internal ExcelWorksheetCollection(HSSFWorkbook workbook)
        {
            this.workbook = workbook;
        }

        public ExcelWorksheet Add(string name)
        {
            return new ExcelWorksheet(workbook.CreateSheet(name));
        }
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(ISheet sheet)
        {
            Cells = new CellRange(sheet);
        }

        public CellRange Cells { get; private set; }
    }

    public class CellRange
    {
        private readonly ISheet sheet;

        internal CellRange(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public ExcelCell this[int row, int column]
        {
            get
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new ExcelCell(r.GetCell(column) ?? r.CreateCell(column));
            }
        }
    }

    public class ExcelCell
    {
        private readonly ICell cell;

        internal ExcelCell(ICell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// Numbers are written as numbers, anything else as its text.
        /// </summary>
        public object Value
        {
            get { return cell.CellType == CellType.Numeric ? (object)cell.NumericCellValue : cell.StringCellValue; }
            set
            {
                if (value is int || value is long || value is double || value is decimal || value is float)
                    cell.SetCellValue(Convert.ToDouble(value));
                else
                    cell.SetCellValue(value == null ? "" : value.ToString());
            }
        }
    }
}
