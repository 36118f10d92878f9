using Com.TELMEBEX.AppCode.CommFrom;

namespace Com.TELMEBEX.Forms.NewSys
{
	partial class FormAddPatch
	{
		private CommonSet CommonSet = new CommonSet();
	}
}
