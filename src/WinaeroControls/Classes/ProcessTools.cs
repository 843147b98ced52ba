using System.Diagnostics;

namespace WinaeroControls.Classes {
    public static class ProcessTools {
        /// <summary>
        /// Starts the program without a window and does not wait for it.
        /// </summary>
        public static void StartHidden(string fileName, string arguments) {
            ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            Process.Start(info);
        }
    }
}
