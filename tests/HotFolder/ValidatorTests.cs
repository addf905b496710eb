/*
 * Tests the validation of hot folder configs and wizard input, and how error codes become texts.
 * ConfigValidator.ValidateHotFolderList runs on real folders made under a per-test temp folder. On
 * failure it throws a DirectoryNotFoundException whose Data["Errors"] holds the Error list, which
 * the Errors helper unwraps, returning an empty list when nothing is thrown. WizardValidator
 * returns one text per input, empty when valid. ErrorCodeInterpreter turns Errors, alone or taken
 * from an exception, into texts; both take their texts from TranslationUtilWithDefaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HotFolder.Settings;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Wrapper;
using SystemInterface.IO;
using SystemWrapper.IO;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    public class ValidatorTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "hfv-" + Guid.NewGuid().ToString("N"));
        private readonly TranslationUtil _translation;

        public ValidatorTests()
        {
            Directory.CreateDirectory(_dir);
            // The assertions below expect the English texts that this util returns.
            _translation = new TranslationUtilWithDefaults();
        }

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// CreateDirectory makes any missing parents and accepts a folder that already exists, and
        /// FullName gives the absolute path the checks compare.
        /// </summary>
        private string Folder(string name) => Directory.CreateDirectory(Path.Combine(_dir, name)).FullName;

        /// <summary>
        /// With Delete and None as the two movers, the configs need no extra folders until a test
        /// switches a mover to Move.
        /// </summary>
        private HotFolderConfig Config(string name, string path) =>
            new HotFolderConfig { Name = name, HotFolderPath = path, SourceFileMover = FileMover.Delete, UnprintableFileMover = FileMover.None };

        private static List<Error> Errors(params HotFolderConfig[] configs)
        {
            try
            {
                new ConfigValidator().ValidateHotFolderList(configs);
                return new List<Error>();
            }
            catch (DirectoryNotFoundException ex)
            {
                // Any other exception type is not caught and fails the test.
                return ((IList<Error>) ex.Data["Errors"]).ToList();
            }
        }

        private static ErrorCode[] Codes(params HotFolderConfig[] configs) => Errors(configs).Select(e => e.ErrorCode).ToArray();

        [Fact]
        public void ConfigValidator_AcceptsSeparateFoldersAndNamesEachFault()
        {
            // hf1 and hf10 share a name prefix, but neither lies inside the other, so both pass.
            Assert.Empty(Codes(Config("a", Folder("hf1")), Config("b", Folder("hf10"))));

            var missing = Errors(Config("gone", Path.Combine(_dir, "missing"))).Single();
            Assert.Equal(ErrorCode.HotFolderPathNotValid, missing.ErrorCode);
            Assert.Equal("gone", missing.Data["Name"]);
            // A relative path gets the same code.
            Assert.Equal(new[] { ErrorCode.HotFolderPathNotValid }, Codes(Config("rel", "relative")));
        }

        [Fact]
        public void ConfigValidator_RejectsDuplicateAndNestedFolders()
        {
            var hf = Folder("hf");
            // Each config of a pair sharing a folder is reported, one error each, also when one
            // path ends with a separator.
            Assert.Equal(new[] { ErrorCode.ChosenFolderAlreadyUsed, ErrorCode.ChosenFolderAlreadyUsed },
                Codes(Config("a", hf), Config("b", hf)));
            Assert.Equal(new[] { ErrorCode.ChosenFolderAlreadyUsed, ErrorCode.ChosenFolderAlreadyUsed },
                Codes(Config("a", hf), Config("b", hf + Path.DirectorySeparatorChar)));
            // A folder inside another one is reported for the inner config.
            var nested = Errors(Config("outer", hf), Config("inner", Folder(Path.Combine("hf", "sub")))).Single();
            Assert.Equal(ErrorCode.ChosenFolderAlreadyUsed, nested.ErrorCode);
            Assert.Equal("inner", nested.Data["Name"]);
        }

        [Fact]
        public void ConfigValidator_ChecksTheFoldersOfMovedFiles()
        {
            var hf = Folder("hf");
            var config = Config("a", hf);
            config.SourceFileMover = FileMover.Move;
            // An empty source path and a relative unprintable path each give their own code,
            // source first, then unprintable.
            config.SourceFilesPath = "";
            config.UnprintableFileMover = FileMover.Move;
            config.UnprintableFilesPath = "relative";
            Assert.Equal(new[] { ErrorCode.DestinationPathNotValid, ErrorCode.UnprintablePathNotValid }, Codes(config));

            // A source folder inside the hot folder gives InvalidParentFolder, and an unprintable
            // folder equal to the hot folder gives SameFolder.
            config.SourceFilesPath = Folder(Path.Combine("hf", "done"));
            config.UnprintableFilesPath = hf;
            Assert.Equal(new[] { ErrorCode.InvalidParentFolder, ErrorCode.SameFolder }, Codes(config));

            // One folder outside the hot folder may serve both movers.
            config.SourceFilesPath = config.UnprintableFilesPath = Folder("elsewhere");
            Assert.Empty(Codes(config));
        }

        // GetFullPath as on Windows, which refuses these characters; Mono takes them.
        private class WindowsPath : IPath
        {
            /// <summary>
            /// Throws for &lt;, &gt;, | and the double quote, and otherwise defers to
            /// Path.GetFullPath, so a refused path can be tested on Mono too.
            /// </summary>
            public string GetFullPath(string path) =>
                path.IndexOfAny("<>|\"".ToCharArray()) >= 0 ? throw new ArgumentException("Illegal characters in path.") : Path.GetFullPath(path);
        }

        [Fact]
        public void ConfigValidator_ReportsAHotFolderPathWithInvalidCharactersBesideAValidConfig()
        {
            // The | makes the name invalid only for WindowsPath; the bad config has a valid move
            // folder, so its one error must come from the hot folder path.
            var bad = Config("bad", _dir + "\\a|b");
            bad.SourceFileMover = FileMover.Move;
            bad.SourceFilesPath = Folder("done");
            var configs = new[] { bad, Config("ok", Folder("hf")) };
            var ex = Assert.Throws<DirectoryNotFoundException>(() =>
                new ConfigValidator(new DirectoryWrap(), new WindowsPath(), new PdfCreatorFileUtilWrapper()).ValidateHotFolderList(configs));
            // The valid second config adds no error, so the exception carries exactly one.
            var error = ((IList<Error>) ex.Data["Errors"]).Single();
            Assert.Equal(ErrorCode.HotFolderPathNotValid, error.ErrorCode);
            Assert.Equal("bad", error.Data["Name"]);
        }

        [Fact]
        public void ConfigValidator_RestrictNeedsAFilter()
        {
            var config = Config("a", Folder("hf"));
            config.FilterOption = FilterOption.Restrict;
            // Restrict with no filter entries is the only fault here; one entry clears it, and
            // Exclude with an empty list passes.
            Assert.Equal(new[] { ErrorCode.FilterRestrictListEmpty }, Codes(config));

            config.Filter.Add(".pdf");
            Assert.Empty(Codes(config));
            config.Filter.Clear();
            config.FilterOption = FilterOption.Exclude;
            Assert.Empty(Codes(config));
        }

        private WizardValidator Wizard() => new WizardValidator(new PdfCreatorFileUtilWrapper(), new PathWrap(), new DirectoryWrap(), _translation);

        [Fact]
        public void WizardValidator_HotFolderPath()
        {
            var existing = new[] { Config("a", Folder("hf1")) };
            var wizard = Wizard();

            // Each case fails exactly one check: blank, relative, invalid character, missing, and
            // inside hf1; hf10 beside hf1 passes with an empty text.
            Assert.Equal("The selected path can't be empty.", wizard.GetHotFolderPathError(" ", existing));
            Assert.Equal("Please enter a valid path.", wizard.GetHotFolderPathError("relative", existing));
            Assert.Equal("Please enter a valid path.", wizard.GetHotFolderPathError(_dir + "/a|b", existing));
            Assert.Equal("The selected folder does not exist.", wizard.GetHotFolderPathError(Path.Combine(_dir, "none"), existing));
            Assert.Equal("The selected folder is being watch already.", wizard.GetHotFolderPathError(Folder(Path.Combine("hf1", "sub")), existing));
            Assert.Equal("", wizard.GetHotFolderPathError(Folder("hf10"), existing));
        }

        [Fact]
        public void WizardValidator_OutputAndSourcePathsMustDifferFromTheHotFolder()
        {
            var hf = Folder("hf");
            var wizard = Wizard();

            Assert.Equal("The selected path can't be the same as your HotFolder.", wizard.GetFilePathError(hf, hf));
            // A subfolder of the hot folder is accepted for output and source files.
            Assert.Equal("", wizard.GetFilePathError(Path.Combine(hf, "done"), hf));
            // The tokens are cut off first, which leaves the hot folder itself.
            Assert.Equal("The selected path can't be the same as your HotFolder.", wizard.GetOutputPathError(hf + "/<Date>", hf));
            Assert.Equal("", wizard.GetOutputPathError(hf + "/out/<Date>", hf));
        }

        [Fact]
        public void ErrorCodeInterpreter_GivesATextForEachCode()
        {
            var interpreter = new ErrorCodeInterpreter(_translation);
            // Every ErrorCode value is interpreted with Scans as the config name, which appears in
            // the texts of the settings errors.
            var texts = Enum.GetValues(typeof(ErrorCode)).Cast<ErrorCode>()
                .ToDictionary(c => c, c => interpreter.InterpretError(Error.CreateSettingsError(c, "Scans")));

            Assert.Equal("The path to the HotFolder for Scans is not valid.", texts[ErrorCode.HotFolderPathNotValid]);
            Assert.Equal("The path to the folder for converted source files for Scans is not valid.", texts[ErrorCode.DestinationPathNotValid]);
            Assert.Equal("The path to the folder for unprintable files for Scans is not valid.", texts[ErrorCode.UnprintablePathNotValid]);
            Assert.Equal("The chosen HotFolder for Scans is being watched already.", texts[ErrorCode.ChosenFolderAlreadyUsed]);
            Assert.Equal("The HotFolder and the folder for converted source files for Scans are the same.", texts[ErrorCode.SameFolder]);
            Assert.Equal("The folder for converted source files Scans is not allowed to be a sub-folder of the HotFolder.", texts[ErrorCode.InvalidParentFolder]);
            // The texts of the codes from here on do not include the config name.
            Assert.Equal("No help file found.", texts[ErrorCode.NoHelpFileFound]);
            Assert.Equal("There is no default program to open PDF files with.", texts[ErrorCode.NoDefaultPdfReaderFound]);
            Assert.Equal("An error occurred while opening the help file.", texts[ErrorCode.ErrorOpeningHelpFile]);
            Assert.Equal("The filter option 'Restrict' is activated but the filter list is empty.", texts[ErrorCode.FilterRestrictListEmpty]);
            Assert.Equal("An unspecified error occurred.", texts[ErrorCode.Unknown]);
        }

        [Fact]
        public void ErrorCodeInterpreter_ReadsTheErrorsOfAnException()
        {
            var interpreter = new ErrorCodeInterpreter(_translation);
            // An exception without an Errors entry gives a generic text.
            Assert.Equal("An unknown error occurred.", interpreter.InterpretErrorsInException(new Exception()));

            var ex = new DirectoryNotFoundException();
            ex.Data["Errors"] = new List<Error> { Error.CreateSettingsError(ErrorCode.SameFolder, "a"), Error.CreateError(ErrorCode.NoHelpFileFound) };
            // Each error becomes one line, in list order, and settings errors and plain errors can
            // be mixed.
            var lines = interpreter.InterpretErrorsInException(ex).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "The HotFolder and the folder for converted source files for a are the same.", "No help file found." }, lines);
        }
    }
}
