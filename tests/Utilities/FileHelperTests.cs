/*
 * Tests pubMethod's file helpers and FileConvertChannel's file listing and folder-write probe
 * against real files. Each test gets its own empty folder under the temp path, named with a fresh
 * Guid. xUnit builds a new class instance per test, so the constructor creates that folder and
 * Dispose removes it. Each test writes the files it needs, calls one helper, then checks both the
 * result and what is left on disk.
 */
using System;
using System.IO;
using System.Linq;
using taldario.PDFCreator.Utilities.UserUtility;
using Xunit;

namespace Enterprise.Tests.Utilities
{
    public class FileHelperTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives the Guid as 32 bare hex digits, so the folder name has no dashes or
        /// braces.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ut-" + Guid.NewGuid().ToString("N"));

        public FileHelperTests() { Directory.CreateDirectory(_dir); }

        public void Dispose()
        {
            // Attributes are reset to Normal first, so files left hidden or read-only by a test do
            // not block the recursive delete.
            foreach (var f in Directory.GetFiles(_dir, "*", SearchOption.AllDirectories))
                File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void RenameFile_ReplacesAnExistingTarget()
        {
            string a = Path.Combine(_dir, "a.txt"), b = Path.Combine(_dir, "b.txt");
            File.WriteAllText(a, "new");
            File.WriteAllText(b, "old");
            // The target already exists with other text, so the rename must overwrite it and
            // remove the source.
            pubMethod.RenameFile(a, b);
            Assert.False(File.Exists(a));
            Assert.Equal("new", File.ReadAllText(b));
        }

        [Fact]
        public void SetFileAttributes_KeepsAHiddenFileHiddenAndNeedsTheFile()
        {
            // Mono keeps Hidden only as a leading dot in the name, so the dot file stands for a hidden one.
            string a = Path.Combine(_dir, ".h.txt");
            File.WriteAllText(a, "x");
            // The helper must keep Hidden set. For a path with no file it throws
            // FileNotFoundException rather than creating one.
            pubMethod.SetFileAttributes(a);
            Assert.True(File.GetAttributes(a).HasFlag(FileAttributes.Hidden));
            Assert.Throws<FileNotFoundException>(() => pubMethod.SetFileAttributes(Path.Combine(_dir, "none.txt")));
        }

        [Fact]
        public void GetShortName_ExistingPathAndMissingPath()
        {
            // Linux keeps no 8.3 names, so the kernel32 stand-in gives an existing path back as it is.
            Assert.Equal(_dir, pubMethod.GetShortName(_dir));
            // NativeErrorCode 2 is the Win32 file-not-found code, which the helper raises for a
            // missing path.
            var e = Assert.Throws<System.ComponentModel.Win32Exception>(() => pubMethod.GetShortName(Path.Combine(_dir, "missing")));
            Assert.Equal(2, e.NativeErrorCode);
        }

        [Fact]
        public void GetAllFiles_FileTreeAndMissingPath()
        {
            string file = Path.Combine(_dir, "1.txt"), sub = Path.Combine(_dir, "sub");
            File.WriteAllText(file, "x");
            Directory.CreateDirectory(sub);
            File.WriteAllText(Path.Combine(sub, "2.txt"), "y");

            // A file path gives a one-item list of itself. A folder is walked into its subfolders,
            // with the top-level file listed before the subfolder's file. A missing path gives an
            // empty list, not an exception.
            Assert.Equal(new[] { file }, FileConvertChannel.GetAllFiles(file));
            var all = FileConvertChannel.GetAllFiles(_dir);
            Assert.Equal(2, all.Count);
            Assert.Equal(file, all[0]);
            Assert.EndsWith("2.txt", all[1]);
            Assert.Empty(FileConvertChannel.GetAllFiles(Path.Combine(_dir, "missing")));
        }

        [Fact]
        public void IsDirHaveRight_WritableAndMissingFolders()
        {
            // A file of the user's in the folder is left as it is, and the probe leaves nothing.
            string mine = Path.Combine(_dir, "test.txt");
            File.WriteAllText(mine, "mine");
            string err = null;
            // On success err stays null, the user's own test.txt keeps its text, and the folder
            // holds only that file afterwards.
            Assert.True(FileConvertChannel.IsDirHaveRight(_dir, ref err));
            Assert.Null(err);
            Assert.Equal("mine", File.ReadAllText(mine));
            Assert.Equal(new[] { mine }, Directory.GetFiles(_dir));
            // On failure the method returns false and puts a message naming the folder into err.
            Assert.False(FileConvertChannel.IsDirHaveRight(Path.Combine(_dir, "missing"), ref err));
            Assert.Contains("missing", err);
        }

        [Fact]
        public void IsDirHaveRight_FolderWhereNoFileCanBeWrittenFails()
        {
            // Not even root can create a file in /proc.
            string err = null;
            // File creation in /proc fails, so the probe must report false and name the folder in
            // err.
            Assert.False(FileConvertChannel.IsDirHaveRight("/proc", ref err));
            Assert.Contains("/proc", err);
        }
    }
}
