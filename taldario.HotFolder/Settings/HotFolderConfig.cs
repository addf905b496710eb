using System.Collections.Generic;
using taldario.HotFolder.Settings;
using taldario.PDFCreator.Conversion.Settings;

namespace HotFolder.Settings
{
    /// <summary>
    /// One watched folder: the printer its files go to, what happens to printed and to unprintable
    /// source files, and the extension filter.
    /// </summary>
    public class HotFolderConfig : SettingsBase
    {
        public string Name { get; set; } = "";

        public string HotFolderPath { get; set; } = "";

        public string Printer { get; set; } = "";

        public FileMover SourceFileMover { get; set; } = FileMover.Default;

        public string SourceFilesPath { get; set; } = "";

        public FileMover UnprintableFileMover { get; set; } = FileMover.Default;

        public string UnprintableFilesPath { get; set; } = "";

        public FilterOption FilterOption { get; set; } = FilterOption.NoFilterSelected;

        /// <summary>File extensions with their dot, e.g. ".pdf".</summary>
        public IList<string> Filter { get; set; } = new List<string>();

        public override string ToString() => Name;
    }
}
