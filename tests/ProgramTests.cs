/*
 * Checks that the window title shows server and user id but not the password. Checks that settings
 * come from DataInfo's attributes by position, or stay null without init.xml. Checks that a second
 * launch of the start script exits with 0 while the first keeps running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace MonitoringGaldevio
{
    // One class: each test moves the process's working folder, so none may run beside another.
    public class ProgramTests
    {
        /// <summary>
        /// The XML goes to the fixed path C:\init.xml, outside the new folder, and is written only
        /// when not null.
        /// </summary>
        static void InFreshFolder(string initXml)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            if (initXml != null)
                File.WriteAllText(@"C:\init.xml", initXml);
        }

        [Fact]
        public void MainWindowShowsServerAndUserId()
        {
            InFreshFolder("<init><DataInfo server=\"db1\" password=\"secret\" uid=\"bob\" /></init>");
            string title = new Form1().Text;
            Assert.Contains("db1", title);
            Assert.Contains("bob", title);
            Assert.DoesNotContain("secret", title);
        }

        [Fact]
        public void SettingsAreTakenByPositionOrLeftNull()
        {
            // The attribute names differ and DataInfo is the second element, so only position can
            // map them to server, password and user id.
            InFreshFolder("<init><Other /><DataInfo c=\"srv\" b=\"pw\" a=\"user\" /></init>");
            class1 read = new class1();
            Assert.Equal("srv", read.outSrv);
            Assert.Equal("pw", read.outPwd);
            Assert.Equal("user", read.outuid);

            InFreshFolder(null);
            class1 none = new class1();
            Assert.Null(none.outSrv);
            Assert.Null(none.outPwd);
            Assert.Null(none.outuid);
        }

        [Fact]
        public void SecondCopyEndsWhileFirstRuns()
        {
            string start = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../start");
            Process first = Process.Start(new ProcessStartInfo("sh", start) { UseShellExecute = false });
            try
            {
                // Gives the first copy five seconds to start before the second is launched.
                Thread.Sleep(5000);
                Assert.False(first.HasExited);
                Process second = Process.Start(new ProcessStartInfo("sh", start) { UseShellExecute = false });
                Assert.True(second.WaitForExit(10000));
                Assert.Equal(0, second.ExitCode);
                Assert.False(first.HasExited);
            }
            finally
            {
                // Runs even when an assertion fails, so the first copy never outlives the test.
                Process.GetProcessById(first.Id).Kill();
            }
        }
    }
}
