/*
 * Reads and writes the Salerecord table through DataOperator. Values go in as @p parameters, while
 * conditions supplied by callers are spliced in as SQL text. getSalerecordList returns one page of
 * rows and stores the total match count in the static recordcount, so paging links must read that
 * field after the call. GetSaleStaticInfo fills nine labels with sums over three date ranges built
 * by GetDateRange. Product lookup, insert, update and delete each run one statement; the remaining
 * members return fixed values.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DAO;

using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
namespace Com.TELMEBEX.AppCode.Salerecord
{
    public class SalerecordService : BusinessRule
    {
        static string vwhere = "((((c1_sign!='1' and c2_sign is null) or (c1_sign!='1' and c2_sign!='1'))  order by cast(p_to_time as datetime) desc )";
        static string seeid;
        static string mainkey;
        static string flag;
        /// <summary>
        /// Rows per page for getSalerecordList; being public and static, a change to it applies to
        /// every instance.
        /// </summary>
        public static int pagesize = 28;
        /// <summary>
        /// Number of records the last getSalerecordList condition matched, for the paging links.
        /// </summary>
        public static int recordcount;

        #region 执行列表查询
        public DataTable getSalerecordList(int flagPage, string condition, params object[] args)
        {
            // recordcount is set before the page is read, so it holds the full match total even
            // when the requested page comes back empty.
            recordcount = System.Convert.ToInt32(DataOperator.ExecuteScalar("select count(*) from Salerecord where " + condition, args));
            // The offset is (flagPage - 1) * pagesize; for example, page 3 with pagesize 28 gives
            // limit 56,28, which is rows 57 to 84. Rows with the same Saledate are ordered by Tid.
            return DataOperator.ExecuteDataTable("select Tid, Custname, Levelname, Productname, Receivable, Collections, Arrears, Saledate, Backdate, Remark, Username from Salerecord where " + condition + " order by Saledate desc, Tid desc limit " + (flagPage - 1) * pagesize + "," + pagesize, args);
        }
        #endregion

        #region 执行主体查询
        public DataTable SaleRecord_ExploreList()
        {
            return null;
        }

        public DataTable GetProductList()
        {
            return DataOperator.ExecuteDataTable("select Tid, Productname, Price, Unit from Product order by Tid");
        }

        public DataTable getSalerecordListBySeeid(string seeid)
        {
            return null;
        }

        public DataTable GetSaleHistory_ByProductid(string seeid, string productid)
        {
            return null;
        }

        /// <summary>
        /// Shows the user's receivable, collected and arrears totals of today, this month and all.
        /// </summary>
        public void GetSaleStaticInfo(Label lblReceivableToday, Label lblCollectionsToday, Label lblArrearsToday, Label lblReceivableMonth, Label lblCollectionsMonth, Label lblArrearsMonth, Label lblReceivableAll, Label lblCollectionsAll, Label lblArrearsAll, string username)
        {
            // Labels come in groups of three (receivable, collections, arrears), one group per
            // range, so range i and column j map to labels[i * 3 + j]; for example, month (i=1)
            // arrears (j=2) is labels[5].
            Label[] labels = { lblReceivableToday, lblCollectionsToday, lblArrearsToday, lblReceivableMonth, lblCollectionsMonth, lblArrearsMonth, lblReceivableAll, lblCollectionsAll, lblArrearsAll };
            string[] ranges = { "today", "month", "all" };
            for (int i = 0; i < ranges.Length; i++)
            {
                // ifnull turns an empty sum into 0, so a user with no sales still gets one row of
                // zeros and the Convert below never meets DBNull. Each value is shown with two
                // decimals; for example, 12.5 appears as 12.50.
                DataTable dt = DataOperator.ExecuteDataTable("select ifnull(sum(Receivable), 0), ifnull(sum(Collections), 0), ifnull(sum(Arrears), 0) from Salerecord where Username = @p0" + GetDateRange(ranges[i]), username);
                for (int j = 0; j < 3; j++)
                    labels[i * 3 + j].Text = System.Convert.ToDecimal(dt.Rows[0][j]).ToString("0.00");
            }
        }

        /// <summary>
        /// Returns an extra and-clause that is appended after the Username filter. today matches
        /// Saledate to the current date; month compares year and month as yyyymm text; any other
        /// value adds nothing, which gives all-time totals.
        /// </summary>
        private string GetDateRange(string dateRange)
        {
            if (dateRange == "today")
                return " and Saledate = curdate()";
            if (dateRange == "month")
                return " and date_format(Saledate, '%Y%m') = date_format(curdate(), '%Y%m')";
            return "";
        }

        public DataTable getSalerecordStatic()
        {
            return null;
        }

        #endregion

        public SalerecordEntity getSalerecordInfo()
        {
           return null;
        }

        public bool AddSalerecord(SalerecordEntity salerecordEntity)
        {
            SalerecordEntity e = salerecordEntity;
            // Saledate and Backdate pass through nullif, so an empty string is stored as null
            // rather than as an empty date. No Tid is supplied.
            return DataOperator.ExecuteNonQuery("insert into Salerecord (Seeid, Custname, Levelname, Productname, Receivable, Collections, Arrears, Saledate, Backdate, Remark, Username, Memberid) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, nullif(@p7, ''), nullif(@p8, ''), @p9, @p10, @p11)",
                e.Seeid, e.Custname, e.Levelname, e.Productname, e.Receivable, e.Collections, e.Arrears, e.Saledate, e.Backdate, e.Remark, e.Username, e.Memberid) > 0;
        }

        public bool deleteSalerecord(string vwhere, params object[] args)
        {
            // vwhere is spliced in as SQL text and args fill any @p placeholders it contains. The
            // result is true when at least one row was deleted.
            return DataOperator.ExecuteNonQuery("delete from Salerecord where " + vwhere, args) > 0;
        }

        public bool UpdateSalerecord(SalerecordEntity objSalerecordEntity)
        {
            SalerecordEntity e = objSalerecordEntity;
            // Parameters are numbered in argument order, with Tid first as @p0. Levelname,
            // Username, Seeid and Memberid are not changed, and empty dates again become null.
            return DataOperator.ExecuteNonQuery("update Salerecord set Custname = @p1, Productname = @p2, Receivable = @p3, Collections = @p4, Arrears = @p5, Saledate = nullif(@p6, ''), Backdate = nullif(@p7, ''), Remark = @p8 where Tid = @p0",
                e.Tid, e.Custname, e.Productname, e.Receivable, e.Collections, e.Arrears, e.Saledate, e.Backdate, e.Remark) > 0;
        }
    
        /// <summary>
        /// Returns its input unchanged.
        /// </summary>
        public static string ToDBC(string input)
        {
          
            return input;
        }

        #region 退款查询GridView列表
        public DataTable GetReturnDataList(string condition)
        {
            return null;
        }
        #endregion

        #region 输入退款信息
        public bool InsertReturnData(SalerecordEntity salerecordEntity)
        {
            return true;
        }
        #endregion

        #region 修改退款记录
        public bool UpdateReturnData(SalerecordEntity salerecordEntity)
        {
            return true;           
        }
        #endregion

        #region 删除退款记录
        public bool DeleteReturnData(string cond)
        {
            return true;
        }
        #endregion
    }
}
