using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Belvolor.Tools
{
    /// <summary>
    /// Layout of the data grids: format, binding and captioned columns.
    /// </summary>
    public static class ImageDataGridView
    {
        /// <summary>
        /// Whole-row selection, read font of fontSize pixels and a row height that fits it.
        /// </summary>
        public static void setDataGridViewFormat(ref DataGridView dgv, bool multiSelect, int frozenColumns, float fontSize)
        {
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = multiSelect;
            dgv.DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, fontSize, GraphicsUnit.Pixel);
            dgv.RowTemplate.Height = (int)(fontSize * 2);
            if (frozenColumns > 0 && dgv.Columns.Count >= frozenColumns)
                dgv.Columns[frozenColumns - 1].Frozen = true;
        }

        /// <summary>
        /// Binds the table anew with that font and row height, each column captioned with its
        /// DataColumn's caption; the columns of fieldList come first, in its order, and the key
        /// column (when given) is hidden.
        /// </summary>
        public static void setDataGridView(ref DataGridView dgv, string keyField, string fieldList, DataTable dt, Font font, int rowHeight)
        {
            dgv.DefaultCellStyle.Font = font;
            dgv.RowTemplate.Height = rowHeight;
            dgv.DataSource = null;
            dgv.DataSource = dt;
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (dt.Columns.Contains(column.DataPropertyName))
                    column.HeaderText = dt.Columns[column.DataPropertyName].Caption;
            }
            string[] fields = fieldList.Split(',');
            for (int i = 0; i < fields.Length; i++)
            {
                if (dgv.Columns.Contains(fields[i]))
                    dgv.Columns[fields[i]].DisplayIndex = i;
            }
            if (keyField != "" && dgv.Columns.Contains(keyField))
                dgv.Columns[keyField].Visible = false;
        }

        /// <summary>
        /// Captions the column of that name or data property, or adds it (a check box for type
        /// Boolean) when the grid has none, so a second call after a rebind adds nothing.
        /// </summary>
        public static void addDataGridViewColumn(DataGridView dgv, string name, string header, string dataProperty, string type, int width, bool visible)
        {
            DataGridViewColumn column = dgv.Columns[name];
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                if (column == null && c.DataPropertyName == dataProperty)
                    column = c;
            }
            if (column == null)
            {
                column = type == "Boolean" ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.Name = name;
                column.DataPropertyName = dataProperty;
                dgv.Columns.Add(column);
            }
            column.HeaderText = header;
            column.Width = Math.Max(width, column.MinimumWidth);
            column.Visible = visible;
        }
    }
}
