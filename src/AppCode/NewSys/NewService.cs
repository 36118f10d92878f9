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

        /// <summary>
        /// NoInlining keeps this method as its own call frame, so the JIT never folds it into its
        /// callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetNewName(string dtable)
        {
            // Always returns an empty string, whatever dtable holds. Callers must treat "" as "no
            // name".
            return "";
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetNewNameList(string paramgroup, string paramvalue)
        {
            // Always returns null, so callers must check for null before reading rows.
            return null;
        }

       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetTabNameList(string mainFrom_table)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetMainTabNameList(string maintab_tables)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetAllFields(string dtable)
        {
            return "";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetAllFields(string cond, string dtable, out DataTable dtColumn)
        {
            // An out parameter must be assigned on every path before return, hence the explicit
            // null.
            dtColumn = null;
      

            return "";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetAllFields(string cond, out DataTable dtColumn)
        {
            dtColumn = null;
            return "";
        }

        #region 查询服务
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetList(string vdata, string cond)
        {
            // Returns null for any vdata and cond.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetList(string vtable, string vdata, string cond)
        {
            return null;           
        }
        #endregion

        #region NewEntity数据表插入数据
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool InsertInfo(NewEntity newEntity)
        {
            // Returns true for any newEntity, including null.
            return true;
           
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool InsertVBPane(NewEntity newEntity)
        {
            return true;           
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool InsertSearch(NewEntity newEntity)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool InsertStatic(NewEntity newEntity)
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool InsertVBData(NewEntity newEntity, string dtable)
        {
            return true;
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddInfo4(NewEntity newEntity)
        {
            // Reports true for every input, like the private Insert methods above.
            return true;
        }

        #endregion


        #region 删除指定记录
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DeleteInfo(string cond, string dtable)
        {
            // Returns true for any cond and dtable. DeleteNewSystem below returns false instead.
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DeleteNewSystem(string cond, string dtable)
        {
            // Always false, so a caller that branches on the result always takes the failure path.
            return false;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetData(string vtable, string vdata, string cond)
        {
            return null;
        }

        #region 动态显示TAB
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ShowExplorerControl(Panel frmPanel)
        {
            // Returns 0 and leaves frmPanel unchanged.
            return 0;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int BindControl( GroupBox frmGroupBox, DataTable initData, int colnum, EventHandler eventHandler)
        {
            // Returns 0, adds no controls to frmGroupBox and never attaches eventHandler.
            return 0;

        }

        /// <summary>
        /// Static and shared, like the other fields.
        /// </summary>
        static private int Tbmark;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int BindSearchControl(Panel frmPanel)
        {
            return 0;
        }

        /// <summary>
        /// Does nothing with cmb, so a null argument raises no error here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ComboBoxClick(ComboBox cmb)
        {
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindComboBox(ComboBox cmb, bool enabled)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetFieldList(DataTable dt, string fieldName)
        {
            return "";
        }
        #endregion

        #region 系统GIS统计服务
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ShowStaticInfo(DataGridView dgv, string strStaticList, string strStaticTitles)
        {
            // Returns an empty string and leaves dgv untouched.
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetTreeNode(string vtable, string vdata, string cond)
        {
            return null;
        }
        #endregion

    }
}
