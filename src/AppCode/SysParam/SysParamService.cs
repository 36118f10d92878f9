/*
 * Serves system parameter rows, which are grouped by a PARAMGROUP value and ordered by TID. Only
 * GetParamList queries the database, through the DataOperator inherited from BusinessRule, and
 * GetMenuList passes straight through to it. Every other method returns a fixed true or null, or
 * does nothing, without reading its arguments. The static fields dtSysParam, Param_tid, usernum
 * and auditflag are shared by all instances, and no method here reads or writes them.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class SysParamService : BusinessRule
    {
        public bool AddParam(SysParamEntity objParam)
        {
            return true;
        }

        public bool saveMenuSet(SysParamEntity objParam)
        {
            return true;
        }

        public bool RemoteParam(string tid)
        {
            return true;
        }

        public DataTable GetParamList(string paramgroup)
        {
            // Rows are sorted by TID, so repeated calls for the same group list them in the same
            // order. paramgroup goes to ExecuteDataTable as a separate argument for the @p0
            // placeholder and is not joined into the SQL text.
            return DataOperator.ExecuteDataTable("select * from SysParam where PARAMGROUP = @p0 order by TID", paramgroup);
        }
        /// <summary>
        /// 工作流菜单
        /// </summary>
        /// <param name="paramgroup"></param>
        /// <returns></returns>
        public DataTable GetMenuList(string paramgroup)
        {
            // Runs the same query and ordering as GetParamList, so the menu entries for a group
            // are exactly that group's parameter rows.
            return GetParamList(paramgroup);
        }

        public DataTable GetDefineList(string paramgroup)
        {
            // Returns null, so any caller that uses the result must check for null first.
            return null;
        }
        public bool Updateparam(SysParamEntity objParam)
        {
            return true;
        }

        public bool UpdateBaseParamToTrue(string paramname_list)
        {
            return true;
        }

        public bool UpdateRemarkParam(SysParamEntity objParam)
        {
            return true;
        }

        public bool deleteMenuSet()
        {
            return true;
        }

        public bool UpdateParamMemberid()
        {
            return true;
        }

        public bool UpdateBaseParam(SysParamEntity objParam)
        {
            return true;
        }
        /// <summary>
        /// 设置短信预警
        /// </summary>
        /// <param name="paramname"></param>
        /// <param name="objParam"></param>
        /// <returns></returns>
        public bool SaveAlertSet(string paramname,string paramgroup, SysParamEntity objParam)
        {
            return true;
        }
         /// <summary>
         /// 获取所有日期类型字段
         /// </summary>
         /// <returns></returns>
        public DataTable GetDateColumnList()
        {
            return null;
        }

        /// <summary>
        /// 获取以逗号间隔的tid集合
        /// </summary>
        /// <param name="getObject">要修改的表名</param>
        /// <param name="ParamCondition">条件</param>
        /// <returns></returns>
        public string GetParam(string getObject, string ParamCondition)
        {
            return null;
        }
        public string GetParamInfo(string sFieldName, string sCondition)
        {
            return null;
        }

      /// <summary>
      /// 取系统参数值
      /// </summary>
      /// <param name="paramgroup"></param>
      /// <returns></returns>
        public string GetNewValue(string paramgroup)
        {
            return null;
        }

        /// <summary>
        /// Being static, this table and Param_tid below hold one value shared by every
        /// SysParamService instance for as long as the class is loaded.
        /// </summary>
        public static DataTable dtSysParam;
        public static string Param_tid = "当前记录";
        public string GetNewParamValue(string paramgroup)
        {
            return null;
        }
        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="pathform"></param>
        /// <param name="pathto"></param>
        public void testFile(string pathform,string pathto)
        {
            
        }

        public DataTable GetSysList(string vwhere)
        {
            return null;
        }

        /// <summary>
        /// 获取待审核数和用户人数
        /// </summary>
        /// <returns></returns>
        public string GetAuditAndUserNum()
        {
            return null;
        }

        // 提醒与消息
        public static string usernum = "";
        /// <summary>
        /// Like usernum above, this is a static string that starts empty and is shared by all
        /// instances.
        /// </summary>
        public static string auditflag = "";

        public string GetAuditAndUserNum_from_HTTP()
        {
            return null;
        }
    }
}
