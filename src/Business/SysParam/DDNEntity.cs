using System.Collections.Generic;
using System.Data;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Business.SysParam
{
	/// <summary>
	/// A data dictionary: its name and caption.
	/// </summary>
	public class DDNEntity
	{
		public string F_DDNAME { get; set; }
		public string T_CAPTION { get; set; }

		/// <summary>
		/// The dictionaries matching the condition, by name.
		/// </summary>
		public List<DDNEntity> GetDDNList(string where)
		{
			List<DDNEntity> list = new List<DDNEntity>();
			foreach (DataRow row in new DataOperator().OqlSelect("DDN", "F_DDNAME, T_CAPTION", where, "F_DDNAME").Rows)
				list.Add(new DDNEntity { F_DDNAME = row["F_DDNAME"].ToString(), T_CAPTION = row["T_CAPTION"].ToString() });
			return list;
		}
	}
}
