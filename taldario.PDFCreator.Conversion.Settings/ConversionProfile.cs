using System;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>One set of conversion settings, found by its GUID; printers are mapped to it.</summary>
    public partial class ConversionProfile : SettingsBase
    {
        public string Name { get; set; } = "";

        public string Guid { get; set; } = System.Guid.NewGuid().ToString();

        public AutoSave AutoSave { get; set; } = new AutoSave();

        public ConversionProfile Copy()
        {
            return (ConversionProfile)CopyValues();
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>Saving without asking: the folder the documents go to.</summary>
    public partial class AutoSave : SettingsBase
    {
        public bool Enabled { get; set; }
        public string TargetDirectory { get; set; } = "";
    }
}
