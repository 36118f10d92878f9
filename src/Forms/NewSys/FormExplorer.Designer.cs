using Com.TELMEBEX.AppCode.CommFrom;

namespace Com.TELMEBEX.Forms.NewSys
{
	partial class FormExplorer
	{
		/// <summary>
		/// 由调用方设置："0" 显示第一页，其他值显示导入页。
		/// </summary>
		public static string entryMode = "";
		private CommonSet CommonSet = new CommonSet();
	}
}
