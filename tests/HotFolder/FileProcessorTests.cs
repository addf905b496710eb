/*
 * Drives FileProcessor directly, with recording fakes in place of the printer and both movers.
 * Each test checks the returned ProcessingResult and which file names reached PrintFile and each
 * MoveFile. The fakes are fields, so their lists build up across every processor made within one
 * test, while xUnit's fresh class instance per test starts each test empty. Files are written into
 * a temporary hot folder made by PipelineSetup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using taldario.HotFolder;
using taldario.HotFolder.FileMovers;
using taldario.HotFolder.FileProcessors;
using taldario.HotFolder.Settings;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another. Every class here that builds a
    /// PipelineSetup joins this collection, because that setup swaps the process-wide settings file
    /// path and environment variable.
    /// </summary>
    [Collection("PdfCreatorSettings")]
    public class FileProcessorTests
    {
        /// <summary>Prints .pdf and .txt files by noting them.</summary>
        private class NotingPrinter : IPdfPrinter
        {
            /// <summary>
            /// Holds bare file names in call order, so tests can compare against literal arrays.
            /// </summary>
            public readonly List<string> Printed = new List<string>();
            public event EventHandler<PrintCompletedEventArgs> PrintCompleted;
            public void PrintFile(string path) => Printed.Add(Path.GetFileName(path));
            /// <summary>
            /// The extension arrives with its dot and is lower-cased, so ".PDF" matches ".pdf";
            /// anything else, such as ".xyz", counts as unprintable.
            /// </summary>
            public bool IsFilePrintable(string fileExtension) => new[] { ".pdf", ".txt" }.Contains(fileExtension.ToLowerInvariant());
        }

        /// <summary>
        /// Records the name instead of moving, so the file stays where it was written.
        /// </summary>
        private class NotingMover : IFileMover
        {
            public readonly List<string> Moved = new List<string>();
            public void MoveFile(string originalFilePath) => Moved.Add(Path.GetFileName(originalFilePath));
        }

        /// <summary>
        /// Separate source and unprintable movers show which path a file took: printed files go to
        /// the first, unprintable ones to the second.
        /// </summary>
        private readonly NotingPrinter _printer = new NotingPrinter();
        private readonly NotingMover _sourceMover = new NotingMover();
        private readonly NotingMover _unprintableMover = new NotingMover();

        /// <summary>
        /// ignoredFolders are handed through unchanged; the Output case below shows files inside
        /// them are not processable.
        /// </summary>
        private FileProcessor Processor(global::HotFolder.Settings.HotFolderConfig config, params string[] ignoredFolders)
        {
            return new FileProcessor(config, _printer, new FileUtil(), _sourceMover, _unprintableMover, ignoredFolders);
        }

        [Fact]
        public void RestrictTakesOnlyListedAndExcludeLeavesOutListedExtensions()
        {
            using (var setup = new PipelineSetup())
            {
                var config = setup.Config();
                // Entries carry the leading dot, and the same list serves both filter options.
                config.Filter.Add(".pdf");
                // The upper-case extension checks that filter matching ignores case: a.PDF must
                // match ".pdf".
                var pdf = setup.Write("a.PDF");
                var txt = setup.Write("b.txt");

                // With Restrict only listed extensions pass, so b.txt is skipped and a.PDF prints.
                config.FilterOption = FilterOption.Restrict;
                Assert.Equal(ProcessingResult.Skipped, Processor(config).ProcessFile(txt));
                Assert.Equal(ProcessingResult.Success, Processor(config).ProcessFile(pdf));

                // The same config object is switched to Exclude, which reverses the outcome: a.PDF
                // is now skipped and b.txt prints.
                config.FilterOption = FilterOption.Exclude;
                Assert.Equal(ProcessingResult.Skipped, Processor(config).ProcessFile(pdf));
                Assert.Equal(ProcessingResult.Success, Processor(config).ProcessFile(txt));

                // Across both phases exactly two files printed, in call order, and each was handed
                // to the source mover; skipped files reached neither.
                Assert.Equal(new[] { "a.PDF", "b.txt" }, _printer.Printed);
                Assert.Equal(new[] { "a.PDF", "b.txt" }, _sourceMover.Moved);
            }
        }

        [Fact]
        public void HiddenMissingAndLockedFilesAreSkipped()
        {
            using (var setup = new PipelineSetup())
            {
                var processor = Processor(setup.Config());
                // Write sets no hidden attribute, so Skipped is expected from the leading dot of
                // the name alone.
                var hidden = setup.Write(".hidden.pdf");
                var locked = setup.Write("locked.pdf");

                Assert.Equal(ProcessingResult.Skipped, processor.ProcessFile(hidden));
                // This path was never written, and the result must be Skipped rather than an
                // exception.
                Assert.Equal(ProcessingResult.Skipped, processor.ProcessFile(Path.Combine(setup.Hot, "missing.pdf")));
                // FileShare.None holds the file exclusively while ProcessFile runs, so the
                // processor cannot open it; the handle closes right after the assert.
                using (File.Open(locked, FileMode.Open, FileAccess.Read, FileShare.None))
                    Assert.Equal(ProcessingResult.Skipped, processor.ProcessFile(locked));

                Assert.Empty(_printer.Printed);
                Assert.Empty(_sourceMover.Moved);
            }
        }

        [Fact]
        public void UnprintableFileGoesToItsMoverAndAPrintedOneToTheSourceMover()
        {
            using (var setup = new PipelineSetup())
            {
                var processor = Processor(setup.Config());

                // NotingPrinter refuses ".xyz", so the result is Unprintable and the file goes
                // only to the unprintable mover.
                Assert.Equal(ProcessingResult.Unprintable, processor.ProcessFile(setup.Write("x.xyz")));
                Assert.Equal(ProcessingResult.Success, processor.ProcessFile(setup.Write("a.pdf")));

                Assert.Equal(new[] { "a.pdf" }, _printer.Printed);
                Assert.Equal(new[] { "a.pdf" }, _sourceMover.Moved);
                Assert.Equal(new[] { "x.xyz" }, _unprintableMover.Moved);
            }
        }

        [Fact]
        public void FilesInTargetFoldersAndUnprintableFilesLeftInPlaceAreNotProcessable()
        {
            using (var setup = new PipelineSetup())
            {
                // Only hot\Output is ignored. hot\Outputs shares its prefix, which checks that
                // matching is by folder and not by string start.
                var processor = Processor(setup.Config(), Path.Combine(setup.Hot, "Output"));
                Directory.CreateDirectory(Path.Combine(setup.Hot, "Output"));
                Directory.CreateDirectory(Path.Combine(setup.Hot, "Outputs"));
                var unprintable = setup.Write("x.xyz");

                Assert.False(processor.IsFileProcessable(setup.Write(Path.Combine("Output", "a.pdf"))));
                Assert.True(processor.IsFileProcessable(setup.Write(Path.Combine("Outputs", "a.pdf"))));
                Assert.True(processor.IsFileProcessable(unprintable));
                // With the unprintable mover set to None, an unprintable file would stay in the
                // hot folder, so it is not processable; under Default it is.
                Assert.False(Processor(setup.Config(unprintable: FileMover.None)).IsFileProcessable(unprintable));
            }
        }
    }
}
