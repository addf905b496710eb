using System.Collections.Generic;
using taldario.DataStorage;
using taldario.HotFolder.Settings;

namespace HotFolder.Settings
{
    /// <summary>
    /// One watched folder: the printer its files go to, what happens to printed and to unprintable
    /// source files, and the extension filter.
    /// </summary>
    public class HotFolderConfig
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

        public void ReadValues(Data data, string path)
        {
            Name = data.GetValue(path + "Name") ?? "";
            HotFolderPath = data.GetValue(path + "HotFolderPath") ?? "";
            Printer = data.GetValue(path + "Printer") ?? "";
            SourceFileMover = taldario.HotFolder.Settings.Settings.ReadEnum(data, path + "SourceFileMover", FileMover.Default);
            SourceFilesPath = data.GetValue(path + "SourceFilesPath") ?? "";
            UnprintableFileMover = taldario.HotFolder.Settings.Settings.ReadEnum(data, path + "UnprintableFileMover", FileMover.Default);
            UnprintableFilesPath = data.GetValue(path + "UnprintableFilesPath") ?? "";
            FilterOption = taldario.HotFolder.Settings.Settings.ReadEnum(data, path + "FilterOption", FilterOption.NoFilterSelected);

            Filter = new List<string>();
            var count = taldario.HotFolder.Settings.Settings.ReadInt(data, path + @"Filter\numClasses", 0);
            for (var i = 0; i < count; i++)
                Filter.Add(data.GetValue(path + @"Filter\" + i) ?? "");
        }

        public void StoreValues(Data data, string path)
        {
            data.SetValue(path + "Name", Name);
            data.SetValue(path + "HotFolderPath", HotFolderPath);
            data.SetValue(path + "Printer", Printer);
            data.SetValue(path + "SourceFileMover", SourceFileMover.ToString());
            data.SetValue(path + "SourceFilesPath", SourceFilesPath);
            data.SetValue(path + "UnprintableFileMover", UnprintableFileMover.ToString());
            data.SetValue(path + "UnprintableFilesPath", UnprintableFilesPath);
            data.SetValue(path + "FilterOption", FilterOption.ToString());

            data.SetValue(path + @"Filter\numClasses", Filter.Count.ToString());
            for (var i = 0; i < Filter.Count; i++)
                data.SetValue(path + @"Filter\" + i, Filter[i]);
        }
    }
}
