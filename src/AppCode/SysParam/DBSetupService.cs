/*
 * Every member returns a fixed value and uses neither its arguments nor any connection.
 * Set_DBSetup gives 0, the two searches and GetUserConfig give null, CheckManage and
 * TestDBConnection give true, and the void methods return at once.
 */
using System.Data;


using Com.Server.AppCode.Rule;
namespace Com.TELMEBEX.AppCode.SysParam
{
    #region 数据库配置类
    public class DBSetupService : BusinessRule
    {
        #region 初始化和设置部分

        #region 初始化数据库配置
        public void Initial_DBSetup()
        {
        }
        #endregion

        #region 设置数据库配置
        /// <summary>
        /// The six connection arguments are neither stored nor checked, and the result is 0 for any
        /// input.
        /// </summary>
        public int Set_DBSetup(string dbType, string dbServer, string dbPort, string dbUser, string dbPass, string dbName)
        {
            return 0;
        }
        #endregion

        #region 搜索数据库配置
        public DataTable Search_DBSetup()
        {
            return null;

        }
        #endregion

        #region
        public DataTable Search_ShowOrHide()
        {
            return null;

        }
        #endregion

        #region 调用LoadDynamicTitle加载系统标题
        public void GetDBSetup()
        {
           
        }
        #endregion

        public bool CheckManage()
        {
            return true;
        }

        #endregion

        #region 检测和数据库服务连接
        public bool TestDBConnection()
        {
            return true;

        }
        #endregion

        #region 承载系统登录业务服务
        public void OpenDbFrom()
        {
        }
        private DataTable GetUserConfig()
        {
            return null;
        }

        public void GetPrivilegeParam() { }
        #endregion
    }
    #endregion 
}
