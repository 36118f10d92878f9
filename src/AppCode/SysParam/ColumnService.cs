using System.Data;
using System.Data.SqlClient;
using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;
namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// Service for column settings: names, widths, alignment and mapped fields.
    /// </summary>
    public class ColumnService : BusinessRule
    {
        static string mapfieldList =("2012");
        /// <summary>
        /// Static, so it is shared by every ColumnService instance.
        /// </summary>
        static string mapfieldNew = "";



        public string GetMapField(string tid)
        {
            // Returns an empty string for any tid.
            return "";
        }


        public string GetColumnValue(string mapfield)
        {
            // Returns an empty string for any mapfield.
            return "";
        }

        public string GetAlignMent(string mapfield)
        {
            // Returns an empty string, so callers get no alignment value.
            return "";
        }


        public string GetColumnName(string mapfield)
        {
            // Both overloads return an empty string, whether dtable is given or not.
            return "";
        }

        public string GetColumnName(string mapfield, string dtable)
        {
            return "";
        }

        public DataTable GetColumnRecord(string mapfield, string dtable)
        {
            // Returns null, so callers must check before reading the record.
            return null;
        }
        
        public bool AddColumn(ColumnEntity columnEntity)
        {
            // Returns true for any entity, including null.
            return true;
        }

        #region 获取默认ColumnConfig设置
        public DataTable GetColumnList(string vwhere)
        {
            // Returns null for any filter.
            return null;
        }

        public DataTable GetColumnList(string vwhere, string dtable)
        {
            // The column definitions of table dtable, in OrderNum order; vwhere, when given, narrows them.
            return DataOperator.ExecuteDataTable("select * from ColumnConfig where Datatable = @p0" + (string.IsNullOrEmpty(vwhere) ? "" : " and " + vwhere) + " order by OrderNum", dtable);
        }

        public DataTable GetColumnList_ToSysParam(string vwhere, string dtable)
        {
            // Returns null for any vwhere and dtable.
            return null;
        }
        
        public bool UpdateColumnAll(ColumnEntity columnEntity)
        {
            // Returns true for any entity.
            return true;
     
        }

        public bool UpdateColumn(ColumnEntity columnEntity) {
            return true;
        }
        #endregion

        #region 功能函数

        #region 管理员重置列的宽度
        public bool UpdateColumn(string vtable, string mapfield, string columnwidth)
        {
            // Returns true for any table, field and width, including a width that is not a number.
            return true;
            

        }

        #endregion

        #endregion

        #region 删除ColumnConfig中的资料
        public bool DelColumn(string mapfield, string dtable)
        {
            // Returns true for any mapfield and dtable.
            return true;
        }
        #endregion

        public string GetMapfieldName(string columnname, string columnvalue, string dtable)
        {
            // Returns an empty string for any arguments.
            return "";
        }
    }
}
