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
            return null;
        }
        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public bool UpdateUserManage(UserEntity userEntity)
        {
            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public bool SaveUserManage(UserEntity userEntity)
        {
            return true;
        }

        public bool ResetUserPass(string tid)
        {
            return true;
        }

        public bool RemoveUser(string tid)
        {
            return true;
        }



    }
}
