using System;
using System.IO;

namespace SyvoNix.Tests
{
    internal static class TestConsole
    {
        internal static string CaptureConsole(Action action)
        {
            TextWriter previous = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(previous);
            }
            return output.ToString();
        }
    }
}
