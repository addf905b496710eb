/*
 * Holds a ProcessStartInfo and the Process started from it, with virtual members so tests or
 * subclasses can replace the real calls. Start has to run first, because WaitForExit and Kill use
 * the process field that Start sets.
 */
using System;
using System.Diagnostics;

namespace taldario.PDFCreator.Utilities.ProcessUtility
{
    public class ProcessWrapper
    {
        private Process _process;

        public ProcessWrapper(ProcessStartInfo startInfo)
        {
            StartInfo = startInfo;
        }

        public ProcessStartInfo StartInfo { get; }

        public virtual bool HasExited
        {
            get
            {
                // Before Start there is no process, so this reports false instead of throwing.
                if (_process == null)
                {
                    return false;
                }
                return _process.HasExited;
            }
        }

        public virtual void Start()
        {
            _process = Process.Start(StartInfo);
        }

        public virtual void WaitForExit(TimeSpan timeSpan)
        {
            // The span is cut to whole milliseconds, so 1.5 seconds becomes 1500, and whether the
            // process exited in time is not returned.
            _process.WaitForExit((int)timeSpan.TotalMilliseconds);
        }

        public virtual void Kill()
        {
            _process.Kill();
        }
    }
}
