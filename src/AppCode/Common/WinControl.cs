/*
 * Builds and configures Windows Forms controls in code. It covers DataGridView column factories,
 * grid styling, moving a selected row up or down, ComboBox binding and reading, and factories that
 * create labels, text boxes, combo boxes, check boxes, radio buttons, date pickers, checked list
 * boxes and panels with given names, text and positions. ComboxItem is a text/value pair that can
 * be bound to a ComboBox through BindCombox by naming its CText and CValue properties as the
 * display and value members. WinControl keeps public static fields shared by every caller in the
 * process. getPageContent reads page, so callers set it before asking for the page text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// A text/value pair for list binding. Pass "CText" and "CValue" as the display and value
    /// member names, because data binding reads public properties, not the private fields behind
    /// them.
    /// </summary>
    public class ComboxItem
    {
        #region Fields (2)

        
        private string cText;
        private string cValue;

        #endregion Fields 

        #region Properties (2)

        public string CText
        {
            get { return cText; }
            set { cText = value; }
        }

        public string CValue
        {
            get { return cValue; }
            set { cValue = value; }
        }



        #endregion Properties 

        #region Constructors (2)

        /// <summary>
        /// The parameterless constructor leaves both fields null until the properties are set.
        /// </summary>
        public ComboxItem()
        { 
        }

        public ComboxItem(string sText, string sValue)
        {
            this.cText = sText;
            this.cValue = sValue;
        }

        #endregion Constructors 
    }

    /// <summary>
    /// A class of static helpers. Its only state is the public static fields below, and any form
    /// that uses the class shares them.
    /// </summary>
    public class WinControl
    {
        /// <summary>
        /// This is the current page number that getPageContent puts in its "page/total" text. It
        /// starts at 1, and nothing in this class changes it, so callers move it between pages.
        /// </summary>
        public static int page = 1;
        public static int recordCount = 0;
        public static string actstatus = ""; //button 状态 
        /// <summary>
        /// This is the default label background, taken from the system control color. The
        /// three-argument SetControl_Label has a parameter with the same name, and inside that
        /// method the parameter hides this field.
        /// </summary>
        public static Color ControlColor = SystemColors.Control;
        #region 排序便移动
        /// <summary>
        /// The method dispatches on the exact, case-sensitive strings "up" and "down". Any other
        /// value does nothing.
        /// </summary>
        public static void DataGridView_ColumnMoveClick(DataGridView dgvColumn, string mothod)
        {
            if (mothod == "up")
                DataGridView_ColumnMoveUp(dgvColumn);
            if (mothod == "down")
                DataGridView_ColumnMoveDown(dgvColumn);
        }
        /// <summary>
        /// 显示排序向下按钮事件
        /// </summary>
        /// <param name="dgAlignList"></param>
        private static void DataGridView_ColumnMoveDown(DataGridView dgvColumn)
        {
            // This moves the first selected row down one place. It returns early when no row is
            // selected or the selected row is already last. The grid must have columns named
            // IsRowCheck, IsOrderList, IsNoEditable, IsFileList and IsImageList, or the Cells
            // lookup by name throws.
            if (dgvColumn.SelectedRows.Count < 1)
                return;
            if (dgvColumn.SelectedRows[0].Index == dgvColumn.Rows.Count - 1)
                return;
            int nCurRow = dgvColumn.SelectedRows[0].Index;
            // On the moving row and on the row below it, any DBNull in the five flag cells is
            // replaced with false before the rows are rearranged.
            if (dgvColumn.Rows[nCurRow].Cells["IsRowCheck"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsRowCheck"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsOrderList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsOrderList"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsNoEditable"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsNoEditable"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsFileList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsFileList"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsImageList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsImageList"].Value = false;


            if (dgvColumn.Rows[nCurRow + 1].Cells["IsRowCheck"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow + 1].Cells["IsRowCheck"].Value = false;
            if (dgvColumn.Rows[nCurRow + 1].Cells["IsOrderList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow + 1].Cells["IsOrderList"].Value = false;
            if (dgvColumn.Rows[nCurRow + 1].Cells["IsNoEditable"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow+1].Cells["IsNoEditable"].Value = false;
            if (dgvColumn.Rows[nCurRow + 1].Cells["IsFileList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow + 1].Cells["IsFileList"].Value = false;
            if (dgvColumn.Rows[nCurRow + 1].Cells["IsImageList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow + 1].Cells["IsImageList"].Value = false;

            // The row object is kept, then removed and reinserted one index later. After the
            // remove, the former next row sits at nCurRow, so inserting at nCurRow + 1 places the
            // moved row after it. For example, a selected row at index 2 in a 5-row grid ends at
            // index 3. Rows can only be removed and inserted like this when the grid is not
            // data-bound.
            DataGridViewRow dr = dgvColumn.Rows[nCurRow];
            dgvColumn.Rows.Remove(dgvColumn.Rows[nCurRow]);
            dgvColumn.Rows.Insert(nCurRow + 1, dr);
            // The selection follows the moved row, so repeated clicks keep moving the same row.
            dgvColumn.Rows[nCurRow + 1].Selected = true;
        
         
           

        }
        /// <summary>
        /// 显示排序向上按钮事件
        /// </summary>
        /// <param name="dgAlignList"></param>
        private static void DataGridView_ColumnMoveUp(DataGridView dgvColumn)
        {
            // This mirrors the downward move. It stops when nothing is selected or the selected
            // row is already at index 0.
            if (dgvColumn.SelectedRows.Count < 1)
                return;
            if (dgvColumn.SelectedRows[0].Index == 0)
                return;
            int nCurRow = dgvColumn.SelectedRows[0].Index;
            if (dgvColumn.Rows[nCurRow].Cells["IsRowCheck"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsRowCheck"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsOrderList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsOrderList"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsNoEditable"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsNoEditable"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsFileList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsFileList"].Value = false;
            if (dgvColumn.Rows[nCurRow].Cells["IsImageList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow].Cells["IsImageList"].Value = false;

            // The same DBNull-to-false replacement runs on the row above, which the moving row
            // will swap with.
            if (dgvColumn.Rows[nCurRow - 1].Cells["IsRowCheck"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow - 1].Cells["IsRowCheck"].Value = false;
            if (dgvColumn.Rows[nCurRow - 1].Cells["IsOrderList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow - 1].Cells["IsOrderList"].Value = false;
            if (dgvColumn.Rows[nCurRow - 1].Cells["IsNoEditable"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow - 1].Cells["IsNoEditable"].Value = false;
            if (dgvColumn.Rows[nCurRow - 1].Cells["IsFileList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow - 1].Cells["IsFileList"].Value = false;
            if (dgvColumn.Rows[nCurRow - 1].Cells["IsImageList"].Value == System.DBNull.Value)
                dgvColumn.Rows[nCurRow - 1].Cells["IsImageList"].Value = false;

            // The target index lies before the removed row, so removing first does not shift it.
            // For example, a selected row at index 3 is removed and inserted at 2, and the former
            // row 2 moves to 3.
            DataGridViewRow dr = dgvColumn.Rows[nCurRow];
            dgvColumn.Rows.Remove(dgvColumn.Rows[nCurRow]);
            dgvColumn.Rows.Insert(nCurRow - 1, dr);
            dgvColumn.Rows[nCurRow - 1].Selected = true;

        }

        #endregion
        #region  设置表格样式(改变表格背影颜色和行编号)
        /// <summary>
        /// This is meant to be called from a RowPostPaint handler. It only sets the row header
        /// width to 45 pixels and makes the headers visible, and it does not use e. Any exception
        /// is swallowed.
        /// </summary>
        public static void SetDataGridViewPostPaint(DataGridView dgv, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                dgv.RowHeadersWidth = 45;
                dgv.RowHeadersVisible = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// This turns off click-to-sort on the columns that exist now. Columns added later keep
        /// their own sort mode, so call it after the columns are built.
        /// </summary>
        public static void SetDataGridViewColumnSortMode(DataGridView dgv)
        {
            try
            {
                foreach (DataGridViewColumn c in dgv.Columns)
                {
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This applies the shared grid look. The grid and column headers get the 宋体 font at 9
        /// points, cell borders are removed, and every current column is made unsortable,
        /// deselected and left-aligned. Any exception is swallowed, so a failure midway leaves part
        /// of the style applied.
        /// </summary>
        public static void SetDataGridViewStyle(DataGridView dgv)
        {
            try
            {
                dgv.Font = new Font("宋体",9f);
                // The grid background is RGB 251,251,251, and the column header back color is RGB
                // 137,189,244.
                dgv.BackgroundColor = Color.FromArgb(251, 251, 251);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(137, 189, 244);
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9f);
                foreach (DataGridViewColumn oDataGridViewColumn in dgv.Columns)
                {
                    oDataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    oDataGridViewColumn.Selected = false;
                    oDataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                // Only rows present at call time get the 25-pixel height. Rows added afterwards
                // keep the default height, so call this after the data is loaded.
                foreach (DataGridViewRow oDataGridViewRow in dgv.Rows)
                {
                    oDataGridViewRow.Height = 25;
                }
            }
            catch
            {
            }
        }
        #endregion

        //dataGridView添加文本列
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible)
        {
            // Each overload creates a new text column and adds it last. When the grid is bound,
            // DataPropertyName links the column to the data column or property with that name.
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            // Type.GetType("System.String") resolves to the string type, so cell values are typed
            // as text.
            dgvColumn.ValueType = Type.GetType("System.String");
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            dgv.Columns.Add(dgvColumn);
        }
        //dataGridView添加文本列
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, DataGridViewAutoSizeColumnMode  AutoSizeColumnMode)
        {
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.ValueType = Type.GetType("System.String");
            // The auto-size mode is set before Width. With a mode other than None or NotSet, the
            // grid computes the width itself, and the Width given here can be overridden.
            dgvColumn.AutoSizeMode = AutoSizeColumnMode;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            dgv.Columns.Add(dgvColumn);
        }
        //dataGridView添加文本列
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, DataGridViewAutoSizeColumnMode AutoSizeColumnMode, DataGridViewContentAlignment Alignment)
        {
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.ValueType = Type.GetType("System.String");
            dgvColumn.AutoSizeMode = AutoSizeColumnMode;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            // This alignment applies to the column's cells only. The header keeps its own style.
            dgvColumn.DefaultCellStyle.Alignment = Alignment;

            dgv.Columns.Add(dgvColumn);
        }

        //dataGridView添加文本列
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, bool Frozen, DataGridViewAutoSizeColumnMode AutoSizeColumnMode, DataGridViewContentAlignment Alignment)
        {
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.ValueType = Type.GetType("System.String");
            dgvColumn.AutoSizeMode = AutoSizeColumnMode;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            // A frozen column stays in place during horizontal scrolling, together with the
            // columns to its left. Frozen columns must come before unfrozen ones, so add this
            // column before any unfrozen column.
            dgvColumn.Frozen = Frozen;
            dgvColumn.DefaultCellStyle.Alignment = Alignment;

            dgv.Columns.Add(dgvColumn);
        }

        //dataGridView添加下拉框列
        public static void AddComboBoxColumn(string ColumnName, DataGridView dgv, DataTable dt, string HeaderText, string DataPropertyName, string DisplayMember, string ValueMember, int Width, bool Visible)
        {
            // dt must not be null, because its Rows are read below. The column and the cell
            // template built here both get dt as their DataSource.
            DataGridViewComboBoxColumn dgvColumn = new DataGridViewComboBoxColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.DataSource=dt;
            dgvColumn.ValueType = Type.GetType("System.String");
            dgvColumn.DisplayMember = DisplayMember;
            dgvColumn.ValueMember = ValueMember;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;


            // A new combo cell bound to the same table becomes the template for new rows. When dt
            // has rows, its Value starts as the first row's ValueMember field. A ValueMember name
            // that is not a column of dt makes this indexer throw. An empty table leaves Value
            // unset.
            DataGridViewComboBoxCell dgvComboBoxCell = new DataGridViewComboBoxCell();
            dgvComboBoxCell.DataSource = dt;
            if (dt.Rows.Count > 0) dgvComboBoxCell.Value = dt.Rows[0][ValueMember];
            dgvColumn.CellTemplate = dgvComboBoxCell;

            dgv.Columns.Add(dgvColumn);
           

        }

        /// <summary>
        /// dataGridView添加复选列
        /// </summary>
      
        /// <param name="ColumnName"></param>
        /// <param name="dgv"></param>
        /// <param name="HeaderText"></param>
        /// <param name="DataPropertyName"></param>
        /// <param name="Width"></param>
        /// <param name="Visible"></param>
        /// <param name="Frozen"></param>
        public static void AddCheckBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, bool Frozen)
        {
            // Both check box overloads set AutoSizeMode to Fill, so the grid sizes the column from
            // spare width, and the given Width can be overridden. This overload differs from the
            // other only by also setting Frozen.
            DataGridViewCheckBoxColumn dgvColumn = new DataGridViewCheckBoxColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            // The same ordering rule holds as for frozen text columns: add frozen columns before
            // unfrozen ones.
            dgvColumn.Frozen = Frozen;
            dgvColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv.Columns.Add(dgvColumn); 
        }
            /// <summary>
        /// dataGridView添加复选列
        /// </summary>
      
        /// <param name="ColumnName"></param>
        /// <param name="dgv"></param>
        /// <param name="HeaderText"></param>
        /// <param name="DataPropertyName"></param>
        /// <param name="Width"></param>
        /// <param name="Visible"></param>
        public static void AddCheckBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible)
        {
            DataGridViewCheckBoxColumn dgvColumn = new DataGridViewCheckBoxColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            dgvColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv.Columns.Add(dgvColumn); 
        }

        //dataGridView添加按钮列

        /// <summary>
        ///  //dataGridView添加按钮列
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="dgv"></param>
        /// <param name="DataPropertyName"></param>
        /// <param name="HeaderText"></param>
        /// <param name="LableText"></param>
        /// <param name="Width"></param>
        /// <param name="Visible"></param>
        public static void AddButtonColumn(string ColumnName, DataGridView dgv, string DataPropertyName, string HeaderText, string LableText, int Width, bool Visible)
        {
            // The button column is bound like the others, but the text shown on the buttons comes
            // from LableText, set below.
            DataGridViewButtonColumn dgvColumn = new DataGridViewButtonColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            // FillWeight 60 only takes effect if the column's auto-size mode becomes Fill.
            dgvColumn.FillWeight = 60;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            dgvColumn.Text = LableText;
            // With this flag true, every button shows the column Text (LableText) instead of the
            // cell's bound value.
            dgvColumn.UseColumnTextForButtonValue = true;
            // Underlined blue 9-point 宋体 text makes the buttons look like links.
            dgvColumn.DefaultCellStyle.Font = new Font("宋体", 9.0f, FontStyle.Underline);
            dgvColumn.DefaultCellStyle.ForeColor = Color.Blue;
            dgv.Columns.Add(dgvColumn);
        }

        //dataGridView添加图片列
        /// <summary>
        /// dataGridView添加图片列
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="dgv"></param>
        /// <param name="DataPropertyName"></param>
        /// <param name="HeaderText"></param>
        /// <param name="objImage"></param>
        /// <param name="Width"></param>
        /// <param name="Visible"></param>
        public static void AddImageColumn(string ColumnName, DataGridView dgv, string DataPropertyName, string HeaderText, Image objImage, int Width, bool Visible)
        { 
            // Image is the default picture for the column's cells. Cells can still show images
            // from the bound data through DataPropertyName.
            DataGridViewImageColumn dgvColumn = new DataGridViewImageColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible;
            dgvColumn.Image = objImage;
            // The Normal layout draws the image at its own size without scaling.
            dgvColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            dgv.Columns.Add(dgvColumn);
        }
     /// <summary>
        /// dataGridView添加图片列
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="dgv"></param>
        /// <param name="DataPropertyName"></param>
        /// <param name="HeaderText"></param>
        /// <param name="objImage"></param>
        /// <param name="Width"></param>
        /// <param name="Visible"></param>
        public static void AddImageColumn(string ColumnName, DataGridView dgv, string DataPropertyName, string HeaderText, Image objImage, int Width, bool Visible,bool Frozen)
        { 
            DataGridViewImageColumn dgvColumn = new DataGridViewImageColumn();
            dgvColumn.Name = ColumnName;
            dgvColumn.HeaderText = HeaderText;
            dgvColumn.DataPropertyName = DataPropertyName;
            dgvColumn.Width = Width;
            dgvColumn.Visible = Visible; 
            dgvColumn.Image = objImage;
            dgvColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            // As with the other column factories, add a frozen column before any unfrozen one.
            dgvColumn.Frozen = Frozen;
            dgv.Columns.Add(dgvColumn);
        }

        #region combobox绑定
        /// <summary>
        /// 绑定combox组件数据源和显示值
        /// </summary>
        /// <param name="cboName">组件名称</param>
        /// <param name="lst">下拉列表数据List</param>
        /// <param name="DisplayMember">显示名称</param>
        /// <param name="ValueMember">内部值</param>
        public static void BindCombox(ComboBox comboBox, List<ComboxItem> lst, string DisplayMember, string ValueMember)
        {
            // Nothing is bound when lst is empty, so the ComboBox keeps its previous contents. A
            // null lst throws inside the try and is swallowed.
            try
            {
                if (lst.Count > 0)
                {
                    // A ComboBox with Sorted set to true refuses a DataSource, so sorting is
                    // turned off before binding.
                    comboBox.Sorted = false;

                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    // DataSource is set first, then the members name the properties to show and
                    // return. DataBindings.Clear removes any property bindings on the control
                    // itself. It does not remove the list binding.
                    comboBox.DataSource = lst;
                    comboBox.DataBindings.Clear();
                    comboBox.DisplayMember = DisplayMember;
                    comboBox.ValueMember = ValueMember;
                    // The method sets no selection. The control keeps whatever item the binding
                    // made current.
                    comboBox.Refresh();

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 绑定combox组件数据源和显示值,并给出初始选择值
        /// </summary>
        /// <param name="cboName">组件名称</param>
        /// <param name="dt">下拉datatable数据</param>
        /// <param name="DisplayMember">显示名称</param>
        /// <param name="ValueMember">内部值</param>
        /// <param name="InitKeyValue">初始化value值</param>

        public static void BindCombox(ComboBox comboBox, DataTable dt, string DisplayMember, string ValueMember, string InitKeyValue)
        {
            try
            {
                // The table is bound only when it has at least one column. A table with columns
                // but no rows is still bound.
                if (dt.Columns.Count > 0)
                {
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBox.DataSource = dt;
                    comboBox.DataBindings.Clear();
                    comboBox.DisplayMember = DisplayMember;
                    comboBox.ValueMember = ValueMember;
                    // After binding, a null or empty InitKeyValue selects index 0. Any other value
                    // is assigned to SelectedValue, which selects the row whose ValueMember field
                    // matches it. On a bound table with no rows, SelectedIndex = 0 throws, and the
                    // catch leaves the ComboBox bound with nothing selected.
                    comboBox.Refresh();
                    // 若是空值，则以第一个键值来做对应


                    // 绑定combox默认选择项 
                    if (string.IsNullOrEmpty(InitKeyValue))
                        comboBox.SelectedIndex = 0;
                    else
                        comboBox.SelectedValue = InitKeyValue;
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 绑定combox组件数据源和显示值
        /// </summary>
        /// <param name="cboName">组件名称</param>
        /// <param name="dt">下拉datatable数据</param>
        /// <param name="DisplayMember">显示名称</param>
        /// <param name="ValueMember">内部值</param>
        public static void BindCombox(ComboBox comboBox, DataTable dt, string DisplayMember, string ValueMember)
        {
            try
            {
                // This is the same binding as the overload above but without forcing a selection.
                // Any exception, including one from a null dt, is swallowed.
                if (dt.Columns.Count > 0)
                {
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBox.DataSource = dt;
                    comboBox.DataBindings.Clear();
                    comboBox.DisplayMember = DisplayMember;
                    comboBox.ValueMember = ValueMember;
                    comboBox.Refresh();
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 获取combox控件的Value
        /// </summary>
        /// <param name="combobox"></param>
        /// <returns></returns>
        public static string GetComboxValue(ComboBox comboBox)
        {
            string val = "";
            try
            {
                // A SelectedIndex of -1 means nothing is chosen and yields "". A null
                // SelectedValue also yields "". Other values are converted with ToString and
                // trimmed, so " 12 " reads as "12". Without a ValueMember, SelectedValue is the
                // selected item object itself.
                if (comboBox.SelectedIndex >= 0)
                {
                    object selected = comboBox.SelectedValue;
                    val = selected == null ? "" : (selected.ToString().Trim());

                }
            }
            catch
            {
            }

            return val;
        }

        #endregion combobox绑定

        #region 将不同控件添加到窗体中
        //将不同控件添加到窗体中
        /// <summary>
        /// 将不同控件添加到窗体中
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="control"></param>
        public static void SetControl_Form(Form frm, Control control)
        {

            // Adding a control that already has a parent moves it out of that parent and into this
            // one. The same holds for the GroupBox and Panel helpers below.
            frm.Controls.Add(control);

        }

        /// <summary>
        /// 将不同控件添加到窗体中
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="control"></param>
        public static void SetControl_GroupBox(GroupBox groupBox, Control control)
        {

            groupBox.Controls.Add(control);
        }

        /// <summary>
        /// 将不同控件添加到窗体中
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="control"></param>
        public static void SetControl_Panel(Panel panel, Control control)
        {

            panel.Controls.Add(control);
        }
        /// <summary>
        /// 设置panel控件在指定位置
        /// </summary>
        /// <param name="PanelName">panel控件名称</param>
        /// <param name="control">绑定controls名称</param>
        /// <param name="PanelLength">panel长度</param>
        /// <param name="PanelHight">panel高度</param>
        /// <param name="x">X轴</param>
        /// <param name="y">Y轴</param>
        /// <returns>返回控件Panel</returns>
        public static Panel SetControl_Panel(string PanelName, Control control, int PanelLength, int PanelHight, int x, int y)
        {
            // This builds a panel at (x, y). The position is relative to whatever container the
            // caller later adds it to, because this method does not add the panel anywhere.
            Panel panelTitle = new Panel();                  //新建面板-如果要在其中添加控件，就需要多个面板
            panelTitle.Name = PanelName;
            panelTitle.Size = new System.Drawing.Size(PanelLength, PanelHight);
            panelTitle.Controls.Add(control);
            panelTitle.Location = new Point(x, y);
            return panelTitle;
        }

        public static Panel SetControl_Panel(string PanelName, Label label, Control control, int PanelLength, int PanelHight, int x, int y)
        {
            Panel panelTitle = new Panel();                  //新建面板-如果要在其中添加控件，就需要多个面板
            panelTitle.Name = PanelName;
            panelTitle.Size = new System.Drawing.Size(PanelLength, PanelHight);
            // The label is added before the other control. Each keeps its own Location, which is
            // measured inside the panel.
            panelTitle.Controls.Add(label);
            panelTitle.Controls.Add(control);
            panelTitle.Location = new Point(x, y);
            return panelTitle;
        }

        #endregion 将不同控件添加到窗体中

        #region 添加label,textbox,combox,checkbox控件

        /// <summary>
        /// 添加label控件
        /// </summary>
        /// <param name="label">控件名称</param>
        /// <param name="laberText">内容</param>
        /// <param name="toolTip">tooltip提示</param>
        /// <param name="alignment">内容对齐测</param>
        /// <param name="color">控件背影颜色</param>
        /// <param name="width">控件宽度</param>
        /// <param name="height">控件高度</param>
        /// <param name="x">x轴</param>
        /// <param name="y">y轴</param>
        /// <returns>返回控件对象Label</returns>
        public static Label SetControl_Label(string labelName, string labelText, ToolTip toolTip, ContentAlignment alignment, Color color, int width, int height, int x, int y)
        {

            // The returned label has its name, text, color, alignment, size and location set, but
            // no parent.
            Label label = new Label();
            label.Text = labelText;
            label.Name = labelName;
          
            if (toolTip != null)
            {
                // These delay settings belong to the ToolTip object, so they change for every
                // control it serves: 10 ms initial delay, 20 ms reshow delay and 10 s visible. The
                // tip text comes from PubShare.GetMessageFromXml with the key "tooltip_" plus the
                // label name. For example, a label named lblName uses "tooltip_lblName".
                toolTip.Active = true;
                toolTip.InitialDelay = 10;
                toolTip.ReshowDelay = 20;
                toolTip.AutoPopDelay = 10000;
                toolTip.SetToolTip(label, PubShare.GetMessageFromXml("tooltip_" + labelName));
            }
            label.BackColor = color;
            label.BorderStyle = BorderStyle.None;
            label.TextAlign = alignment;
            label.Size = new System.Drawing.Size(width, height);
            label.Location = new Point(x, y);
            return label;
        }

        /// <summary>
        /// 添加label控件
        /// </summary>
        /// <param name="labelName">标签名称</param>
        /// <param name="labelText">标签显示值</param>

        public static Label SetControl_Label(string labelName, string labelText)
        {
            Label label = new Label();
            label.Text = labelText;
            label.Name = labelName;
            // Only a label named exactly "lblStatus" gets red text. Every other name gets black
            // text, and both cases get a transparent background.
            if (label.Name == "lblStatus")
            {
                label.ForeColor = Color.Red;
                label.BackColor = Color.Transparent;
            }     
            else
            {
                label.ForeColor = Color.Black;
                label.BackColor = Color.Transparent;
            }

            label.BorderStyle = BorderStyle.None;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        public static Label SetControl_Label(string labelName, string labelText, Color ControlColor)
        {
            Label label = new Label();
            label.Text = labelText;
            label.Name = labelName;
            label.ForeColor = Color.Black;
            // The ControlColor parameter hides the static field of the same name, so the
            // background here is the caller's argument. The text uses the 黑体 font at 10 points.
            label.BackColor = ControlColor;
            label.Font = new Font("黑体", 10f);
            label.BorderStyle = BorderStyle.None;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        /// <summary>
        /// 添加TextBox控件
        /// </summary>
        /// <param name="textBoxName">文本框名称</param>
        /// <param name="textBoxText">文本框值</param>
        /// <param name="textBoxLength">文本框长度</param>
        /// <param name="maxlength">文本输入控制长度</param>
        /// <returns>返回控件对象TextBox</returns>


        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength, int maxlength)
        {
            TextBox textBox = new TextBox();
            textBox.Name = textBoxName;
            textBox.Text = textBoxText;
            // MaxLength limits what the user types. Text that is set in code, including the
            // initial value above, is not cut to this length.
            textBox.MaxLength = maxlength;
            textBox.Width = textBoxLength;

            textBox.BackColor = SystemColors.Window;
            return textBox;
        }
        /// <summary>
        /// 添加ComboBox控件
        /// </summary>
        /// <param name="comboBoxName">下拉列表名称</param>
        /// <param name="comboBoxItems">下拉列表</param>
        /// <param name="comboBoxText">下拉列表值</param>
        /// <returns>返回控件对象ComboBox</returns>
        public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems, string comboBoxText)
        {
            ComboBox comboBox = new ComboBox();
            // The items come from splitting the string on commas. For example, "A,B,C" gives three
            // items, and an empty string gives one empty item. A null comboBoxItems throws.
            string[] items = comboBoxItems.Split(',');

            comboBox.Name = comboBoxName;
            // Text is assigned before any items exist, so it is not matched to an item at this
            // point.
            comboBox.Text = comboBoxText;
            comboBox.BackColor = SystemColors.Window;
            comboBox.Items.AddRange(items);


            // DropDownList stops the user from typing free text, so only the listed items can be
            // chosen.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            return comboBox;
        }
        /// <summary>
        /// 添加CheckBox控件
        /// </summary>
        /// <param name="checkBoxName">确认框名称</param>
        /// <param name="checkBoxText">确认框值</param>
        /// <param name="checkEnable">选择状态</param>
        /// <returns>返回控件对象CheckBox</returns>
        public static CheckBox SetControl_CheckBox(string checkBoxName, string checkBoxText, bool checkEnable)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Name = checkBoxName;
            checkBox.Text = checkBoxText;
            checkBox.Checked = checkEnable;
            return checkBox;
        }

        public static DateTimePicker SetControl_DateTimePicker(string dateTimePickerName, string CustomFormat, string dateTimePickerText)
        {

            DateTimePicker dateTimePicker = new DateTimePicker();
            dateTimePicker.Name = dateTimePickerName;
            // Assigning Text parses the string as a date. A string that is not a valid date, or
            // falls outside the picker's range, throws.
            dateTimePicker.Text = dateTimePickerText;
            dateTimePicker.CustomFormat = CustomFormat;
            // CustomFormat only controls the display once Format is Custom, which is set here.
            dateTimePicker.Format = DateTimePickerFormat.Custom;
            return dateTimePicker;
        }

        /// <summary>
        /// 添加label控件
        /// </summary>
        /// <param name="labelName">标签名称</param>
        /// <param name="labelText">标签显示值</param>

        public static Label SetControl_Label(string labelName, string labelText, ContentAlignment alignment, Color color, int width, int height, int x, int y)
        {
            // This overload places and colors a label but sets no border style, font or tooltip.
            Label label = new Label();
            label.Text = labelText;
            label.Name = labelName;
            label.BackColor = color;
            label.TextAlign = alignment;
            label.Size = new System.Drawing.Size(width, height);
            label.Location = new Point(x, y);
            return label;
        }


        /// <summary>
        /// 添加TextBox控件
        /// </summary>
        /// <param name="textBoxName">文本框名称</param>
        /// <param name="textBoxText">文本框值</param>
        /// <param name="textBoxLength">文本框长度</param>
        /// <param name="x">X轴</param>
        /// <param name="y">y轴</param>
        /// <param name="maxlength">文本输入控制长度</param>
        /// <returns>返回控件对象TextBox</returns>

        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength, int x, int y, int maxlength)
        {
            TextBox textBox = new TextBox();
            textBox.Name = textBoxName;
            textBox.Text = textBoxText;
            textBox.MaxLength = maxlength;
            // The height is fixed at 21 pixels, and only the width comes from textBoxLength.
            textBox.Size = new System.Drawing.Size(textBoxLength, 21);
            textBox.Location = new Point(x, y);

            textBox.BackColor = SystemColors.Window;
            textBox.BorderStyle = BorderStyle.FixedSingle;
            return textBox;
        }

        /// <summary>
        /// 添加ComboBox控件
        /// </summary>
        /// <param name="comboBoxName">下拉列表名称</param>
        /// <param name="comboBoxItems">下拉列表</param>
        /// <param name="comboBoxText">下拉列表值</param>
        /// <param name="x">x轴</param>
        /// <param name="y">y轴</param>
        /// <returns>返回控件对象ComboBox</returns>

        public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems, string comboBoxText, int x, int y)
        {
            ComboBox comboBox = new ComboBox();
            // The item handling is the same as in the overload above: a comma-separated list, with
            // Text assigned before the items exist.
            string[] items = comboBoxItems.Split(',');

            comboBox.Name = comboBoxName;
            comboBox.Text = comboBoxText;
            comboBox.BackColor = SystemColors.Window;
            comboBox.Items.AddRange(items);
            comboBox.Location = new Point(x, y);

            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            return comboBox;
        }

        public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems, string comboBoxText, EventHandler eventHandler, int widthSize)
        {
            ComboBox comboBox = new ComboBox();
            string[] items = comboBoxItems.Split(',');

            comboBox.Name = comboBoxName;
            comboBox.Text = comboBoxText;
            comboBox.BackColor = SystemColors.Window;
            comboBox.Items.AddRange(items);
            comboBox.Width = widthSize;

            // A null handler is skipped. Otherwise the handler is subscribed to
            // SelectedIndexChanged, so it runs each time the selection changes afterwards.
            if (eventHandler != null)
            {
                comboBox.SelectedIndexChanged += new EventHandler(eventHandler);
            }

            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            return comboBox;
        }
        /// <summary>
        /// 添加CheckBox控件
        /// </summary>
        /// <param name="checkBoxName">确认框名称</param>
        /// <param name="checkBoxText">确认框值</param>
        /// <param name="checkEnable">选择状态</param>
        /// <param name="x">x轴</param>
        /// <param name="y">y轴</param>
        /// <returns>返回控件对象CheckBox</returns>

        public static CheckBox SetControl_CheckBox(string checkBoxName, string checkBoxText, bool checkEnable, int x, int y)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Name = checkBoxName;
            checkBox.Text = checkBoxText;
            checkBox.Checked = checkEnable;
            checkBox.Location = new Point(x, y);
            return checkBox;
        }

        public static RadioButton SetControl_RadioButton(string radioButtonName, string radioButtonText, bool checkEnable, int x, int y)
        {
            // When radio buttons share a parent container, checking one unchecks the others, so
            // the Checked state set here can change once the button is placed.
            RadioButton radioButton = new RadioButton();
            radioButton.Name = radioButtonName;
            radioButton.Text = radioButtonText;
            radioButton.Checked = checkEnable;
            radioButton.Location = new Point(x, y);
            return radioButton;
        }

        /// <summary>
        /// 添加CheckedListBox控件
        /// </summary>
        /// <param name="checkBoxName">确认框名称</param>
        /// <param name="checkBoxText">确认框值</param>
        /// <param name="checkEnable">选择状态</param>
        /// <param name="x">x轴</param>
        /// <param name="y">y轴</param>
        /// <returns>返回控件对象CheckedListBox</returns>

        public static CheckedListBox SetControl_CheckedListBox(string checkedListBoxName, string checkedListBoxItems, string checkedListBoxItemsValue, int width, int height, int x, int y)
        {
            CheckedListBox checkedListBox = new CheckedListBox();
            // The items and their check states come from two parallel comma lists. For example,
            // "A,B,C" with "1,0,1" checks A and C.
            string[] items = checkedListBoxItems.Split(',');
            string[] itemsvalue = checkedListBoxItemsValue.Split(',');

            checkedListBox.Name = checkedListBoxName;

            checkedListBox.BackColor = SystemColors.Window;
            for (int i = 0; i < items.Length; i++)
            {
                // Any value other than the exact string "0" counts as checked. The value list
                // needs at least as many entries as the item list, or itemsvalue[i] throws
                // IndexOutOfRangeException. Extra values are ignored.
                checkedListBox.Items.Add(items[i], itemsvalue[i] == "0" ? false : true);
            }
            checkedListBox.Size = new System.Drawing.Size(width, height);
            checkedListBox.Location = new Point(x, y);

            checkedListBox.BorderStyle = BorderStyle.Fixed3D;
            return checkedListBox;
        }
        #endregion 添加label,textbox,combox,checkbox控件

        public static string getPageContent(int dtcount, int pagesize, string menuflag)
        {
            // The label text comes from PubShare.GetMessageFromXml, keyed by menuflag.
            string pagecontent = PubShare.GetMessageFromXml(menuflag);
            // The page count is the ceiling of dtcount / pagesize. For example, 45 records at 20
            // per page gives 2 by integer division, and 2 * 20 = 40 < 45 raises it to 3. A
            // pagesize of 0 throws DivideByZeroException.
            int pagenum = dtcount / pagesize;
            if (pagenum * pagesize < dtcount)
            {
                pagenum = pagenum + 1;
            }
            if (dtcount != 0)
            {
                // With any records, the method appends six spaces, the static page field, a slash,
                // the total and "页". For example, page 2 of 3 gives "…      2/3页". With zero
                // records, only the looked-up text is returned.
                pagecontent = pagecontent + "      "  + (page) + "/" + pagenum + "页";
            }
            return pagecontent;
        }
    }
}
