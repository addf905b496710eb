/*
 * Claims the per-session "PDFCreator-" pipe name for this process. It first shuts down PDFCreator
 * instances in standby, if the standby mutex shows they exist. TryAcquireMutex returns false when
 * a server already answers on that name; otherwise it starts its own pipe server there.
 * ReleaseMutex stops that server and must only follow a successful TryAcquireMutex.
 */
using NLog;
using taldario.Communication;
using taldario.HotFolder.Helper;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace taldario.HotFolder
{
    public class PdfCreatorMutex
    {
        private const string PdfCreatorMutexName = @"Global\PDFCreator-137a7751-1070-4db4-a407-83c1625762c7";
        private const string PdfCreatorStandbyMutexName = @"Global\PDFCreator-Standby-137a7751-1070-4db4-a407-83c1625762c7";
        /// <summary>
        /// The session id makes the name unique for each logon session.
        /// </summary>
        private readonly string _pdfCreatorPipeName = "PDFCreator-" + Process.GetCurrentProcess().SessionId;
        private readonly IMutexHelper _mutexHelper = new MutexHelper();
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private PipeServer _sessionPipeServer;

        public bool TryAcquireMutex()
        {
            // Standby has to be stopped before the pipe probe, or a PDFCreator in standby could
            // still be answering on the name.
            EnsureStoppedCreatorStandby();

            var pipeServer = new PipeServer(_pdfCreatorPipeName, _pdfCreatorPipeName);
            if (pipeServer.IsServerRunning())
                return false;

            _sessionPipeServer = new PipeServer(_pdfCreatorPipeName, _pdfCreatorPipeName);
            _sessionPipeServer.Start();

            return true;
        }

        private void EnsureStoppedCreatorStandby()
        {
            // Waits for the main PDFCreator mutex only when a standby shutdown was actually
            // requested.
            if (!StopPdfCreatorStandby())
                return;

            WaitForMutexRelease(PdfCreatorMutexName);
        }

        private bool StopPdfCreatorStandby()
        {
            if (!_mutexHelper.ExistsInOtherThread(PdfCreatorStandbyMutexName))
                return false;

            _logger.Debug("PDFCreator is currently in standby. Shutting it down...");

            // Messages go in parallel to every distinct session id among the running processes.
            // Each send has a 100 ms connect timeout, and the results are ignored.
            Parallel.ForEach(Process.GetProcesses().Select(p => p.SessionId).Distinct().ToList(), id =>
            {
                var pipeClient = new PipeClient("PDFCreator-" + id);
                pipeClient.SendMessage("StopHotStandby|", 100);
                _logger.Debug("Shutdown standby for SessionId:" + id);
            });

            return true;
        }

        /// <summary>
        /// With initiallyOwned set to true, ownership is taken only if the mutex did not exist yet.
        /// Otherwise WaitOne blocks until the holder releases it or the timeout (1000 ms by
        /// default) runs out.
        /// </summary>
        private static void WaitForMutexRelease(string mutexId, int timeOutInMs = 1000)
        {
            // Need to acquire the mutex to wait for it to be released:
            // http://stackoverflow.com/questions/1059144/checking-if-a-mutex-has-been-abandoned-in-c-sharp
            using (var mutex = new System.Threading.Mutex(true, mutexId))
            {
                // Wait until mutex is released; after a timeout it is not held and not released.
                if (mutex.WaitOne(timeOutInMs))
                    mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Precondition: TryAcquireMutex returned true, so _sessionPipeServer is set.
        /// </summary>
        public void ReleaseMutex()
        {
            _sessionPipeServer.PrepareShutdown();
            _sessionPipeServer.Stop();
        }
    }
}
