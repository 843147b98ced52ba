/*
 * Prepares the process once, before any test, and gives the tests shared helpers. The static
 * constructor checks HOME and puts a recording cmd.exe and the stubs folder on PATH. It also
 * points the registry, task folder and appdata under Root and starts a proxy thread. Reset clears
 * per-test state, and OnUiThread, Get and Call drive Form1 and its dialogs. Tests run one at a
 * time because they share all of this.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StartupSound8.Tests {
    /// <summary>
    /// The tests' Windows host: HOME (from test.runsettings), machine registry, task folder and %appdata% of their
    /// own, stubs/schtasks.exe on PATH, a cmd.exe that records its command line, and an HTTP proxy on 127.0.0.1
    /// that serves ServedVersion for any URL (404 while null).
    /// </summary>
    static class Host {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "StartupSound8.Tests");
        public static readonly string Tasks = Path.Combine(Root, "tasks"), Cmd = Path.Combine(Root, "cmd.log");
        public const string OSKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        public static string ServedVersion;
        /// <summary>
        /// The proxy thread increments this; tests read it after the start-up run has finished.
        /// </summary>
        public static int Requests;

        static Host() {
            // Personal resolves from HOME, so a mismatch means the run settings were not applied
            // and the tests would touch the real user's files.
            if (Environment.GetFolderPath(Environment.SpecialFolder.Personal) != Path.Combine(Root, "home"))
                throw new InvalidOperationException("Run the tests with test.runsettings, which gives them a HOME of their own.");
            string bin = Path.Combine(Root, "bin");
            Directory.CreateDirectory(bin);
            // The shell script overwrites cmd.log on each run, so CmdLine sees only the last
            // command.
            File.WriteAllText(bin + "/cmd.exe", "#!/bin/sh\necho \"$@\" > " + Cmd + "\n");
            Process.Start("chmod", "+x " + bin + "/cmd.exe").WaitForExit();
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            // bin comes first so its cmd.exe wins; the stubs folder supplies schtasks.exe.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("SCHTASKS_DIR", Tasks);
            Environment.SetEnvironmentVariable("appdata", Path.Combine(Root, "appdata"));
            // Port 0 lets the OS pick a free port, which http_proxy then points the program's
            // requests at.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
            new Thread(() => {
                while (true) {
                    using (TcpClient client = proxy.AcceptTcpClient())
                    using (StreamReader request = new StreamReader(client.GetStream())) {
                        // Skips the request line and headers up to the blank line; the URL is
                        // ignored.
                        while (request.ReadLine().Length > 0) { }
                        Requests++;
                        string version = ServedVersion;
                        // With HTTP/1.0 and no length, the client reads the body until the
                        // connection closes at the end of the using block.
                        byte[] response = Encoding.ASCII.GetBytes(version == null ? "HTTP/1.0 404 Not Found\r\n\r\n" : "HTTP/1.0 200 OK\r\n\r\n" + version);
                        client.GetStream().Write(response, 0, response.Length);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        // A Windows 8 machine and a user who has not started the program yet.
        public static void Reset() {
            // Dropping the settings key clears licence acceptance and the updates flag. Setting
            // 6.2 makes OSVersion report Windows 8.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\StartupSound8", false);
            Registry.SetValue(OSKey, "CurrentVersion", "6.2");
            foreach (string dir in new[] { Tasks, Path.Combine(Root, "appdata") })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            File.Delete(Cmd);
            ServedVersion = null;
            Requests = 0;
        }

        // The command line cmd.exe was started with, once it has run.
        public static string CmdLine() {
            // StartHidden does not wait, so this polls up to 100 × 50 ms = 5 s for the log, then
            // allows 100 ms for the write to finish.
            for (int i = 0; i < 100 && !File.Exists(Cmd); i++) Thread.Sleep(50);
            Thread.Sleep(100);
            return File.ReadAllText(Cmd).Trim();
        }

        /// <summary>
        /// Runs action on a UI thread of its own, answering each message box that opens with answer and closing
        /// each other window; returns the message box texts and window names in the order they showed.
        /// </summary>
        public static List<string> OnUiThread(Action action, DialogResult answer = DialogResult.None) {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            ExceptionDispatchInfo error = null;
            Thread thread = new Thread(() => {
                // A WinForms timer ticks on this thread's message loop, so it still fires while a
                // modal box or Application.Run is pumping messages.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true }) {
                    timer.Tick += (s, e) => {
                        // seen.Add is true only on the first sighting, so each form is reported
                        // once; ToArray copies OpenForms before any form closes.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToArray()) {
                            // Forms that carry the private msgbox_text field are answered as
                            // message boxes; every other form is named and closed.
                            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            shown.Add(text != null ? (string)text.GetValue(form) : form.Name);
                            if (text != null) form.DialogResult = answer;
                            else form.Close();
                        }
                    };
                    try {
                        action();
                    } catch (Exception e) {
                        // Invoke wraps exceptions, so the inner one is captured to keep its type
                        // and message.
                        error = ExceptionDispatchInfo.Capture(e is TargetInvocationException ? e.InnerException : e);
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) error.Throw();
            return shown;
        }

        public static void StartProgram() {
            // Runs the program's parameterless entry point on the calling thread.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        }

        public static T Get<T>(Form1 form, string field) {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Call(Form1 form, string method, params object[] args) {
            typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }
    }
}
