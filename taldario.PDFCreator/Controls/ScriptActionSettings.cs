namespace taldario.PDFCreator.Controls
{
    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public sealed class ScriptActionSettings : ActionControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbScriptFile;
        private System.Windows.Forms.Label lblScriptFile;
        private System.Windows.Forms.Label lblParameterString;
        private System.Windows.Forms.TextBox tbParameterString;
        private System.Windows.Forms.Button buttonScript;
        private System.Windows.Forms.Label lblCommandLine;
        private System.Windows.Forms.TextBox tbCommandLine;
        private System.Windows.Forms.OpenFileDialog openScriptFileDialog;

        public ScriptActionSettings()
        {
            InitializeComponent();
            DisplayName = Helper.TranslationUtil.GetTranslation("ScriptActionSettings", "DisplayName", "Run script");
            Description = Helper.TranslationUtil.GetTranslation("ScriptActionSettings", "Description", "Runs a script with the document.");
        }

        public override void ApplySettings(Conversion.Settings.ConversionProfile profile)
        {
            IsEnabled = profile.Scripting.Enabled;
            tbScriptFile.Text = profile.Scripting.ScriptFile;
            // Moves the caret to the end so the file name of a long path stays in view.
            tbScriptFile.SelectionStart = tbScriptFile.Text.Length;
            // Setting both texts raises TextChanged, which refreshes the command line preview.
            tbParameterString.Text = profile.Scripting.ParameterString;
        }

        public override void StoreSettings(Conversion.Settings.ConversionProfile profile)
        {
            profile.Scripting.Enabled = IsEnabled;
            profile.Scripting.ScriptFile = tbScriptFile.Text;
            profile.Scripting.ParameterString = tbParameterString.Text;
        }

        private void tbParameterString_TextChanged(object sender, System.EventArgs e)
        {
            tbCommandLine.Text = GetCommandLineString(tbScriptFile.Text, tbParameterString.Text);
        }

        /// <summary>
        /// Preview only: the file name without its folder plus the parameters, e.g. "C:\s\run.bat"
        /// with "-x" gives "run.bat -x"; an empty or blank path gives "".
        /// </summary>
        private string GetCommandLineString(string scriptFile, string parameter)
        {
            if (string.IsNullOrEmpty(scriptFile))
                return "";
            if (scriptFile.Trim().Length == 0)
                return "";
            string result = System.IO.Path.GetFileName(scriptFile);
            if (!string.IsNullOrEmpty(parameter))
                result = result + " " + parameter;
            return result;
        }

        /// <summary>
        /// Same update as for the parameter box, so an edit to either refreshes the preview.
        /// </summary>
        private void tbScriptFile_TextChanged(object sender, System.EventArgs e)
        {
            tbCommandLine.Text = GetCommandLineString(tbScriptFile.Text, tbParameterString.Text);
        }

        private void ScriptButtonClick(object sender, System.EventArgs e)
        {
            if (openScriptFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Setting the text raises TextChanged and refreshes the preview; a cancelled
                // dialog leaves both unchanged.
                tbScriptFile.Text = openScriptFileDialog.FileName;
                tbScriptFile.SelectionStart = tbScriptFile.Text.Length;
            }
        }

        private void ScriptSettings_Load(object sender, System.EventArgs e)
        {
            Helper.TranslationUtil.TranslatorInstance.Translate(this);
            // Rebuilt on Load so both descriptions are translated; each description is followed by
            // its pattern, and the patterns stay fixed.
            openScriptFileDialog.Filter = Helper.TranslationUtil.GetTranslation("ScriptSettings", "FileDialogFilter.Scriptfile", "Scriptfiles") +
                                          "|*.bat;*.vbs;*.wsf;*.py;*.exe;*.cmd;*.ahk|" +
                                          Helper.TranslationUtil.GetTranslation("ScriptSettings", "FileDialogFilter.Allfiles", "*.*") + "|*.*";
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tbScriptFile = new System.Windows.Forms.TextBox();
            lblScriptFile = new System.Windows.Forms.Label();
            lblParameterString = new System.Windows.Forms.Label();
            tbParameterString = new System.Windows.Forms.TextBox();
            buttonScript = new System.Windows.Forms.Button();
            lblCommandLine = new System.Windows.Forms.Label();
            tbCommandLine = new System.Windows.Forms.TextBox();
            openScriptFileDialog = new System.Windows.Forms.OpenFileDialog();
            SuspendLayout();
            // 
            // tbScriptFile
            // 
            tbScriptFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbScriptFile.Location = new System.Drawing.Point(10, 29);
            tbScriptFile.Name = "tbScriptFile";
            tbScriptFile.Size = new System.Drawing.Size(251, 20);
            tbScriptFile.TabIndex = 1;
            tbScriptFile.TextChanged += new System.EventHandler(tbScriptFile_TextChanged);
            // 
            // lblScriptFile
            // 
            lblScriptFile.AutoSize = true;
            lblScriptFile.Location = new System.Drawing.Point(7, 13);
            lblScriptFile.Name = "label4";
            lblScriptFile.Size = new System.Drawing.Size(53, 13);
            lblScriptFile.TabIndex = 1;
            lblScriptFile.Text = "Parameter";
            // 
            // lblParameterString
            // 
            lblParameterString.AutoSize = true;
            lblParameterString.Location = new System.Drawing.Point(7, 52);
            lblParameterString.Name = "label2";
            lblParameterString.Size = new System.Drawing.Size(139, 13);
            lblParameterString.TabIndex = 3;
            lblParameterString.Text = "ParameterString";
            // 
            // tbParameterString
            // 
            tbParameterString.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbParameterString.Location = new System.Drawing.Point(10, 68);
            tbParameterString.Name = "tbParameterString";
            tbParameterString.Size = new System.Drawing.Size(281, 20);
            tbParameterString.TabIndex = 3;
            tbParameterString.TextChanged += new System.EventHandler(tbParameterString_TextChanged);
            // 
            // buttonScript
            // 
            buttonScript.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonScript.Location = new System.Drawing.Point(266, 29);
            buttonScript.Name = "buttonScript";
            buttonScript.Size = new System.Drawing.Size(25, 20);
            buttonScript.TabIndex = 2;
            buttonScript.Text = "...";
            buttonScript.UseVisualStyleBackColor = true;
            buttonScript.Click += new System.EventHandler(ScriptButtonClick);
            // 
            // lblCommandLine
            // 
            lblCommandLine.AutoSize = true;
            lblCommandLine.Location = new System.Drawing.Point(7, 91);
            lblCommandLine.Name = "label3";
            lblCommandLine.Size = new System.Drawing.Size(92, 13);
            lblCommandLine.TabIndex = 5;
            lblCommandLine.Text = "ScriptFile";
            // 
            // tbCommandLine
            // 
            tbCommandLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbCommandLine.Location = new System.Drawing.Point(10, 107);
            tbCommandLine.Name = "tbCommandLine";
            tbCommandLine.ReadOnly = true;
            tbCommandLine.Size = new System.Drawing.Size(281, 20);
            tbCommandLine.TabIndex = 6;
            // 
            // openScriptFileDialog
            // 
            openScriptFileDialog.Filter = "Scriptfiles|*.bat;*.vbs;*.wsf;*.py;*.exe;*.cmd;*.ahk|*.*|*.*";
            openScriptFileDialog.Title = "Select Scriptfile";
            // 
            // ScriptActionSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tbCommandLine);
            Controls.Add(tbScriptFile);
            Controls.Add(tbParameterString);
            Controls.Add(lblCommandLine);
            Controls.Add(buttonScript);
            Controls.Add(lblParameterString);
            Controls.Add(lblScriptFile);
            Name = "ScriptSettings";
            Size = new System.Drawing.Size(306, 377);
            this.Load += new System.EventHandler(ScriptSettings_Load);
            this.ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
