/*
 * Builds the file processor for one hot folder config. It asks the PDFCreator instance for the
 * autosave folder of the profile behind the config's printer and expands that folder's tokens. It
 * then chooses one mover for printed source files and one for unprintable files. The output folder
 * and the target folders of both folder movers become the processor's ignored folders, so files
 * written there are never printed again.
 */
using System.IO;
using System.Linq;
using HotFolder.Settings;
using taldario.HotFolder.FileMovers;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using FileMover = taldario.HotFolder.Settings.FileMover;

namespace taldario.HotFolder.FileProcessors
{
    /// <summary>
    /// Builds the file processor of a config: its printer, and the movers its settings choose.
    /// </summary>
    public class FileProcessorFactory
    {
        public virtual IFileProcessor BuildFileProcessor(HotFolderConfig config, IPdfCreator pdfCreator)
        {
            // This one FileUtil both expands the output folder's tokens and serves the processor's
            // file checks.
            var fileUtil = new FileUtil();
            var outputFolder = pdfCreator.GetAutosaveTargetDirectory(pdfCreator.GetProfileGuid(config.Printer));
            // A blank folder from the profile is left as it is; it later makes OutputFolder fall
            // back to the default subfolder and is dropped from the ignored folders.
            if (!string.IsNullOrWhiteSpace(outputFolder))
                outputFolder = fileUtil.GetPathWithoutTokens(outputFolder);

            var sourceFileMover = BuildFileMover(config.SourceFileMover, config.SourceFilesPath,
                config.HotFolderPath, DefaultFolderNames.SourceFolderName, outputFolder);
            var unprintableFileMover = BuildFileMover(config.UnprintableFileMover, config.UnprintableFilesPath,
                config.HotFolderPath, DefaultFolderNames.UnprintableFolderName, outputFolder);

            // Movers that are not FolderFileMover give null here, and the filter drops nulls and
            // blanks; for example, Delete plus None with no output folder leaves an empty list.
            var ignoredFolders = new[] { outputFolder, (sourceFileMover as FolderFileMover)?.TargetFolder, (unprintableFileMover as FolderFileMover)?.TargetFolder }
                .Where(folder => !string.IsNullOrWhiteSpace(folder));

            return new FileProcessor(config, new PdfPrinter(config, pdfCreator.PdfCreatorPath), fileUtil,
                sourceFileMover, unprintableFileMover, ignoredFolders);
        }

        /// <summary>
        /// Default, and the output folder when the printer's profile has none, is the named
        /// subfolder of the hot folder (see DefaultFolderNames).
        /// </summary>
        private static IFileMover BuildFileMover(FileMover fileMover, string folder, string hotFolderPath,
            string defaultFolderName, string outputFolder)
        {
            // Move takes the config's folder as given, with no fallback; Default, and OutputFolder
            // with a blank output folder, both use the named subfolder of the hot folder.
            switch (fileMover)
            {
                case FileMover.Move:
                    return new FolderFileMover(folder);
                case FileMover.Delete:
                    return new RecycleBinFileMover();
                case FileMover.None:
                    return new NoFileMover();
                case FileMover.OutputFolder when !string.IsNullOrWhiteSpace(outputFolder):
                    return new FolderFileMover(outputFolder);
                default:
                    return new FolderFileMover(Path.Combine(hotFolderPath, defaultFolderName));
            }
        }
    }
}
