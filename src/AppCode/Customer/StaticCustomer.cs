/*
 * Declares statistic queries over customers, each taking a condition with start and end dates,
 * plus an extra xg argument for StaticXgtj. Every method returns null, so callers receive no table
 * and must handle null.
 */
namespace Com.TELMEBEX.AppCode.Customer
{
    using System.Data;

    public class StaticCustomer : Com.Server.AppCode.Rule.BusinessRule
    {
        public DataTable StaticInputList(string condition, string startdate, string enddate)
        {
            return null;
        }

        public DataTable StaticVisitList(string condition, string startdate, string enddate)
        {
            return null;
        }

        public DataTable StaticMoveList(string condition, string startdate, string enddate)
        {
            return null;
        }

        public DataTable StaticCJList(string condition, string startdate, string enddate)
        {
            return null;
        }

        public DataTable StaticSaleList(string condition, string startdate, string enddate)
        {
            return null;
        }

        public DataTable StaticMoneyList(string condition, string startdate, string enddate)
        {
            return null;
        }

        public DataTable StaticXgtj(string condition, string startdate, string enddate, string xg)
        {
            return null;
        }
    }
}
