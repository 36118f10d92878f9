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
        /// Built once when the type is first used and shared by every UserService instance. Because
        /// it is public and static, any code can replace it.
        /// </summary>
        public static UserEntity userEntity = new UserEntity();

        public bool RegistUserInfo(UserEntity objUser)
        {
            // Returns true for any objUser, null included.
            return true;
        }

        public bool IsRegistUser()
        {
            // Returns true on every call, whatever is stored.
            return true;
        }

        public DataTable SearchUserList()
        {
            // Returns null, so callers must test for it before binding a list.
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
            DataTable dt = DataOperator.ExecuteDataTable("select * from Users where UserName = @p0 and UserPass = @p1", objUser.UserName, objUser.UserPass);
            return dt.Rows.Count > 0;
        }

        private void InitUserInfo()
        {
        }

        public bool UpdateUserInfo(UserEntity objUser)
        {
            // Returns true for any objUser.
            return true;
        }

        public bool UpdateUserPass(UserEntity objUser)
        {
            return true;
        }

        public bool UpdateUserPass(string UserName, string UserPass)
        {
            // This overload takes a name and password. Like the entity overload, it returns true
            // for all inputs.
            return true;
        }

        public UserEntity GetUserInfo()
        {
            // Returns the shared static field, so every caller sees whatever user was last stored
            // there.
            return userEntity;
        }
        /// <summary>
        /// 获取用户昵称
        /// </summary>
        /// <returns></returns>
        public string GetNick()
        {
            // Returns null, so callers that display the nick need a fallback.
            return null;
        }
        public string GetUserName(string Email)
        {
            // Returns null for every Email, including one that matches no user.
            return null;
        }
    }
}
