/*
 * Keeps the user's acceptance of the freeware licence as a 0/1 value under the program's settings
 * key. ShowFreewareEULA asks the user, AcceptFreewareEULA records a Yes, and
 * isFreewareEULAAccepted reads it back.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WinaeroControls.Classes {
    /// <summary>
    /// The freeware licence, accepted once per user.
    /// </summary>
    public static class Eulas {
        public static bool isFreewareEULAAccepted() {
            // A missing value defaults to 0, so a user who has never answered counts as not having
            // accepted.
            return Convert.ToInt32(Registry.GetValue(AppManager.SettingsKey, "FreewareEULAAccepted", 0)) == 1;
        }

        /// <summary>
        /// Shows the licence; true when the user accepts it.
        /// </summary>
        public static bool ShowFreewareEULA() {
            string text = Application.ProductName + " is freeware. You may use it free of charge and pass it on to others unchanged.\r\n\r\n" +
                "It is provided \"as is\", without warranty of any kind. The author is not liable for any damage or loss arising from its use.\r\n\r\n" +
                "Do you accept this licence?";
            // Only Yes counts, and nothing is stored here; the caller must call AcceptFreewareEULA
            // to keep the answer.
            return MessageBox.Show(text, "License Agreement", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes;
        }

        public static void AcceptFreewareEULA() {
            Registry.SetValue(AppManager.SettingsKey, "FreewareEULAAccepted", 1);
        }
    }
}
