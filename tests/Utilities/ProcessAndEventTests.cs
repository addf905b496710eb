/*
 * Tests the process helpers and the FileConvertChannel event hub. ProcessStarter and
 * ProcessWrapperFactory are run with real shell commands, and their exit codes and exit states are
 * checked. The channel test subscribes one handler to all eleven events, raises each one once, and
 * counts the calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using taldario.PDFCreator.Utilities.ProcessUtility;
using taldario.PDFCreator.Utilities.UserUtility;
using Xunit;

namespace Enterprise.Tests.Utilities
{
    public class ProcessAndEventTests
    {
        [Fact]
        public void ProcessStarter_StartsAndCreates()
        {
            var starter = new ProcessStarter();
            var p = starter.Start("/bin/sh", "-c \"exit 3\"");
            p.WaitForExit();
            // Start returns the running process, so the shell's exit code 3 comes through.
            Assert.Equal(3, p.ExitCode);

            // CreateProcess only builds the process with FileName set. Start must still be called.
            var created = starter.CreateProcess("/bin/true");
            Assert.Equal("/bin/true", created.StartInfo.FileName);
            Assert.True(created.Start());
            created.WaitForExit();
        }

        [Fact]
        public void ProcessWrapper_FromFactoryRunsAndReportsExit()
        {
            var wrapper = new ProcessWrapperFactory().BuildProcessWrapper(
                new ProcessStartInfo("/bin/sh", "-c \"sleep 0.1\"") { UseShellExecute = false });
            // HasExited is false before Start, not an error.
            Assert.False(wrapper.HasExited);
            wrapper.Start();
            wrapper.WaitForExit(TimeSpan.FromSeconds(10));
            Assert.True(wrapper.HasExited);
        }

        [Fact]
        public void FileConvertChannel_RaisesEachEventToItsSubscribers()
        {
            var ch = FileConvertChannel.Singleton;
            Assert.Same(ch, FileConvertChannel.Singleton);
            int count = 0;
            // Each raise must pass the singleton channel itself as the sender.
            EventHandler<EventArgs> h = (s, e) => { Assert.Same(ch, s); count++; };
            ch.DialogOpened += h; ch.DialogClosed += h; ch.UserLoginSuc += h; ch.UserLoginSucWb += h;
            ch.UserBuySuc += h; ch.UserWinTip += h; ch.BuyWinTip += h; ch.OutputTop += h;
            ch.TipTop += h; ch.OnTrialTip += h; ch.ReAddTip += h;
            ch.OnDialogOpened(); ch.OnDialogClosed(); ch.OnUserLoginSuc(); ch.OnUserLoginSucWb();
            ch.OnUserBuySuc(); ch.OnUserWinTip(); ch.OnBuyWinTip(); ch.OnOutputTop();
            ch.OnTipTop(); ch.OnOnTrialTip(); ch.OnReAddTip();
            // Eleven events each raised once give eleven handler calls. After them IsFinished
            // reads true.
            Assert.Equal(11, count);
            Assert.True(ch.IsFinished);
        }
    }
}
