using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SmartPark.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ReportCrash_LeavesOneNewReportWithTheMessages()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "crash-reports");
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];

            Program.ReportCrash(new InvalidOperationException("boom in test"), "while testing");

            var report = File.ReadAllText(Assert.Single(Directory.GetFiles(folder).Except(before)));
            Assert.Contains("boom in test", report);
            Assert.Contains("while testing", report);
        }
    }
}
