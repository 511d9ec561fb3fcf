using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SyvoNix.Tests
{
    public class CreateTruncatedFileTests
    {
        [Fact]
        public void KeepsTheLastLinesOfTheTailAndCopiesAFileThatFits()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string log = Path.Combine(folder, "long.log");
                string output = Path.Combine(folder, "long.out");
                File.WriteAllText(log, string.Join("\n", Enumerable.Range(0, 100).Select(i => "line" + i.ToString("D3"))));

                Module1.CreateTruncatedFile(log, output, 100, 5);
                Assert.Equal("line095\nline096\nline097\nline098\nline099", File.ReadAllText(output));

                Module1.CreateTruncatedFile(log, output, 100, 20);
                Assert.StartsWith("line088\n", File.ReadAllText(output));

                string shortLog = Path.Combine(folder, "short.log");
                File.WriteAllText(shortLog, "first\nsecond\nthird");
                Module1.CreateTruncatedFile(shortLog, output, 100, 10);
                Assert.Equal("first\nsecond\nthird", File.ReadAllText(output));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
