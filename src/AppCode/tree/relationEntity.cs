namespace Com.TELMEBEX.AppCode.tree
{
	/// <summary>
	/// 描    述：关系实体
	/// </summary>
	public class relationEntity
	{
		/// <summary>
		/// 流水号
		/// </summary>
		public string Tid{ get; set; }
		/// <summary>
		/// 父记录ID
		/// </summary>
		public string Faid{ get; set; }
		/// <summary>
		/// 子记录ID
		/// </summary>
		public string Childid{ get; set; }
		/// <summary>
		/// 子记录
		/// </summary>
		public string Childtext{ get; set; }
		/// <summary>
		/// 父记录文字
		/// </summary>
		public string Faidtext{ get; set; }
	}
}
