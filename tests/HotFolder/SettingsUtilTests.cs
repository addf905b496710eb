/*
 * Tests helpers that act outside the settings file. FolderIconUpdater writes and deletes
 * desktop.ini in hot folders. WindowsStartup and RunOnStartup add and remove the HotFolder value
 * under the Run registry key. CommandLineParser recognises the -autoStart argument that value
 * carries. The registry tests touch the real hives, and folders live in a per-test temp directory
 * that Dispose deletes.
 */
using System;
using System.IO;
using System.Reflection;
using HotFolder.Settings;
using Microsoft.Win32;
using taldario.HotFolder.Settings;
using HotFolderSettings = taldario.HotFolder.Settings.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.Utils.SettingsUtil;
using taldario.PDFCreator.Utilities;
using SystemWrapper.IO;
using SystemWrapper.Microsoft.Win32;
using SystemWrapper.Reflection;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    public class SettingsUtilTests : IDisposable
    {
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "hfi-" + Guid.NewGuid().ToString("N"));

        public SettingsUtilTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Builds settings with one config per folder, named after the folder's last segment.
        /// </summary>
        private static HotFolderSettings With(params string[] folders)
        {
            var settings = new HotFolderSettings();
            foreach (var folder in folders)
                settings.HotFolderConfigs.Add(new HotFolderConfig { Name = Path.GetFileName(folder), HotFolderPath = folder });
            return settings;
        }

        [Fact]
        public void FolderIconUpdater_AddsAndRemovesDesktopIni()
        {
            var updater = new FolderIconUpdater(new DirectoryWrap(), new FileWrap(), new AssemblyWrap(), new TranslationUtilWithDefaults());
            string kept = Directory.CreateDirectory(Path.Combine(_dir, "kept")).FullName, added = Directory.CreateDirectory(Path.Combine(_dir, "added")).FullName;
            File.WriteAllText(Path.Combine(kept, "desktop.ini"), "mine");

            // Going from kept to kept plus added, only added is new, so it gets a desktop.ini
            // while kept's own file stays as it was.
            updater.UpdateFolderIcons(With(kept), With(kept, added));

            Assert.Equal("mine", File.ReadAllText(Path.Combine(kept, "desktop.ini")));
            var lines = File.ReadAllLines(Path.Combine(added, "desktop.ini"));
            Assert.Equal("[.ShellClassInfo]", lines[0]);
            Assert.Equal("IconFile=" + Path.Combine(Path.GetDirectoryName(typeof(FolderIconUpdater).Assembly.Location), "HotFolder.exe"), lines[1]);
            Assert.Contains("InfoTip=This is a HotFolder!", lines);

            // Going to no folders removes desktop.ini from every folder dropped, including the one
            // in kept that the updater never wrote.
            updater.UpdateFolderIcons(With(kept, added), With());

            Assert.False(File.Exists(Path.Combine(added, "desktop.ini")));
            Assert.False(File.Exists(Path.Combine(kept, "desktop.ini")));
        }

        private static object RunValue(RegistryKey root)
        {
            // Yields null when the Run key is absent; the value is looked up by the name
            // HotFolder.
            using (var key = root.OpenSubKey(RunKey))
                return key?.GetValue("HotFolder");
        }

        [Fact]
        public void WindowsStartup_WritesAndRemovesTheRunValue()
        {
            // Makes sure the Run key exists before the startup entry is written.
            Registry.CurrentUser.CreateSubKey(RunKey).Dispose();
            var startup = new WindowsStartup(new RegistryWrap(), new AssemblyHelper(Assembly.GetExecutingAssembly()));

            startup.Add();
            // The expected value is HotFolder.exe beside the given assembly, followed by "
            // -autoStart".
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HotFolder.exe") + " -autoStart",
                RunValue(Registry.CurrentUser));

            startup.Remove();
            Assert.Null(RunValue(Registry.CurrentUser));
        }

        [Fact]
        public void RunOnStartup_WritesAndRemovesTheRunValue()
        {
            Registry.CurrentUser.CreateSubKey(RunKey).Dispose();
            try { Registry.LocalMachine.CreateSubKey(RunKey).Dispose(); } catch (Exception) { /* no rights: the user's key is used */ }
            var startup = new RunOnStartup();

            startup.Add();
            // RunOnStartup may write under LocalMachine or CurrentUser, so either value is
            // accepted.
            var value = (string) (RunValue(Registry.LocalMachine) ?? RunValue(Registry.CurrentUser));
            Assert.EndsWith("HotFolder.exe -autoStart", value);

            startup.Remove(false);
            Assert.Null(RunValue(Registry.LocalMachine) ?? RunValue(Registry.CurrentUser));
        }

        [Fact]
        public void CommandLine_FindsTheAutoStartArgumentThatTheRunValueCarries()
        {
            // The match ignores case and takes "-" or "/" as the prefix; a bare name or a longer
            // name does not match.
            Assert.True(new CommandLineParser(new[] { "-autoStart" }).HasArgument("autoStart"));
            Assert.True(new CommandLineParser(new[] { "x.pdf", "/AUTOSTART" }).HasArgument("autoStart"));
            Assert.False(new CommandLineParser(new[] { "autoStart", "-autoStarted" }).HasArgument("autoStart"));
        }
    }
}
