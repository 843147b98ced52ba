using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace WinaeroControls {
    /// <summary>
    /// Base form of the program's windows.
    /// </summary>
    public class FormEx : Form {
        public bool Translated { get; set; }

        /// <summary>
        /// Set while the form fills its controls, so that change handlers can tell the user's changes apart.
        /// </summary>
        protected bool Loading;
    }

    public class GroupBoxEx : GroupBox {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class CheckBoxEx : CheckBox {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class LinkLabelEx : LinkLabel {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    /// <summary>
    /// A command link: an arrow (or the elevation shield) and the Text, with the NoteText in smaller type under it.
    /// </summary>
    public class CommandLinkButton : Button {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
        public string NoteText { get; set; }
        public bool UseElevationIcon { get; set; }

        protected override void OnPaint(PaintEventArgs e) {
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Enabled ? PushButtonState.Normal : PushButtonState.Disabled);
            Color color = Enabled ? SystemColors.HotTrack : SystemColors.GrayText;
            using (Font title = new Font(Font.FontFamily, Font.Size * 1.3f)) {
                if (UseElevationIcon) e.Graphics.DrawIcon(SystemIcons.Shield, new Rectangle(6, 8, 16, 16));
                else TextRenderer.DrawText(e.Graphics, "\u2192", title, new Point(6, 6), color);
                TextRenderer.DrawText(e.Graphics, Text, title, new Point(26, 6), color);
                TextRenderer.DrawText(e.Graphics, NoteText, Font, new Point(26, 10 + title.Height), color);
            }
        }
    }

    public class WinaeroStatusBar : StatusBar {
    }
}
