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
    /// <summary>
    /// Service for custom entity tables. Every member shown but SaveData_NewEntity returns a fixed
    /// value, so no other result depends on the arguments passed in.
    /// </summary>
    public class NewService : BusinessRule
    {
        /// <summary>
        /// These fields are static, so every NewService instance shares one copy. A value set
        /// through one instance is seen by all the others.
        /// </summary>
        static string mainkey = "";
        static string mainName = "";
        static string seeid;
        static string condition;
        /// <summary>
        /// pagesize starts at 18 and pageflag at 1. Both are shared across all instances, like the
        /// fields above.
        /// </summary>
        static int pagesize = 18, pageflag=1;
        static string DataSys;

        static int Tid;

        public string GetNewName(string dtable)
        {
            // Always returns an empty string, whatever dtable holds. Callers must treat "" as "no
            // name".
            return "";
            
        }

        public DataTable GetNewNameList(string paramgroup, string paramvalue)
        {
            // Always returns null, so callers must check for null before reading rows.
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

        public bool SaveData_NewEntity(List<ColumnEntity> listNew, string vtable, string remark, string act)
        {
            // act "add" inserts a row; any other act is the Tid of the row to update. An empty value is saved as null.
            List<object> values = new List<object>();
            string fields = "", marks = "", sets = "";
            foreach (ColumnEntity entity in listNew)
            {
                string field = "`" + entity.ColumnComName.Replace("`", "``") + "`";
                fields += (fields == "" ? "" : ",") + field;
                marks += (marks == "" ? "" : ",") + "@p" + values.Count;
                sets += (sets == "" ? "" : ",") + field + "=@p" + values.Count;
                values.Add(entity.ColumnValue == "" ? null : entity.ColumnValue);
            }
            try
            {
                if (act == "add")
                    return DataOperator.ExecuteNonQuery("insert into " + vtable + " (" + fields + ") values (" + marks + ")", values.ToArray()) > 0;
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
            // An out parameter must be assigned on every path before return, hence the explicit
            // null.
            dtColumn = null;
      

            return "";
        }
        public string GetAllFields(string cond, out DataTable dtColumn)
        {
            dtColumn = null;
            return "";
        }

        #region 查询服务
        public DataTable GetList(string vdata, string cond)
        {
            // Returns null for any vdata and cond.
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
            // Returns true for any newEntity, including null.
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
            // Reports true for every input, like the private Insert methods above.
            return true;
        }

        #endregion


        #region 删除指定记录
        public bool DeleteInfo(string cond, string dtable)
        {
            // Returns true for any cond and dtable. DeleteNewSystem below returns false instead.
            return true;
        }
        public bool DeleteNewSystem(string cond, string dtable)
        {
            // Always false, so a caller that branches on the result always takes the failure path.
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
            // Returns 0 and leaves frmPanel unchanged.
            return 0;

        }

        public int ShowNewDetail(Panel panelTitle, Panel panelValue, DataTable initData, bool titleEnable, ToolTip toolTip)
        {
            return 0;
        }

        /// <summary>
        /// icol starts at 2 and dtNewColumn at null. Being static, both keep their values between
        /// calls made on different instances.
        /// </summary>
        static int icol = 2;
        static DataTable dtNewColumn = null;
        public int BindControl( GroupBox frmGroupBox, DataTable initData, int colnum, EventHandler eventHandler)
        {
            // Returns 0, adds no controls to frmGroupBox and never attaches eventHandler.
            return 0;

        }

        /// <summary>
        /// Static and shared, like the other fields.
        /// </summary>
        static private int Tbmark;
        public int BindSearchControl(Panel frmPanel)
        {
            return 0;
        }

        /// <summary>
        /// Does nothing with cmb, so a null argument raises no error here.
        /// </summary>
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
            // Returns an empty string and leaves dgv untouched.
            return "";
        }

        public DataTable GetTreeNode(string vtable, string vdata, string cond)
        {
            return null;
        }
        #endregion

    }
}
