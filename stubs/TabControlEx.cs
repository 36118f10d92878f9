// Stand-in for CSharpWin.TabControlEx, an outside tab control library that cannot be had here:
// a plain TabControl, which is all the program's code asks of it.
namespace CSharpWin
{
    public class TabControlEx : System.Windows.Forms.TabControl
    {
    }
}
