namespace taldario.PDFCreator.Controls
{
    [System.ComponentModel.ToolboxItem(false)]
    public sealed class ScriptActionSettings : ActionControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbParameterString;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbScriptFile;
        private System.Windows.Forms.Button buttonScript;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbTest;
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
            tbParameterString.Text = profile.Scripting.ScriptFile;
            tbParameterString.SelectionStart = tbParameterString.Text.Length;
            tbScriptFile.Text = profile.Scripting.ParameterString;
        }

        public override void StoreSettings(Conversion.Settings.ConversionProfile profile)
        {
            profile.Scripting.Enabled = IsEnabled;
            profile.Scripting.ScriptFile = tbParameterString.Text;
            profile.Scripting.ParameterString = tbScriptFile.Text;
        }

        private void tbScriptFile_TextChanged(object sender, System.EventArgs e)
        {
            tbTest.Text = getCommandLineString(tbParameterString.Text, tbScriptFile.Text);
        }

        private string getCommandLineString(string scriptFile, string parameter)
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

        private void OnTextChange(object sender, System.EventArgs e)
        {
            tbTest.Text = getCommandLineString(tbParameterString.Text, tbScriptFile.Text);
        }

        private void ScriptButtonClick(object sender, System.EventArgs e)
        {
            if (openScriptFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbParameterString.Text = openScriptFileDialog.FileName;
                tbParameterString.SelectionStart = tbParameterString.Text.Length;
            }
        }

        private void ScriptSettings_Load(object sender, System.EventArgs e)
        {
            Helper.TranslationUtil.TranslatorInstance.Translate(this);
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
            tbParameterString = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            tbScriptFile = new System.Windows.Forms.TextBox();
            buttonScript = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            tbTest = new System.Windows.Forms.TextBox();
            openScriptFileDialog = new System.Windows.Forms.OpenFileDialog();
            SuspendLayout();
            // 
            // tbParameterString
            // 
            tbParameterString.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbParameterString.Location = new System.Drawing.Point(10, 29);
            tbParameterString.Name = "tbParameterString";
            tbParameterString.Size = new System.Drawing.Size(251, 20);
            tbParameterString.TabIndex = 1;
            tbParameterString.TextChanged += new System.EventHandler(OnTextChange);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(7, 13);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(53, 13);
            label4.TabIndex = 1;
            label4.Text = "Parameter";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 52);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(139, 13);
            label2.TabIndex = 3;
            label2.Text = "ParameterString";
            // 
            // tbScriptFile
            // 
            tbScriptFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbScriptFile.Location = new System.Drawing.Point(10, 68);
            tbScriptFile.Name = "tbScriptFile";
            tbScriptFile.Size = new System.Drawing.Size(281, 20);
            tbScriptFile.TabIndex = 3;
            tbScriptFile.TextChanged += new System.EventHandler(tbScriptFile_TextChanged);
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
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(7, 91);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(92, 13);
            label3.TabIndex = 5;
            label3.Text = "ScriptFile";
            // 
            // tbTest
            // 
            tbTest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbTest.Location = new System.Drawing.Point(10, 107);
            tbTest.Name = "tbTest";
            tbTest.ReadOnly = true;
            tbTest.Size = new System.Drawing.Size(281, 20);
            tbTest.TabIndex = 6;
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
            Controls.Add(tbTest);
            Controls.Add(tbParameterString);
            Controls.Add(tbScriptFile);
            Controls.Add(label3);
            Controls.Add(buttonScript);
            Controls.Add(label2);
            Controls.Add(label4);
            Name = "ScriptSettings";
            Size = new System.Drawing.Size(306, 377);
            this.Load += new System.EventHandler(ScriptSettings_Load);
            this.ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
