namespace Fort
{
    partial class SettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxShowConfirmation = new System.Windows.Forms.CheckBox();
            this.checkBoxMakeBackup = new System.Windows.Forms.CheckBox();
            this.checkBoxUnsecurePassphrases = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEncryptDirsRecursively = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.buttonSelectedKeyboard = new System.Windows.Forms.Button();
            this.textBoxVirtualKeyboard = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxVerifyPassphrase = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.checkBoxDecryptFilenames = new System.Windows.Forms.CheckBox();
            this.checkBoxEncryptFilenames = new System.Windows.Forms.CheckBox();
            this.checkBoxClipboardMonitor = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonSelectPasswordStorage = new System.Windows.Forms.Button();
            this.textBoxPasswordStorage = new System.Windows.Forms.TextBox();
            this.labelPasswordStorageInfo = new System.Windows.Forms.Label();
            this.numericUpDownPasswordsAutoEncryp = new System.Windows.Forms.NumericUpDown();
            this.labelAutoEncryptInterval = new System.Windows.Forms.Label();
            this.checkBoxPasswordProtection = new System.Windows.Forms.CheckBox();
            this.checkBoxRememberKeyfile = new System.Windows.Forms.CheckBox();
            this.tabControlSettings.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPasswordsAutoEncryp)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxShowConfirmation
            // 
            this.checkBoxShowConfirmation.AutoSize = true;
            this.checkBoxShowConfirmation.Location = new System.Drawing.Point(8, 15);
            this.checkBoxShowConfirmation.Name = "checkBoxShowConfirmation";
            this.checkBoxShowConfirmation.Size = new System.Drawing.Size(271, 19);
            this.checkBoxShowConfirmation.TabIndex = 0;
            this.checkBoxShowConfirmation.Text = "Show confirmation after successful encryption";
            this.checkBoxShowConfirmation.UseVisualStyleBackColor = true;
            this.checkBoxShowConfirmation.CheckedChanged += new System.EventHandler(this.checkBoxShowConfirmation_CheckedChanged);
            // 
            // checkBoxMakeBackup
            // 
            this.checkBoxMakeBackup.AutoSize = true;
            this.checkBoxMakeBackup.Location = new System.Drawing.Point(8, 40);
            this.checkBoxMakeBackup.Name = "checkBoxMakeBackup";
            this.checkBoxMakeBackup.Size = new System.Drawing.Size(203, 19);
            this.checkBoxMakeBackup.TabIndex = 1;
            this.checkBoxMakeBackup.Text = "Make a backup before encryption";
            this.checkBoxMakeBackup.UseVisualStyleBackColor = true;
            this.checkBoxMakeBackup.CheckedChanged += new System.EventHandler(this.checkBoxMakeBackup_CheckedChanged);
            // 
            // checkBoxUnsecurePassphrases
            // 
            this.checkBoxUnsecurePassphrases.AutoSize = true;
            this.checkBoxUnsecurePassphrases.Location = new System.Drawing.Point(8, 65);
            this.checkBoxUnsecurePassphrases.Name = "checkBoxUnsecurePassphrases";
            this.checkBoxUnsecurePassphrases.Size = new System.Drawing.Size(173, 19);
            this.checkBoxUnsecurePassphrases.TabIndex = 2;
            this.checkBoxUnsecurePassphrases.Text = "Allow unsecure passphrases";
            this.checkBoxUnsecurePassphrases.UseVisualStyleBackColor = true;
            this.checkBoxUnsecurePassphrases.CheckedChanged += new System.EventHandler(this.checkBoxUnsecurePassphrases_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(15, 212);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(66, 15);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Homepage";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(398, 208);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";
            // 
            // checkBoxEncryptDirsRecursively
            // 
            this.checkBoxEncryptDirsRecursively.AutoSize = true;
            this.checkBoxEncryptDirsRecursively.Location = new System.Drawing.Point(8, 91);
            this.checkBoxEncryptDirsRecursively.Name = "checkBoxEncryptDirsRecursively";
            this.checkBoxEncryptDirsRecursively.Size = new System.Drawing.Size(183, 19);
            this.checkBoxEncryptDirsRecursively.TabIndex = 6;
            this.checkBoxEncryptDirsRecursively.Text = "Encrypt directories recursively";
            this.checkBoxEncryptDirsRecursively.UseVisualStyleBackColor = true;
            this.checkBoxEncryptDirsRecursively.CheckedChanged += new System.EventHandler(this.checkBoxEncryptDirsRecursively_CheckedChanged);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(8, 16);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(62, 15);
            this.labelLanguage.TabIndex = 7;
            this.labelLanguage.Text = "Language:";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(76, 13);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(203, 23);
            this.comboBoxLanguage.TabIndex = 8;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPage1);
            this.tabControlSettings.Controls.Add(this.tabPage2);
            this.tabControlSettings.Controls.Add(this.tabPage3);
            this.tabControlSettings.Controls.Add(this.tabPage4);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(465, 190);
            this.tabControlSettings.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBoxShowConfirmation);
            this.tabPage1.Controls.Add(this.checkBoxMakeBackup);
            this.tabPage1.Controls.Add(this.checkBoxUnsecurePassphrases);
            this.tabPage1.Controls.Add(this.checkBoxEncryptDirsRecursively);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(457, 162);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.buttonSelectedKeyboard);
            this.tabPage2.Controls.Add(this.textBoxVirtualKeyboard);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.checkBoxVerifyPassphrase);
            this.tabPage2.Controls.Add(this.comboBoxLanguage);
            this.tabPage2.Controls.Add(this.labelLanguage);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(457, 162);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // buttonSelectedKeyboard
            // 
            this.buttonSelectedKeyboard.Location = new System.Drawing.Point(262, 88);
            this.buttonSelectedKeyboard.Name = "buttonSelectedKeyboard";
            this.buttonSelectedKeyboard.Size = new System.Drawing.Size(47, 23);
            this.buttonSelectedKeyboard.TabIndex = 12;
            this.buttonSelectedKeyboard.Text = "...";
            this.buttonSelectedKeyboard.UseVisualStyleBackColor = true;
            this.buttonSelectedKeyboard.Click += new System.EventHandler(this.buttonSelectedKeyboard_Click);
            // 
            // textBoxVirtualKeyboard
            // 
            this.textBoxVirtualKeyboard.Location = new System.Drawing.Point(11, 89);
            this.textBoxVirtualKeyboard.Name = "textBoxVirtualKeyboard";
            this.textBoxVirtualKeyboard.ReadOnly = true;
            this.textBoxVirtualKeyboard.Size = new System.Drawing.Size(245, 23);
            this.textBoxVirtualKeyboard.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "Virtual keyboard:";
            // 
            // checkBoxVerifyPassphrase
            // 
            this.checkBoxVerifyPassphrase.AutoSize = true;
            this.checkBoxVerifyPassphrase.Location = new System.Drawing.Point(11, 47);
            this.checkBoxVerifyPassphrase.Name = "checkBoxVerifyPassphrase";
            this.checkBoxVerifyPassphrase.Size = new System.Drawing.Size(213, 19);
            this.checkBoxVerifyPassphrase.TabIndex = 9;
            this.checkBoxVerifyPassphrase.Text = "Verify passphrase before encryption";
            this.checkBoxVerifyPassphrase.UseVisualStyleBackColor = true;
            this.checkBoxVerifyPassphrase.CheckedChanged += new System.EventHandler(this.checkBoxVerifyPassphrase_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.checkBoxRememberKeyfile);
            this.tabPage3.Controls.Add(this.checkBoxDecryptFilenames);
            this.tabPage3.Controls.Add(this.checkBoxEncryptFilenames);
            this.tabPage3.Controls.Add(this.checkBoxClipboardMonitor);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(457, 162);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // checkBoxDecryptFilenames
            // 
            this.checkBoxDecryptFilenames.AutoSize = true;
            this.checkBoxDecryptFilenames.Location = new System.Drawing.Point(8, 65);
            this.checkBoxDecryptFilenames.Name = "checkBoxDecryptFilenames";
            this.checkBoxDecryptFilenames.Size = new System.Drawing.Size(82, 19);
            this.checkBoxDecryptFilenames.TabIndex = 2;
            this.checkBoxDecryptFilenames.Text = "checkBox1";
            this.checkBoxDecryptFilenames.UseVisualStyleBackColor = true;
            this.checkBoxDecryptFilenames.CheckedChanged += new System.EventHandler(this.checkBoxDecryptFilenames_CheckedChanged);
            // 
            // checkBoxEncryptFilenames
            // 
            this.checkBoxEncryptFilenames.AutoSize = true;
            this.checkBoxEncryptFilenames.Location = new System.Drawing.Point(8, 40);
            this.checkBoxEncryptFilenames.Name = "checkBoxEncryptFilenames";
            this.checkBoxEncryptFilenames.Size = new System.Drawing.Size(140, 19);
            this.checkBoxEncryptFilenames.TabIndex = 1;
            this.checkBoxEncryptFilenames.Text = "Encypt also filenames";
            this.checkBoxEncryptFilenames.UseVisualStyleBackColor = true;
            this.checkBoxEncryptFilenames.CheckedChanged += new System.EventHandler(this.checkBoxEncryptFilenames_CheckedChanged);
            // 
            // checkBoxClipboardMonitor
            // 
            this.checkBoxClipboardMonitor.AutoSize = true;
            this.checkBoxClipboardMonitor.Location = new System.Drawing.Point(8, 15);
            this.checkBoxClipboardMonitor.Name = "checkBoxClipboardMonitor";
            this.checkBoxClipboardMonitor.Size = new System.Drawing.Size(160, 19);
            this.checkBoxClipboardMonitor.TabIndex = 0;
            this.checkBoxClipboardMonitor.Text = "Enable clipboard monitor";
            this.checkBoxClipboardMonitor.UseVisualStyleBackColor = true;
            this.checkBoxClipboardMonitor.CheckedChanged += new System.EventHandler(this.checkBoxClipboardMonitor_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.buttonSelectPasswordStorage);
            this.tabPage4.Controls.Add(this.textBoxPasswordStorage);
            this.tabPage4.Controls.Add(this.labelPasswordStorageInfo);
            this.tabPage4.Controls.Add(this.numericUpDownPasswordsAutoEncryp);
            this.tabPage4.Controls.Add(this.labelAutoEncryptInterval);
            this.tabPage4.Controls.Add(this.checkBoxPasswordProtection);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(457, 162);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // buttonSelectPasswordStorage
            // 
            this.buttonSelectPasswordStorage.Location = new System.Drawing.Point(272, 113);
            this.buttonSelectPasswordStorage.Name = "buttonSelectPasswordStorage";
            this.buttonSelectPasswordStorage.Size = new System.Drawing.Size(36, 23);
            this.buttonSelectPasswordStorage.TabIndex = 5;
            this.buttonSelectPasswordStorage.Text = "...";
            this.buttonSelectPasswordStorage.UseVisualStyleBackColor = true;
            this.buttonSelectPasswordStorage.Click += new System.EventHandler(this.buttonSelectPasswordStorage_Click);
            // 
            // textBoxPasswordStorage
            // 
            this.textBoxPasswordStorage.Location = new System.Drawing.Point(40, 113);
            this.textBoxPasswordStorage.Name = "textBoxPasswordStorage";
            this.textBoxPasswordStorage.ReadOnly = true;
            this.textBoxPasswordStorage.Size = new System.Drawing.Size(226, 23);
            this.textBoxPasswordStorage.TabIndex = 4;
            // 
            // labelPasswordStorageInfo
            // 
            this.labelPasswordStorageInfo.AutoSize = true;
            this.labelPasswordStorageInfo.Location = new System.Drawing.Point(6, 95);
            this.labelPasswordStorageInfo.Name = "labelPasswordStorageInfo";
            this.labelPasswordStorageInfo.Size = new System.Drawing.Size(102, 15);
            this.labelPasswordStorageInfo.TabIndex = 3;
            this.labelPasswordStorageInfo.Text = "Password storage:";
            // 
            // numericUpDownPasswordsAutoEncryp
            // 
            this.numericUpDownPasswordsAutoEncryp.Enabled = false;
            this.numericUpDownPasswordsAutoEncryp.Location = new System.Drawing.Point(40, 58);
            this.numericUpDownPasswordsAutoEncryp.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownPasswordsAutoEncryp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPasswordsAutoEncryp.Name = "numericUpDownPasswordsAutoEncryp";
            this.numericUpDownPasswordsAutoEncryp.Size = new System.Drawing.Size(122, 23);
            this.numericUpDownPasswordsAutoEncryp.TabIndex = 2;
            this.numericUpDownPasswordsAutoEncryp.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownPasswordsAutoEncryp.ValueChanged += new System.EventHandler(this.numericUpDownPasswordsAutoEncryp_ValueChanged);
            // 
            // labelAutoEncryptInterval
            // 
            this.labelAutoEncryptInterval.AutoSize = true;
            this.labelAutoEncryptInterval.Enabled = false;
            this.labelAutoEncryptInterval.Location = new System.Drawing.Point(31, 40);
            this.labelAutoEncryptInterval.Name = "labelAutoEncryptInterval";
            this.labelAutoEncryptInterval.Size = new System.Drawing.Size(100, 15);
            this.labelAutoEncryptInterval.TabIndex = 1;
            this.labelAutoEncryptInterval.Text = "Interval (minutes)";
            // 
            // checkBoxPasswordProtection
            // 
            this.checkBoxPasswordProtection.AutoSize = true;
            this.checkBoxPasswordProtection.Location = new System.Drawing.Point(9, 15);
            this.checkBoxPasswordProtection.Name = "checkBoxPasswordProtection";
            this.checkBoxPasswordProtection.Size = new System.Drawing.Size(153, 19);
            this.checkBoxPasswordProtection.TabIndex = 0;
            this.checkBoxPasswordProtection.Text = "Auto encrypt passwords";
            this.checkBoxPasswordProtection.UseVisualStyleBackColor = true;
            this.checkBoxPasswordProtection.CheckedChanged += new System.EventHandler(this.checkBoxPasswordProtection_CheckedChanged);
            // 
            // checkBoxRememberKeyfile
            // 
            this.checkBoxRememberKeyfile.AutoSize = true;
            this.checkBoxRememberKeyfile.Location = new System.Drawing.Point(8, 90);
            this.checkBoxRememberKeyfile.Name = "checkBoxRememberKeyfile";
            this.checkBoxRememberKeyfile.Size = new System.Drawing.Size(82, 19);
            this.checkBoxRememberKeyfile.TabIndex = 3;
            this.checkBoxRememberKeyfile.Text = "checkBox1";
            this.checkBoxRememberKeyfile.UseVisualStyleBackColor = true;
            this.checkBoxRememberKeyfile.CheckedChanged += new System.EventHandler(this.checkBoxRememberKeyfile_CheckedChanged);
            // 
            // SettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(489, 243);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.linkLabel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsDialog_FormClosing);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPasswordsAutoEncryp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxShowConfirmation;
        private System.Windows.Forms.CheckBox checkBoxMakeBackup;
        private System.Windows.Forms.CheckBox checkBoxUnsecurePassphrases;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxEncryptDirsRecursively;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox checkBoxVerifyPassphrase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonSelectedKeyboard;
        private System.Windows.Forms.TextBox textBoxVirtualKeyboard;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox checkBoxClipboardMonitor;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox checkBoxPasswordProtection;
        private System.Windows.Forms.Label labelAutoEncryptInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownPasswordsAutoEncryp;
        private System.Windows.Forms.CheckBox checkBoxEncryptFilenames;
        private System.Windows.Forms.CheckBox checkBoxDecryptFilenames;
        private System.Windows.Forms.TextBox textBoxPasswordStorage;
        private System.Windows.Forms.Label labelPasswordStorageInfo;
        private System.Windows.Forms.Button buttonSelectPasswordStorage;
        private System.Windows.Forms.CheckBox checkBoxRememberKeyfile;
    }
}
