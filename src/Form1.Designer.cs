namespace StartupSound8 {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.grpStartupSound = new WinaeroControls.GroupBoxEx();
            this.btnDisableSound = new WinaeroControls.CommandLinkButton();
            this.btnSetSound = new WinaeroControls.CommandLinkButton();
            this.lnkGetSounds = new WinaeroControls.LinkLabelEx();
            this.chkDisableUpdates = new WinaeroControls.CheckBoxEx();
            this.winaeroStatusBar1 = new WinaeroControls.WinaeroStatusBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpStartupSound.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStartupSound
            // 
            this.grpStartupSound.Controls.Add(this.tableLayoutPanel1);
            this.grpStartupSound.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpStartupSound.Location = new System.Drawing.Point(10, 10);
            this.grpStartupSound.Name = "grpStartupSound";
            this.grpStartupSound.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.grpStartupSound.Size = new System.Drawing.Size(365, 149);
            this.grpStartupSound.TabIndex = 5;
            this.grpStartupSound.TabStop = false;
            this.grpStartupSound.Text = "Startup Sound";
            this.grpStartupSound.Translated = true;
            this.grpStartupSound.TranslatorID = "grpStartupSound";
            // 
            // btnDisableSound
            // 
            this.btnDisableSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDisableSound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDisableSound.Location = new System.Drawing.Point(5, 68);
            this.btnDisableSound.Name = "btnDisableSound";
            this.btnDisableSound.NoteText = "Restore the default behavior";
            this.btnDisableSound.Size = new System.Drawing.Size(345, 58);
            this.btnDisableSound.TabIndex = 1;
            this.btnDisableSound.Text = "Disable Startup Sound";
            this.btnDisableSound.Translated = true;
            this.btnDisableSound.TranslatorID = "btnDisableSound";
            this.btnDisableSound.UseElevationIcon = false;
            this.btnDisableSound.UseVisualStyleBackColor = true;
            this.btnDisableSound.Click += new System.EventHandler(this.btnDisableSound_Click);
            // 
            // btnSetSound
            // 
            this.btnSetSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSetSound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSetSound.Location = new System.Drawing.Point(5, 5);
            this.btnSetSound.Name = "btnSetSound";
            this.btnSetSound.NoteText = "Browse for a file which will be played at Windows startup";
            this.btnSetSound.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnSetSound.Size = new System.Drawing.Size(345, 57);
            this.btnSetSound.TabIndex = 0;
            this.btnSetSound.Text = "Set Startup Sound";
            this.btnSetSound.Translated = true;
            this.btnSetSound.TranslatorID = "btnSetSound";
            this.btnSetSound.UseElevationIcon = false;
            this.btnSetSound.UseVisualStyleBackColor = true;
            this.btnSetSound.Click += new System.EventHandler(this.btnSetSound_Click);
            // 
            // lnkGetSounds
            // 
            this.lnkGetSounds.AutoSize = true;
            this.lnkGetSounds.Location = new System.Drawing.Point(13, 165);
            this.lnkGetSounds.Name = "lnkGetSounds";
            this.lnkGetSounds.Size = new System.Drawing.Size(90, 13);
            this.lnkGetSounds.TabIndex = 4;
            this.lnkGetSounds.TabStop = true;
            this.lnkGetSounds.Text = "Get More Sounds";
            this.lnkGetSounds.Translated = true;
            this.lnkGetSounds.TranslatorID = "lnkGetSounds";
            this.lnkGetSounds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetSounds_LinkClicked);
            // 
            // chkDisableUpdates
            // 
            this.chkDisableUpdates.AutoSize = true;
            this.chkDisableUpdates.Location = new System.Drawing.Point(234, 165);
            this.chkDisableUpdates.Name = "chkDisableUpdates";
            this.chkDisableUpdates.Size = new System.Drawing.Size(138, 17);
            this.chkDisableUpdates.TabIndex = 3;
            this.chkDisableUpdates.Text = "Disable Updates Check";
            this.chkDisableUpdates.Translated = true;
            this.chkDisableUpdates.TranslatorID = "chkDisableUpdates";
            this.chkDisableUpdates.UseVisualStyleBackColor = true;
            this.chkDisableUpdates.CheckedChanged += new System.EventHandler(this.chkDisableUpdates_CheckedChanged);
            // 
            // winaeroStatusBar1
            // 
            this.winaeroStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winaeroStatusBar1.Location = new System.Drawing.Point(10, 189);
            this.winaeroStatusBar1.Name = "winaeroStatusBar1";
            this.winaeroStatusBar1.Size = new System.Drawing.Size(365, 24);
            this.winaeroStatusBar1.SizingGrip = true;
            this.winaeroStatusBar1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnSetSound, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDisableSound, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(355, 131);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(385, 213);
            this.Controls.Add(this.grpStartupSound);
            this.Controls.Add(this.lnkGetSounds);
            this.Controls.Add(this.chkDisableUpdates);
            this.Controls.Add(this.winaeroStatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Startup Sound Enabler for Windows 8";
            this.Translated = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grpStartupSound.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinaeroControls.GroupBoxEx grpStartupSound;
        private WinaeroControls.CommandLinkButton btnDisableSound;
        private WinaeroControls.CommandLinkButton btnSetSound;
        private WinaeroControls.WinaeroStatusBar winaeroStatusBar1;
        private WinaeroControls.CheckBoxEx chkDisableUpdates;
        private WinaeroControls.LinkLabelEx lnkGetSounds;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
