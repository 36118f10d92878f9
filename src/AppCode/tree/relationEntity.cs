/*
 * Plain string record linking a parent id and text to a child id and text, plus Tid.
 */
namespace Com.TELMEBEX.AppCode.tree
{
	/// <summary>
	/// Description of relationEntity.
	/// </summary>
	public class relationEntity
	{
		public string Tid{ get; set; }
		public string Faid{ get; set; }
		public string Childid{ get; set; }
		public string Childtext{ get; set; }
		public string Faidtext{ get; set; }
	}
}
