using System.Windows.Forms;
namespace Com.TELMEBEX.AppCode.SysParam
{
	/// <summary>
	/// Has only static members, so call it on the class.
	/// </summary>
	public class HelpService
	{
		public static void GetHelpService(string flag)
		{
		}
	}
}
