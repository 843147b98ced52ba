/*
 * Drives schtasks.exe as a child process to create, query and delete scheduled tasks by name.
 * CreateBasicTask wraps the caller's trigger fragment in a full task definition, writes it to a
 * temporary UTF-16 file and passes that file to /Create. Every command goes through Run, which
 * maps the exit code to an empty string on success or to the tool's error text.
 */
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Text;

namespace WinaeroControls.API {
    /// <summary>
    /// Task Scheduler tasks, through Windows' schtasks.exe.
    /// </summary>
    public static class SchTasks {
        /// <summary>
        /// Creates the task that runs program with arguments on the given &lt;Triggers&gt; fragment, with the highest
        /// privileges when elevated. Returns "" on success, else schtasks' error text.
        /// </summary>
        public static string CreateBasicTask(string name, string program, string arguments, string workingDirectory, bool elevated, string triggers) {
            // Program, arguments and working directory are XML-escaped, but triggers is spliced in
            // raw, so it must already be a well-formed element. An empty working directory leaves
            // the element out.
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>\r\n" +
                "<Task version=\"1.2\" xmlns=\"http://schemas.microsoft.com/windows/2004/02/mit/task\">" + triggers +
                "<Principals><Principal id=\"Author\"><LogonType>InteractiveToken</LogonType><RunLevel>" + (elevated ? "HighestAvailable" : "LeastPrivilege") + "</RunLevel></Principal></Principals>" +
                "<Actions Context=\"Author\"><Exec><Command>" + SecurityElement.Escape(program) + "</Command><Arguments>" + SecurityElement.Escape(arguments) + "</Arguments>" +
                (workingDirectory.Length > 0 ? "<WorkingDirectory>" + SecurityElement.Escape(workingDirectory) + "</WorkingDirectory>" : "") +
                "</Exec></Actions></Task>";
            string file = Path.GetTempFileName();
            try {
                // Encoding.Unicode writes UTF-16 with a byte order mark, which matches the
                // encoding the XML declaration names.
                File.WriteAllText(file, xml, Encoding.Unicode);
                return Run("/Create /TN \"" + name + "\" /XML \"" + file + "\"");
            } finally {
                // The temporary file is removed whether /Create succeeded, failed or threw.
                File.Delete(file);
            }
        }

        public static bool CheckTaskExistance(string name) {
            // Any failed query, not only a missing task, reads as false.
            return Run("/Query /TN \"" + name + "\"") == "";
        }

        public static void DeleteBasicTask(string name) {
            Run("/Delete /TN \"" + name + "\" /F");
        }

        /// <summary>
        /// Runs schtasks.exe; "" when it succeeds, else its error text.
        /// </summary>
        static string Run(string arguments) {
            ProcessStartInfo info = new ProcessStartInfo("schtasks.exe", arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info)) {
                // Standard output is drained and discarded; only standard error feeds the result.
                process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd().Trim();
                process.WaitForExit();
                if (process.ExitCode == 0) return "";
                // A failure with an empty error stream still gives non-empty text, so callers only
                // need to compare with "".
                return error.Length > 0 ? error : "schtasks.exe exited with code " + process.ExitCode;
            }
        }
    }
}
