using System.Data;
using Com.Server.AppCode.Rule;
namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// Service for user rights and user lookup.
    /// </summary>
    public class RightService : BusinessRule
    {
        #region 添加用户组限
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddUserRight(RightEntity rightEntity)
        {
            // Returns true for any entity, including null.
            return true;
        }
        #endregion

        #region 查询用户权限
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetUserRight(string username)
        {
            return DataOperator.ExecuteDataTable("select * from UserRight where Username = @p0", username);
        }
        #endregion
      
        #region 查询用户表
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetUser(string vwhere)
        {
            // Returns null for any vwhere.
            return null;
        }
        #endregion
    }
}
