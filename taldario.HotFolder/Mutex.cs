using NLog;
using taldario.Communication;
using System.Diagnostics;

namespace taldario.HotFolder
{
    /// <summary>
    /// Keeps HotFolder to one instance per session through named pipe servers, plus a machine-wide
    /// GlobalMutex.
    /// </summary>
    internal class Mutex
    {
        private const string GlobalMutexName = "HotFolder-c89655c8-6664-47cc-a579-43602aff330f";
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private GlobalMutex _globalMutex;
        private PipeServer _sessionPipeServer;

        /// <summary>
        /// Acquire a mutex per pc
        /// </summary>
        public void AcquireGlobalMutex()
        {
            _globalMutex = new GlobalMutex(GlobalMutexName);
            _globalMutex.Acquire();
        }

        /// <summary>
        /// Acquire a mutex per session. Activate the pipe server for that session.
        /// </summary>
        public bool AcquireSessionMutex()
        {
            // The session id in the pipe name keeps the pipe apart for each logged-on session.
            var pipeName = "HotFolder-" + Process.GetCurrentProcess().SessionId;

            // Probe this session's pipe name for a running server
            PipeServer serverTest = new PipeServer(pipeName, "HotFolder");

            // A server already answering on this session's name means another instance is running, so
            // this one must not start.
            if (serverTest.IsServerRunning())
                return false;

            _sessionPipeServer = new PipeServer(pipeName, pipeName);
            _sessionPipeServer.Start();

            _logger.Info("Session mutex acquired: " + Process.GetCurrentProcess().SessionId);

            return true;
        }

        /// <summary>
        ///  release the mutexes if application is closed.
        /// </summary>
        public void ReleaseMutex()
        {
            _sessionPipeServer.PrepareShutdown();
            _sessionPipeServer.Stop();

            _globalMutex.Release();
        }
    }
}
