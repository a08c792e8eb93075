/*
 * Runs the built uninstaller twice: once with the repository's stubs folder put before PATH,
 * expecting the msiexec arguments in its output, and once with the plain PATH, expecting a start
 * error.
 */
using System;
using System.IO;

using Xunit;

namespace ObnoLix.Tests
{
    public class UninstallerTests
    {
        [Fact]
        public void UninstallerHandsTheProductToMsiexecOrReportsItMissing()
        {
            string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObnoLix.Uninstall.exe");
            string sPath = Environment.GetEnvironmentVariable("PATH");
            Assert.Contains("/x {541C2616-E4A2-4E30-A5C0-B9DEC0816B46} /qf", ViewerTests.Run(sExe, "", Path.Combine(ViewerTests.REPO_ROOT, "stubs") + ":" + sPath));
            Assert.Contains("Error starting process (msiexec.exe).", ViewerTests.Run(sExe, "", sPath));
        }
    }
}
