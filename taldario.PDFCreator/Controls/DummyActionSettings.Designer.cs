namespace taldario.PDFCreator.Controls
{
    partial class DummyActionSettings
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNoSettingsAvailable = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNoSettingsAvailable
            // 
            this.lblNoSettingsAvailable.AutoSize = true;
            this.lblNoSettingsAvailable.Location = new System.Drawing.Point(3, 27);
            this.lblNoSettingsAvailable.Name = "lblNoSettingsAvailable";
            this.lblNoSettingsAvailable.Size = new System.Drawing.Size(173, 13);
            this.lblNoSettingsAvailable.TabIndex = 1;
            this.lblNoSettingsAvailable.Text = global::taldario.PDFCreator.Controls.Language.Strings.Language.NoSettingsAvailable;
            // 
            // DummyActionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNoSettingsAvailable);
            this.Name = global::taldario.PDFCreator.Controls.Language.Strings.Language.ActionSettings;
            this.Size = new System.Drawing.Size(306, 377);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNoSettingsAvailable;
    }
}
