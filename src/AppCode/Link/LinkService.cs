/*
 * Builds menu and link data from the Param and PM tables for a parameter group posted in the form;
 * text values are quote-escaped with SqlText before being placed in SQL literals.
 */
namespace Com.TELMEBEX.AppCode.Link
{
    using Com.AppCode.Link;
    using Com.TELMEBEX.AppCode.SysParam;
    using System;
    using System.Data;

    public class LinkService : Com.Server.AppCode.Rule.BusinessRule
    {
        public static string ParamGroup = "";
        public static string ParamName = "";
        public static string Remark = "";
        public static string SubMenu = "";

        private static string SqlText(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// fun plays no part; the group comes from a resource-named form field and the first
        /// matching sql value is returned.
        /// </summary>
        public string GetSql(string fun)
        {
            return base.DataOperator.OqlSelectValue("DistributeOnDataColumn", "sql", "paramgroup='" + SqlText(base.Request.Forms[ResourceStrings.Get(0x211a)]) + "'");
        }

        public DataTable Search_ParamSetup(string paramgroup)
        {
            return base.DataOperator.OqlSelect(ResourceStrings.Get(0x1ea1), "ParamName,URLPath,ParamGroup", "ParamGroup = '" + SqlText(paramgroup) + "' ");
        }

        public string GetParam_SystemName()
        {
            return base.Request.Forms["parameter"];
        }

        public string GetLinkUrl()
        {
            string projectName = base.Request.Forms["parameter"];
            // Only admins asking for the resource-named project get the first suffix; everyone
            // else, and every other project, gets the second.
            if ((projectName == ResourceStrings.Get(0x1ece)) && new DataOperator().IsAdminUser())
            {
                return (projectName + ResourceStrings.Get(0x1ee5));
            }
            return (projectName + ResourceStrings.Get(0x1ee8));
        }

        public Com.AppCode.Link.LinkEntity GetLinkEntity(string fun)
        {
            // url and remark are fetched with two queries on the same group and name; submenu
            // defaults to a resource value when not posted.
            string paramGroup = base.Request.Forms["parameter"];
            string paramName = ResourceStrings.Get(0x1ece);
            string url = base.DataOperator.OqlSelectValue("Param", "url", "ParamGroup = '" + SqlText(paramGroup) + "' and ParamName = '" + SqlText(paramName) + "'");
            string subMenu = base.Request.Forms["submenu"];
            if (subMenu == null)
            {
                subMenu = ResourceStrings.Get(0x1ef8);
            }
            string remark = base.DataOperator.OqlSelectValue("Param", "remark", "ParamGroup = '" + SqlText(paramGroup) + "' and ParamName = '" + SqlText(paramName) + "'");
            return new Com.AppCode.Link.LinkEntity(paramGroup, subMenu, remark, url);
        }

        public DataTable GetMenuName(string paramGroup)
        {
            // Entries without a SubMenu are grouped under 其他资源.
            return base.DataOperator.OqlSelect(ResourceStrings.Get(0x1efa), "distinct  PM.ParamName,ifnull(Param.SubMenu ,'其他资源') SubMenu", " " + ResourceStrings.Get(0x1f31) + SqlText(paramGroup) + "' ");
        }

        public DataTable GetMainMenuName(string paramGroup, string subMenu)
        {
            string condition = " " + ResourceStrings.Get(0x1f31) + SqlText(paramGroup) + "' ";
            // One resource value for subMenu means no submenu filter; any other value adds it.
            if (subMenu != ResourceStrings.Get(0x1f6d))
            {
                condition = condition + ResourceStrings.Get(0x1f6f) + SqlText(subMenu) + "'";
            }
            // Missing remarks and URLs fall back to 暂无描述 and /Main/Main.html.
            return base.DataOperator.OqlSelect(ResourceStrings.Get(0x1efa), "PM.ParamValue ParamName,ifnull(Param.Remark ,'暂无描述') Remark,ifnull(Param.URL,'/Main/Main.html') URL ", condition);
        }
    }
}
