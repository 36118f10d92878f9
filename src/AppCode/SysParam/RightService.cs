/*
 * Keeps one UserRight row per user. AddUserRight deletes the user's existing rows and then inserts
 * the new one, GetUserRight reads them back by user name, and GetUser returns null.
 */
using System.Data;
using Com.Server.AppCode.Rule;
namespace Com.TELMEBEX.AppCode.SysParam
{
    public class RightService : BusinessRule
    {
        #region 添加用户组限
        public bool AddUserRight(RightEntity rightEntity)
        {
            // The user's rights are one row: the new one replaces what the user had.
            DataOperator.ExecuteNonQuery("delete from UserRight where Username = @p0", rightEntity.Username);
            // Success means exactly one inserted row. The delete's count is ignored, so a user
            // with no earlier rights still succeeds.
            return DataOperator.ExecuteNonQuery("insert into UserRight (Username, Righttype, Rightscope, Memberid) values (@p0, @p1, @p2, @p3)",
                rightEntity.Username, rightEntity.Righttype, rightEntity.Rightscope, rightEntity.Memberid) == 1;
        }
        #endregion

        #region 查询用户权限
        public DataTable GetUserRight(string username)
        {
            // Returns every UserRight column for the user, with no rows when the user has no
            // rights.
            return DataOperator.ExecuteDataTable("select * from UserRight where Username = @p0", username);
        }
        #endregion
      
        #region 查询用户表
        public DataTable GetUser(string vwhere)
        {
            return null;
        }
        #endregion
    }
}
