/*
 * Lets the user pick a WAV file to play at logon and ties that choice to a per-user scheduled
 * task. Choosing a file writes a small VBScript that plays the file through SAPI, then registers a
 * task that runs it with wscript.exe when a Winlogon event 7001 appears in the System log.
 * Disabling deletes that task. After each action, the Disable button is enabled only while the
 * task exists. A checkbox mirrors and toggles the update-check setting.
 */
using System;
using System.Windows.Forms;
using System.IO;
using WinaeroControls.API;
using WinaeroControls.Classes;

namespace StartupSound8 {
    public partial class Form1 : WinaeroControls.FormEx {

        /// <summary>
        /// The folder is named after the product, so the script path is the same on every run and
        /// the task always points at the same file.
        /// </summary>
        string ScriptPath = Environment.ExpandEnvironmentVariables("%appdata%") + "\\" + Application.ProductName;

        String ScriptName = "LogonSound.vbs";

        /// <summary>
        /// Including the user name gives each account its own task, so one user's sound is set and
        /// removed without touching another's.
        /// </summary>
        string TaskName = "Logon Sound " + Environment.UserName;

        public Form1() {
            InitializeComponent();
        }

        private void btnSetSound_Click(object sender, EventArgs e) {
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Filter = "*.wav|*.wav";
            oDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\Media";
            if (oDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                CreateSoundEvents(oDlg.FileName);
            }
            // Runs even when the dialog is cancelled, so the button state is refreshed from the
            // task's actual existence either way.
            SetButtonsState();
        }

        private void btnDisableSound_Click(object sender, EventArgs e) {
            DeleteSoundEvents();
            SetButtonsState();
        }

        void DeleteSoundEvents() {
            // Only the task is removed; the script file under the application data folder stays in
            // place.
            WinaeroControls.API.SchTasks.DeleteBasicTask(TaskName);

        }

        void CreateSoundEvents(string FileName) {

            #region VBS script
            string LogonSoundScript = "Set oVoice = CreateObject(\"SAPI.SpVoice\")" + "\r\n" +
            "set oSpFileStream = CreateObject(\"SAPI.SpFileStream\")" + "\r\n" +
            "oSpFileStream.Open \"" + FileName + "\"" + "\r\n" +
            "oVoice.SpeakStream oSpFileStream" + "\r\n" +
            "oSpFileStream.Close";

            #endregion

            #region Create script
            
            if (Directory.Exists(ScriptPath) == false) Directory.CreateDirectory(ScriptPath);
            // The script is rewritten on every call, but the task below is created only if
            // missing, so picking a new sound just replaces the file the existing task already
            // runs.
            File.WriteAllText(ScriptPath + "\\" + ScriptName, LogonSoundScript, System.Text.Encoding.Unicode);
            
            #endregion

            if (WinaeroControls.API.SchTasks.CheckTaskExistance(TaskName) == false) {
                string trigger = @"<Triggers><EventTrigger><Enabled>true</Enabled><Subscription>&lt;QueryList&gt;&lt;Query Id=""0"" Path=""System""&gt;&lt;Select Path=""System""&gt;*[System[Provider[@Name='Microsoft-Windows-Winlogon'] and EventID=7001]]&lt;/Select&gt;&lt;/Query&gt;&lt;/QueryList&gt;</Subscription></EventTrigger></Triggers>";
                string result = WinaeroControls.API.SchTasks.CreateBasicTask(TaskName, "wscript.exe", "\"" + ScriptPath + "\\" + ScriptName + "\"", "", true, trigger);
                // A non-empty return is treated as error text and thrown; the click handler does
                // not catch it.
                if (result.Length > 0) {
                    throw new Exception(result);
                }; // if
            } // if

        }

        void SetButtonsState() {
            btnDisableSound.Enabled = (WinaeroControls.API.SchTasks.CheckTaskExistance(TaskName) == true);
        }

        private void Form1_Load(object sender, EventArgs e) {
            // The flag keeps the CheckedChanged handler from writing the setting back while the
            // checkbox is being initialised from it.
            Loading = true;
            chkDisableUpdates.Checked = !AppManager.isUpdatesCheckEnabled();
            SetButtonsState();
            Loading = false;
        }

        private void lnkGetSounds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ProcessTools.StartHidden("cmd.exe", "/c start http://winsounds.com");
        }        

        private void chkDisableUpdates_CheckedChanged(object sender, EventArgs e) {
            if (!Loading) AppManager.ChangeUpdatesCheckState(chkDisableUpdates.Checked);
        }
        
    }
}
