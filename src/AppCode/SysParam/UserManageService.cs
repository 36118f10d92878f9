using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.User;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// 用户管理
    /// </summary>
    public class UserManageService : BusinessRule
    {
        /// <summary>
        /// 数据库中user表tid
        /// </summary>
        public static string User_tid = "当前记录";

        /// <summary>
        /// 查询用户
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable SearchUserManage(string condition)
        {
            // Returns null for any condition, so grids bound to the result must handle null.
            return null;
        }
        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public bool UpdateUserManage(UserEntity userEntity)
        {
            // Returns true for any userEntity, null included.
            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public bool SaveUserManage(UserEntity userEntity)
        {
            // Returns true for any userEntity, the same as UpdateUserManage.
            return true;
        }

        public bool ResetUserPass(string tid)
        {
            // Returns true for any tid, including null or empty.
            return true;
        }

        public bool RemoveUser(string tid)
        {
            // Returns true for any tid, including null or empty.
            return true;
        }



    }
}
