/*
 * Checks a user name and password against the Users table and keeps one static UserEntity shared
 * by every instance. UserLogin is the only method that queries the database. GetUserInfo hands
 * back the static userEntity, and the remaining methods return true or null without using their
 * arguments.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.User;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.User
{
    public class UserService : BusinessRule
    {
        /// <summary>
        /// Created once, when the class is first used. GetUserInfo returns this same object, so
        /// changes made through it are seen by every later caller.
        /// </summary>
        public static UserEntity userEntity = new UserEntity();

        public bool RegistUserInfo(UserEntity objUser)
        {
            return true;
        }

        public bool IsRegistUser()
        {
            return true;
        }

        public DataTable SearchUserList()
        {
            return null;
        }

        public DataTable SearchUserList_ByGroup()
        {
            return null;
        }

        public DataTable getuser(string vwhere)
        {
            return null;
        }

        public bool UserLogin(UserEntity objUser)
        {
            // Login succeeds when at least one row matches both values, so duplicate rows still
            // give true and no match gives false. Name and password are passed as separate
            // arguments for @p0 and @p1.
            DataTable dt = DataOperator.ExecuteDataTable("select * from Users where UserName = @p0 and UserPass = @p1", objUser.UserName, objUser.UserPass);
            return dt.Rows.Count > 0;
        }

        private void InitUserInfo()
        {
        }

        public bool UpdateUserInfo(UserEntity objUser)
        {
            return true;
        }

        public bool UpdateUserPass(UserEntity objUser)
        {
            return true;
        }

        public bool UpdateUserPass(string UserName, string UserPass)
        {
            return true;
        }

        public UserEntity GetUserInfo()
        {
            return userEntity;
        }
        /// <summary>
        /// 获取用户昵称
        /// </summary>
        /// <returns></returns>
        public string GetNick()
        {
            return null;
        }
        public string GetUserName(string Email)
        {
            return null;
        }
    }
}
