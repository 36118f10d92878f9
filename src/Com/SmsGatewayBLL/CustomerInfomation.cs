using System.Data;
using Com.Server.AppCode.DAO;
using Com.SmsEntity;

namespace Com.SmsGatewayBLL
{
    /// <summary>
    /// Reads and saves one unit of sysunitsection as a CustomerInfo.
    /// </summary>
    public static class CustomerInfomation
    {
        /// <summary>
        /// The unit of that id (null when there is none), read through db or, when null, a new
        /// data operator.
        /// </summary>
        public static CustomerInfo GetEntityObjectInfo(DataOperator db, string id)
        {
            DataTable dt = (db ?? new DataOperator()).ExecuteDataTable("select FUnitID, FName, FCode from sysunitsection where FUnitID = @p0", id);
            if (dt.Rows.Count == 0)
                return null;
            return new CustomerInfo { FUnitID = id, FName = dt.Rows[0]["FName"].ToString(), FCustomerName = dt.Rows[0]["FCode"].ToString() };
        }

        /// <summary>
        /// Saves the unit's name and code.
        /// </summary>
        public static bool UpdateEntityObjectInfo(CustomerInfo info, DataOperator db)
        {
            return (db ?? new DataOperator()).ExecuteNonQuery("update sysunitsection set FName = @p0, FCode = @p1 where FUnitID = @p2", info.FName, info.FCustomerName, info.FUnitID) > 0;
        }
    }
}
