using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Helper;

namespace taldario.PDFCreator.Controls
{
    public sealed partial class PrintActionSettings
    {
        // Required designer variable.
        private IContainer components = null;

        private ComboBox _comboBoxPrinterSelection;
        private ComboBox _comboBoxPrinters;
        private CheckBox _checkBoxDuplex;
        private ComboBox _comboBoxDuplexSetting;
        private Label _labelDelay;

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
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelDelay = new System.Windows.Forms.Label();
            this._comboBoxPrinterSelection = new System.Windows.Forms.ComboBox();
            this._comboBoxPrinters = new System.Windows.Forms.ComboBox();
            this._checkBoxDuplex = new System.Windows.Forms.CheckBox();
            this._comboBoxDuplexSetting = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _labelDelay
            //
            this._labelDelay.AutoSize = true;
            this._labelDelay.Location = new System.Drawing.Point(7, 13);
            this._labelDelay.Name = nameof(this._labelDelay);
            this._labelDelay.Size = new System.Drawing.Size(72, 13);
            this._labelDelay.TabIndex = 5;
            this._labelDelay.Text = "Delay";
            // 
            // _comboBoxPrinterSelection
            //
            this._comboBoxPrinterSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxPrinterSelection.FormattingEnabled = true;
            this._comboBoxPrinterSelection.Items.AddRange(new object[] {
            "Default printer",
            "Show print dialog",
            "The printer"});
            this._comboBoxPrinterSelection.Location = new System.Drawing.Point(10, 29);
            this._comboBoxPrinterSelection.Name = nameof(this._comboBoxPrinterSelection);
            this._comboBoxPrinterSelection.Size = new System.Drawing.Size(281, 21);
            this._comboBoxPrinterSelection.TabIndex = 1;
            this._comboBoxPrinterSelection.SelectedIndexChanged += new System.EventHandler(this.OnPrinterSelectionChanged); 
            // 
            // _comboBoxPrinters
            //
            this._comboBoxPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxPrinters.FormattingEnabled = true;
            this._comboBoxPrinters.Location = new System.Drawing.Point(109, 56);
            this._comboBoxPrinters.Name = nameof(this._comboBoxPrinters);
            this._comboBoxPrinters.Size = new System.Drawing.Size(182, 21);
            this._comboBoxPrinters.TabIndex = 2;
            //
            // _checkBoxDuplex
            //
            this._checkBoxDuplex.AutoSize = true;
            this._checkBoxDuplex.Location = new System.Drawing.Point(10, 94);
            this._checkBoxDuplex.Name = nameof(this._checkBoxDuplex);
            this._checkBoxDuplex.Size = new System.Drawing.Size(175, 17);
            this._checkBoxDuplex.TabIndex = 3;
            this._checkBoxDuplex.Text = "Duplex";
            this._checkBoxDuplex.UseVisualStyleBackColor = true;
            this._checkBoxDuplex.CheckedChanged += new System.EventHandler(this.OnDuplexChanged);
            // 
            // _comboBoxDuplexSetting
            //
            this._comboBoxDuplexSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxDuplexSetting.FormattingEnabled = true;
            this._comboBoxDuplexSetting.ItemHeight = 13;
            this._comboBoxDuplexSetting.Items.AddRange(new object[] {
            "Short Edged",
            "Long Edged"});
            this._comboBoxDuplexSetting.Location = new System.Drawing.Point(109, 117);
            this._comboBoxDuplexSetting.Name = nameof(this._comboBoxDuplexSetting);
            this._comboBoxDuplexSetting.Size = new System.Drawing.Size(182, 21);
            this._comboBoxDuplexSetting.TabIndex = 3;
            // 
            // ActionPrintSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._comboBoxPrinterSelection);
            this.Controls.Add(this._labelDelay);
            this.Controls.Add(this._checkBoxDuplex);
            this.Controls.Add(this._comboBoxDuplexSetting);
            this.Controls.Add(this._comboBoxPrinters);
            this.Name = nameof(PrintActionSettings);
            this.Size = new System.Drawing.Size(306, 377);
            this.Load += new System.EventHandler(this.OnEnabledChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
