/*
 * Runs the program's entry point on the host's UI thread and checks which message boxes and
 * windows it shows, and in what order. The cases cover an unsupported Windows version, the licence
 * prompt and the updates check against the proxy. Reset gives each test Windows 8, no accepted
 * licence and no served version.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using WinaeroControls.Classes;
using Xunit;

namespace StartupSound8.Tests {
    /// <summary>
    /// Program.Main: the version check, the freeware licence and the updates check, before the window.
    /// </summary>
    public class StartTests {
        /// <summary>
        /// The command StartHidden hands cmd.exe when the user agrees to read the news.
        /// </summary>
        const string News = "/c start http://vendor.example/comment.php?comment.news.1835";

        public StartTests() {
            Host.Reset();
        }

        [Fact]
        public void OtherWindowsVersionGetsTheMessageAndNoWindow() {
            // Without CurrentVersion, OSVersion returns Unknown, and the message names that value.
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", true).DeleteValue("CurrentVersion");
            Assert.Equal(new[] { "This application is designed to work only in Windows 8, your OS: Unknown" }, Host.OnUiThread(Host.StartProgram, DialogResult.OK));
        }

        [Fact]
        public void OSVersionReadsTheRegistry() {
            Registry.SetValue(Host.OSKey, "CurrentVersion", "6.1");
            Assert.Equal(AppManager.WindowsVersion.Win7, AppManager.OSVersion());
            Registry.SetValue(Host.OSKey, "CurrentVersion", "6.3");
            Assert.Equal(System.Environment.Is64BitOperatingSystem ? AppManager.WindowsVersion.Win8x64 : AppManager.WindowsVersion.Win8x86, AppManager.OSVersion());
            Registry.SetValue(Host.OSKey, "CurrentVersion", "10.0");
            Assert.Equal(AppManager.WindowsVersion.Unknown, AppManager.OSVersion());
        }

        [Fact]
        public void LicenceIsAskedUntilAccepted() {
            // A No stores nothing, so the licence is asked again on the next start. After one Yes,
            // later starts go straight to the window.
            string[] licence = Host.OnUiThread(Host.StartProgram, DialogResult.No).ToArray();
            Assert.Single(licence);
            Assert.Contains("freeware", licence[0]);
            Assert.Equal(licence, Host.OnUiThread(Host.StartProgram, DialogResult.No));
            Assert.Equal(new[] { licence[0], "Form1" }, Host.OnUiThread(Host.StartProgram, DialogResult.Yes));
            Assert.Equal(new[] { "Form1" }, Host.OnUiThread(Host.StartProgram, DialogResult.No));
        }

        [Fact]
        public void NewerVersionIsOfferedAndItsNewsOpened() {
            Eulas.AcceptFreewareEULA();
            // The program treats 1.0.1 as newer than itself, unlike 1.0.0 in the next test.
            Host.ServedVersion = "1.0.1";
            string[] shown = Host.OnUiThread(Host.StartProgram, DialogResult.Yes).ToArray();
            Assert.Equal(2, shown.Length);
            Assert.Contains("1.0.1", shown[0]);
            Assert.Equal("Form1", shown[1]);
            Assert.Equal(News, Host.CmdLine());
        }

        [Fact]
        public void SameVersionOrFailedRequestShowsOnlyTheWindow() {
            Eulas.AcceptFreewareEULA();
            Host.ServedVersion = "1.0.0";
            Assert.Equal(new[] { "Form1" }, Host.OnUiThread(Host.StartProgram, DialogResult.Yes));
            // With null the proxy answers 404, so DownloadString throws, yet only the window
            // shows.
            Host.ServedVersion = null;
            Assert.Equal(new[] { "Form1" }, Host.OnUiThread(Host.StartProgram, DialogResult.Yes));
            // Both starts reached the proxy, so the check ran even when it failed.
            Assert.Equal(2, Host.Requests);
        }
    }
}
