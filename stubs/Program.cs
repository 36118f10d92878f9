// Entry point of the stand-ins' assembly; the gateway stand-in starts here.
namespace Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
        }
    }
}
