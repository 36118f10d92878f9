using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DAO;

using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
namespace Com.TELMEBEX.AppCode.Salerecord
{
    /// <summary>
    /// Service for sale and refund records.
    /// </summary>
    public class SalerecordService : BusinessRule
    {
        /// <summary>
        /// In SQL, c2_sign != '1' is not true when c2_sign is NULL, which is why the null case is
        /// listed as its own branch. The cast makes p_to_time sort as a date rather than character
        /// by character.
        /// </summary>
        static string vwhere = "((((c1_sign!='1' and c2_sign is null) or (c1_sign!='1' and c2_sign!='1'))  order by cast(p_to_time as datetime) desc )";
        /// <summary>
        /// Static, so shared by all SalerecordService instances.
        /// </summary>
        static string seeid;
        static string mainkey;
        static string flag;
        /// <summary>
        /// 28 rows per page, shared by every instance.
        /// </summary>
        static int pagesize = 28;

        #region 执行列表查询
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable getSalerecordList(int flagPage)
        {
            // Returns null for any flagPage.
            return null;
        }
        #endregion

        #region 执行主体查询
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable SaleRecord_ExploreList()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetProductList()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable getSalerecordListBySeeid(string seeid)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetSaleHistory_ByProductid(string seeid, string productid)
        {
            return null;
        }

        /// <summary>
        /// Sets no label text, so all nine labels keep whatever they showed before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetSaleStaticInfo(Label lblReceivableToday, Label lblCollectionsToday, Label lblArrearsToday, Label lblReceivableMonth, Label lblCollectionsMonth, Label lblArrearsMonth, Label lblReceivableAll, Label lblCollectionsAll, Label lblArrearsAll, string username)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetDateRange(string dateRange)
        {
            // Returns an empty string for any dateRange.
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable getSalerecordStatic()
        {
            return null;
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SalerecordEntity getSalerecordInfo()
        {
           return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddSalerecord(SalerecordEntity salerecordEntity)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool deleteSalerecord(string vwhere)
        {
            // Always false, whatever vwhere holds.
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateSalerecord(SalerecordEntity objSalerecordEntity)
        {
            // Always false for any entity.
            return false;
        }
    
        /// <summary>
        /// Returns input unchanged, so null in gives null out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDBC(string input)
        {
          
            return input;
        }

        #region 退款查询GridView列表
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetReturnDataList(string condition)
        {
            return null;
        }
        #endregion

        #region 输入退款信息
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool InsertReturnData(SalerecordEntity salerecordEntity)
        {
            // Returns true for any entity, including null.
            return true;
        }
        #endregion

        #region 修改退款记录
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateReturnData(SalerecordEntity salerecordEntity)
        {
            return true;           
        }
        #endregion

        #region 删除退款记录
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DeleteReturnData(string cond)
        {
            // Returns true for any cond.
            return true;
        }
        #endregion
    }
}
