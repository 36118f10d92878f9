/*
 * Serves column definitions from the ColumnConfig table. Only the two-argument GetColumnList
 * queries it; the other members return fixed values (empty strings, null or true) without reading
 * their arguments. The static mapfieldList and mapfieldNew are shared by every instance.
 */
using System.Data;
using System.Data.SqlClient;
using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;
namespace Com.TELMEBEX.AppCode.SysParam
{
    public class ColumnService : BusinessRule
    {
        static string mapfieldList = "2012";
        static string mapfieldNew = "";



        public string GetMapField(string tid)
        {
            return "";
        }


        public string GetColumnValue(string mapfield)
        {
            return "";
        }

        public string GetAlignMent(string mapfield)
        {
            return "";
        }


        public string GetColumnName(string mapfield)
        {
            return "";
        }

        public string GetColumnName(string mapfield, string dtable)
        {
            return "";
        }

        public DataTable GetColumnRecord(string mapfield, string dtable)
        {
            return null;
        }
        
        public bool AddColumn(ColumnEntity columnEntity)
        {
            return true;
        }

        #region 获取默认ColumnConfig设置
        public DataTable GetColumnList(string vwhere)
        {
            return null;
        }

        public DataTable GetColumnList(string vwhere, string dtable)
        {
            // The column definitions of table dtable, in OrderNum order; vwhere, when given, narrows them.
            return DataOperator.ExecuteDataTable("select * from ColumnConfig where Datatable = @p0" + (string.IsNullOrEmpty(vwhere) ? "" : " and " + vwhere) + " order by OrderNum", dtable);
        }

        public DataTable GetColumnList_ToSysParam(string vwhere, string dtable)
        {
            return null;
        }
        
        public bool UpdateColumnAll(ColumnEntity columnEntity)
        {
            return true;
     
        }

        /// <summary>
        /// Both UpdateColumn overloads, like UpdateColumnAll and AddColumn, report true without
        /// writing anything.
        /// </summary>
        public bool UpdateColumn(ColumnEntity columnEntity) {
            return true;
        }
        #endregion

        #region 功能函数

        #region 管理员重置列的宽度
        public bool UpdateColumn(string vtable, string mapfield, string columnwidth)
        {
            return true;
            

        }

        #endregion

        #endregion

        #region 删除ColumnConfig中的资料
        /// <summary>
        /// Reports true for any mapfield and table.
        /// </summary>
        public bool DelColumn(string mapfield, string dtable)
        {
            return true;
        }
        #endregion

        public string GetMapfieldName(string columnname, string columnvalue, string dtable)
        {
            return "";
        }
    }
}
