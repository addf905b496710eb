/*
 * Checks two start-up guards of the hot folder app. A second Mutex object cannot take the session
 * mutex while a first one holds it and its global mutex, but can once the first releases. A
 * PipeClient's SendMessage returns false with no server on its pipe name and true while a
 * PipeServer runs on it.
 */
using System;
using taldario.Communication;
using taldario.HotFolder;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    public class StartTests
    {
        [Fact]
        public void SecondSessionMutex_FailsWhileTheFirstHoldsThePipe_AndSucceedsAfterRelease()
        {
            var first = new Mutex();
            Assert.True(first.AcquireSessionMutex());
            first.AcquireGlobalMutex();
            try
            {
                Assert.False(new Mutex().AcquireSessionMutex());
            }
            finally
            {
                first.ReleaseMutex();
            }

            var next = new Mutex();
            Assert.True(next.AcquireSessionMutex());
            next.AcquireGlobalMutex();
            next.ReleaseMutex();
        }

        [Fact]
        public void PipeClient_GetsOkFromARunningPipeServer_AndFalseWithoutOne()
        {
            // A random pipe name keeps the test apart from a running app and from other test runs.
            var pipeName = "HotFolderTest-" + Guid.NewGuid().ToString("N");
            Assert.False(new PipeClient(pipeName).SendMessage("Hello", 200));

            var server = new PipeServer(pipeName, pipeName);
            server.Start();
            try
            {
                Assert.True(new PipeClient(pipeName).SendMessage("StopHotStandby|"));
            }
            finally
            {
                server.PrepareShutdown();
                server.Stop();
            }
        }
    }
}
