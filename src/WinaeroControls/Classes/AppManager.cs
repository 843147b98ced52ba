using System;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WinaeroControls.Classes {
    public static class AppManager {
        public enum WindowsVersion { Unknown, Win7, Win8x86, Win8x64 }

        /// <summary>
        /// Per-user settings key of the program: the licence record and the updates check state.
        /// </summary>
        internal static string SettingsKey {
            get { return @"HKEY_CURRENT_USER\Software\" + Application.ProductName; }
        }

        /// <summary>
        /// The Windows version as the registry records it.
        /// </summary>
        public static WindowsVersion OSVersion() {
            object version = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentVersion", null);
            switch (version as string) {
                case "6.1":
                    return WindowsVersion.Win7;
                case "6.2":
                case "6.3":
                    return Environment.Is64BitOperatingSystem ? WindowsVersion.Win8x64 : WindowsVersion.Win8x86;
                default:
                    return WindowsVersion.Unknown;
            }
        }

        public static bool isUpdatesCheckEnabled() {
            return Convert.ToInt32(Registry.GetValue(SettingsKey, "DisableUpdatesCheck", 0)) == 0;
        }

        public static void ChangeUpdatesCheckState(bool disable) {
            Registry.SetValue(SettingsKey, "DisableUpdatesCheck", disable ? 1 : 0);
        }

        /// <summary>
        /// Downloads the newest version number from updatesUrl; when it is newer than this program's,
        /// asks the user and on Yes opens newsUrl. Does nothing while the check is switched off.
        /// </summary>
        public static void CheckForUpdates(string updatesUrl, string newsUrl) {
            if (!isUpdatesCheckEnabled()) return;
            string latest;
            using (WebClient client = new WebClient()) {
                latest = client.DownloadString(updatesUrl).Trim();
            }
            if (new Version(latest) <= new Version(Application.ProductVersion)) return;
            if (MessageBox.Show("A new version " + latest + " of " + Application.ProductName + " is available. Read about it now?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) {
                ProcessTools.StartHidden("cmd.exe", "/c start " + newsUrl);
            }
        }
    }
}
