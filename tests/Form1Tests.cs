/*
 * Drives Form1 by reflection on the host's UI thread. The tests check its controls, that the
 * disable button follows whether the logon task exists, that setting a sound rewrites the script
 * and leaves one task, that task errors escape, and that the updates box switches the start-up
 * check. Each test starts from Host.Reset.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WinaeroControls;
using WinaeroControls.API;
using WinaeroControls.Classes;
using Xunit;

namespace StartupSound8.Tests {
    public class Form1Tests {
        /// <summary>
        /// The XML file that the schtasks on PATH keeps for the per-user logon task; the tests read
        /// it back.
        /// </summary>
        readonly string task = Path.Combine(Host.Tasks, "Logon Sound " + Environment.UserName + ".xml");

        public Form1Tests() {
            Host.Reset();
        }

        /// <summary>
        /// Opens a fresh window on a UI thread of its own and disposes it after action; OnUiThread
        /// rethrows any failure on the test thread.
        /// </summary>
        static void WithWindow(Action<Form1> action) {
            Host.OnUiThread(() => {
                using (Form1 form = new Form1()) {
                    form.Show();
                    action(form);
                }
            });
        }

        [Fact]
        public void WindowShowsItsControlsAndDisableFollowsTheTask() {
            WithWindow(form => {
                CommandLinkButton set = Host.Get<CommandLinkButton>(form, "btnSetSound"), disable = Host.Get<CommandLinkButton>(form, "btnDisableSound");
                Assert.Equal("Set Startup Sound|Browse for a file which will be played at Windows startup", set.Text + "|" + set.NoteText);
                Assert.Equal("Disable Startup Sound|Restore the default behavior", disable.Text + "|" + disable.NoteText);
                Assert.True(Host.Get<LinkLabelEx>(form, "lnkGetSounds").Visible && Host.Get<CheckBoxEx>(form, "chkDisableUpdates").Visible);
                Assert.True(Host.Get<WinaeroStatusBar>(form, "winaeroStatusBar1").Visible);
                // Reset leaves no logon task, so the disable button starts off.
                Assert.False(disable.Enabled);
            });
            // A task created outside the window enables the button in a window opened afterwards.
            Assert.Equal("", SchTasks.CreateBasicTask("Logon Sound " + Environment.UserName, "wscript.exe", "x.vbs", "", true, "<Triggers/>"));
            WithWindow(form => Assert.True(Host.Get<CommandLinkButton>(form, "btnDisableSound").Enabled));
        }

        [Fact]
        public void SetSoundWritesTheScriptAndOneLogonTaskThenDisableDeletesIt() {
            WithWindow(form => {
                Host.Call(form, "CreateSoundEvents", "/sounds/first.wav");
                // The second call must leave a single task, with the script pointing at the newer
                // sound.
                Host.Call(form, "CreateSoundEvents", "/sounds/second.wav");
                Host.Call(form, "SetButtonsState");
                string script = Path.Combine(Host.Root, "appdata") + "\\StartupSound8\\LogonSound.vbs";
                Assert.Contains("oSpFileStream.Open \"/sounds/second.wav\"", File.ReadAllText(script, Encoding.Unicode));
                Assert.Single(Directory.GetFiles(Host.Tasks));
                string xml = File.ReadAllText(task, Encoding.Unicode);
                Assert.Contains("EventID=7001", xml);
                // The quotes around the script path appear as &quot; because
                // SecurityElement.Escape encodes them.
                Assert.Contains("<Command>wscript.exe</Command><Arguments>&quot;" + script + "&quot;</Arguments>", xml);
                Button disable = Host.Get<CommandLinkButton>(form, "btnDisableSound");
                Assert.True(disable.Enabled);
                disable.PerformClick();
                Assert.False(File.Exists(task) || disable.Enabled);
            });
        }

        [Fact]
        public void TaskCreationErrorIsThrown() {
            // A plain file where the task folder should be makes task creation fail, and the
            // window must let that error escape.
            File.WriteAllText(Host.Tasks, "");
            try {
                Exception error = Assert.ThrowsAny<Exception>(() => WithWindow(form => Host.Call(form, "CreateSoundEvents", "/sounds/first.wav")));
                Assert.Contains("FileExistsError", error.Message);
            } finally {
                File.Delete(Host.Tasks);
            }
            // An unclosed triggers fragment yields error text instead of "".
            Assert.Contains("malformed", SchTasks.CreateBasicTask("Logon Sound test", "wscript.exe", "x.vbs", "", true, "<Triggers>"));
        }

        [Fact]
        public void GetMoreSoundsOpensThePageThroughCmd() {
            WithWindow(form => Host.Call(form, "lnkGetSounds_LinkClicked", null, null));
            // The link opens the page through cmd.exe's start, and the host's cmd.exe records that
            // command.
            Assert.Equal("/c start http://winsounds.com", Host.CmdLine());
        }

        [Fact]
        public void DisableUpdatesBoxStopsTheCheckUntilUnticked() {
            Eulas.AcceptFreewareEULA();
            Host.ServedVersion = "1.0.0";
            WithWindow(form => Host.Get<CheckBoxEx>(form, "chkDisableUpdates").Checked = true);
            // With the box ticked, start-up goes straight to the window and never asks the proxy
            // for a version.
            Assert.Equal(new[] { "Form1" }, Host.OnUiThread(Host.StartProgram));
            Assert.Equal(0, Host.Requests);
            WithWindow(form => {
                CheckBox box = Host.Get<CheckBoxEx>(form, "chkDisableUpdates");
                Assert.True(box.Checked);
                box.Checked = false;
            });
            Host.OnUiThread(Host.StartProgram);
            Assert.Equal(1, Host.Requests);
        }
    }
}
