// Stand-in for the Tormera Notifier program: it stays up until it is ended.
using System.Threading;

namespace ZenviVo
{
    internal static class Program
    {
        private static void Main()
        {
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
