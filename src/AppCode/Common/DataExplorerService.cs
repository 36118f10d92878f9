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
    /// <summary>
    /// Service for showing, importing and exporting table data.
    /// </summary>
    public class DataExplorerService : BusinessRule
    {
        #region 动态显示TAB
        public int ShowExplorerControl(string tbname, Panel frmPanel)
        {
            // Returns 0 and adds nothing to frmPanel.
            return 0;

        }
        #endregion
        #region 数据导入
        /// <summary>
        /// Does not open sFileName, so a missing file raises no error here.
        /// </summary>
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

        private bool CheckTableFields(string tbname, string fields)
        {
            // Returns true for any tbname and fields.
            return true;
        }

        private DataTable CreateImportTable(string tbname, string tmpTable)
        {
            // Returns null for any tbname and tmpTable.
            return null;
        }

        private void ClearTempTable(string tmpTable)
        {
            
        }

        private bool CreateExportTable(string tbname)
        {
            // Returns true for any tbname.
            return true;
        }

        private DataTable GetCustomerInfo(string vtable, string cond)
        {
            // Returns null, so callers must check before reading rows.
            return null;
        }

        private bool ClearImportData()
        {
            return true;
        }

        public bool deleteCFtmp()
        {
            // Returns true on every call.
            return true;
        }
    }
}
