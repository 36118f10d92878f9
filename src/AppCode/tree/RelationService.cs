/*
 * Declares tree-node operations on relationEntity values. AddTreeNode and DeleteNode return true
 * and GetRelation returns null, and none of them use their arguments or the database.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.tree
{
    /// <summary>
    /// 用于树的操作,增加，删除节点
    /// </summary>
    public class relationService : BusinessRule
    {
        public bool AddTreeNode(relationEntity relEntity)
        {
            return true;
        }

        /// <summary>
        /// 删除树节点,分为删除工作岗位,工种分类
        /// </summary>
        /// <param name="cond">条件,add_tid = '" + add_tid + "'"</param>
        /// <param name="vtable">表名</param>
        public bool DeleteNode(string cond, string vtable)
        {
            return true;
        }

        /// <summary>
        /// Always returns null, so callers must handle a null table.
        /// </summary>
        public DataTable GetRelation(string cond)
        {
            return null;
        }
    }
}
