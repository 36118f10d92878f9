/*
 * Column-driven data operations built on BusinessRule. SaveData_NewEntity is the one member that
 * reaches the database: it turns a list of ColumnEntity name and value pairs into a parameterised
 * insert or update and runs it through DataOperator.ExecuteNonQuery. The other members return
 * fixed values (empty string, null, 0, true or false) and leave their arguments alone. The static
 * fields belong to the class, so one copy is shared by every NewService instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DAO;

using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Common;
namespace Com.TELMEBEX.AppCode.NewSys
{
    public class NewService : BusinessRule
    {
        static string mainkey = "";
        static string mainName = "";
        static string seeid;
        static string condition;
        /// <summary>
        /// Static, so one pagesize of 18 and one pageflag of 1 are shared by every instance.
        /// </summary>
        static int pagesize = 18, pageflag=1;
        static string DataSys;

        static int Tid;

        public string GetNewName(string dtable)
        {
            return "";
            
        }

        public DataTable GetNewNameList(string paramgroup, string paramvalue)
        {
            return null;
        }

       
        public DataTable GetTabNameList(string mainFrom_table)
        {
            return null;
        }

        public DataTable GetMainTabNameList(string maintab_tables)
        {
            return null;
        }

        /// <summary>
        /// Returns true only when the statement affected at least one row. Any exception raised by
        /// DataOperator is caught and reported as false, so the caller cannot see why a save
        /// failed.
        /// </summary>
        public bool SaveData_NewEntity(List<ColumnEntity> listNew, string vtable, string remark, string act)
        {
            // act "add" inserts a row; any other act is the Tid of the row to update. An empty value is saved as null.
            List<object> values = new List<object>();
            // The three strings grow in step. fields and marks feed the insert, sets feeds the
            // update, and each gets a comma only once it is non-empty.
            string fields = "", marks = "", sets = "";
            foreach (ColumnEntity entity in listNew)
            {
                // Backticks inside the column name are doubled so the quoted name stays intact;
                // for example, a`b becomes `a``b`.
                string field = "`" + entity.ColumnComName.Replace("`", "``") + "`";
                fields += (fields == "" ? "" : ",") + field;
                // Each parameter number is values.Count taken before the Add below, so columns A
                // and B give marks @p0,@p1 and sets `A`=@p0,`B`=@p1.
                marks += (marks == "" ? "" : ",") + "@p" + values.Count;
                sets += (sets == "" ? "" : ",") + field + "=@p" + values.Count;
                // A column left empty is sent as null rather than as an empty string.
                values.Add(entity.ColumnValue == "" ? null : entity.ColumnValue);
            }
            try
            {
                if (act == "add")
                    return DataOperator.ExecuteNonQuery("insert into " + vtable + " (" + fields + ") values (" + marks + ")", values.ToArray()) > 0;
                // The Tid is appended after all column values, so with two columns the where
                // clause uses @p2.
                values.Add(act);
                return DataOperator.ExecuteNonQuery("update " + vtable + " set " + sets + " where Tid=@p" + (values.Count - 1), values.ToArray()) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public string GetAllFields(string dtable)
        {
            return "";
        }
        public string GetAllFields(string cond, string dtable, out DataTable dtColumn)
        {
            // An out parameter must be assigned before the method returns, so dtColumn is set to
            // null on every call.
            dtColumn = null;
      

            return "";
        }
        public string GetAllFields(string cond, out DataTable dtColumn)
        {
            // dtColumn is null on return, like the three-argument overload.
            dtColumn = null;
            return "";
        }

        #region 查询服务
        public DataTable GetList(string vdata, string cond)
        {
            return null;
        }
        public DataTable GetList(string vtable, string vdata, string cond)
        {
            return null;           
        }
        #endregion

        #region NewEntity数据表插入数据
        private bool InsertInfo(NewEntity newEntity)
        {
            return true;
           
        }
        private bool InsertVBPane(NewEntity newEntity)
        {
            return true;           
        }
        private bool InsertSearch(NewEntity newEntity)
        {
            return true;
        }

        private bool InsertStatic(NewEntity newEntity)
        {
            return true;
        }
        private bool InsertVBData(NewEntity newEntity, string dtable)
        {
            return true;
        }



        public bool AddInfo4(NewEntity newEntity)
        {
            return true;
        }

        #endregion


        #region 删除指定记录
        public bool DeleteInfo(string cond, string dtable)
        {
            return true;
        }
        /// <summary>
        /// Reports false for any condition and table.
        /// </summary>
        public bool DeleteNewSystem(string cond, string dtable)
        {
            return false;
        }
        #endregion

        public DataTable GetData(string vtable, string vdata, string cond)
        {
            return null;
        }

        #region 动态显示TAB
        public int ShowExplorerControl(Panel frmPanel)
        {
            return 0;

        }

        public int ShowNewDetail(Panel panelTitle, Panel panelValue, DataTable initData, bool titleEnable, ToolTip toolTip)
        {
            return 0;
        }

        /// <summary>
        /// Static, so icol (starting at 2) and dtNewColumn (starting at null) are shared by every
        /// instance.
        /// </summary>
        static int icol = 2;
        static DataTable dtNewColumn = null;
        public int BindControl( GroupBox frmGroupBox, DataTable initData, int colnum, EventHandler eventHandler)
        {
            return 0;

        }

        static private int Tbmark;
        public int BindSearchControl(Panel frmPanel)
        {
            return 0;
        }

        public void ComboBoxClick(ComboBox cmb)
        {
            
        }

        private void BindComboBox(ComboBox cmb, bool enabled)
        {
        }

        private string GetFieldList(DataTable dt, string fieldName)
        {
            return "";
        }
        #endregion

        #region 系统GIS统计服务
        public string ShowStaticInfo(DataGridView dgv, string strStaticList, string strStaticTitles)
        {
            return "";
        }

        public DataTable GetTreeNode(string vtable, string vdata, string cond)
        {
            return null;
        }
        #endregion

    }
}
