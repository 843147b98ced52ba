/*
 * Starts the application after a chain of checks. The OS version must be one of those listed, the
 * freeware EULA must be accepted, and then an update check runs. A failed version check or a
 * declined EULA ends Main before the form is created. Any exception thrown during these checks is
 * swallowed, and the main form opens anyway.
 */
using System;
using System.Windows.Forms;
using WinaeroControls.Classes;

namespace StartupSound8 {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try {
                //// Win8 check
                AppManager.WindowsVersion osVersion = AppManager.OSVersion();
                // Windows 7 and both Windows 8 editions pass; any other detected version is named
                // in the message and the app exits.
                if (!ArrayHelper.InArray(new AppManager.WindowsVersion[]{AppManager.WindowsVersion.Win7, AppManager.WindowsVersion.Win8x86, AppManager.WindowsVersion.Win8x64},  osVersion)) {
                    MessageBox.Show(Translator.TranslateMessage("only8", "This application is designed to work only in Windows 8") + ", your OS: " + osVersion.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // EULA
                if (!Eulas.isFreewareEULAAccepted()) {
                    if (!Eulas.ShowFreewareEULA()) {
                        Application.Exit();
                        return;
                    }
                    else
                        Eulas.AcceptFreewareEULA();
                }
                // Updates checker
                AppManager.CheckForUpdates("http://vendor.example/updates/ssnd8.txt", "http://vendor.example/comment.php?comment.news.1835");

            } catch {
                // not much to do here.
            }
            Application.Run(new Form1());
        }
    }
}
