/*
 * Every member returns a fixed value and reads none of its arguments or any shared state.
 * ShowExplorerControl gives 0, the bool checks give true, the DataTable builders give null, and
 * the void import methods return at once. A caller therefore cannot take any result here as proof
 * that a file, table or field was checked or changed.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Com.TELMEBEX.AppCode.SysParam;
using Com.Server.AppCode.DAO;
using Com.Server.AppCode.Rule;

using GemBox.ExcelLite;
using Com.TELMEBEX.AppCode.Common;
namespace Com.TELMEBEX.AppCode.Common
{
    public class DataExplorerService : BusinessRule
    {
        #region 动态显示TAB
        public int ShowExplorerControl(string tbname, Panel frmPanel)
        {
            return 0;

        }
        #endregion
        #region 数据导入
        public void BeginImporter(Panel frmPanel, string sFileName, string tbname, string selectField, string condition)
        {
        }
        #endregion


        private void UpdateImportTable(DataTable dt, string tbname, string mapField)
        {
        }

        public void BeginImportData(string importFileName, string tbname)
        {
        }

        /// <summary>
        /// Reports true for any table name and field list, so no field set is ever rejected at this
        /// step.
        /// </summary>
        private bool CheckTableFields(string tbname, string fields)
        {
            return true;
        }

        /// <summary>
        /// Yields null for any input, so a caller must check the result before touching its rows.
        /// </summary>
        private DataTable CreateImportTable(string tbname, string tmpTable)
        {
            return null;
        }

        private void ClearTempTable(string tmpTable)
        {
            
        }

        private bool CreateExportTable(string tbname)
        {
            return true;
        }

        private DataTable GetCustomerInfo(string vtable, string cond)
        {
            return null;
        }

        private bool ClearImportData()
        {
            return true;
        }

        /// <summary>
        /// Reports true whether or not anything was deleted.
        /// </summary>
        public bool deleteCFtmp()
        {
            return true;
        }
    }
}
