/*
 * Starts processes through the SystemWrapper ProcessWrap class, so callers get the IProcess and
 * IProcessStartInfo interfaces instead of a raw Process. Each call builds a new wrapper. The first
 * two overloads start it and return it, the boolean overload only reports whether Start succeeded,
 * and CreateProcess returns a wrapper that has not been started.
 */
using SystemInterface.Diagnostics;
using SystemWrapper.Diagnostics;

namespace taldario.PDFCreator.Utilities.ProcessUtility
{
    public class ProcessStarter : IProcessStarter
    {
        public IProcess Start(string fileName)
        {
            ProcessWrap processWrap = new ProcessWrap();
            processWrap.Start(fileName);
            return processWrap;
        }

        public IProcess Start(string fileName, string arguments)
        {
            ProcessWrap processWrap = new ProcessWrap();
            processWrap.Start(fileName, arguments);
            return processWrap;
        }

        /// <summary>
        /// The caller keeps the start info it passed in, but this overload does not hand back the
        /// wrapper of the started process.
        /// </summary>
        public bool Start(IProcessStartInfo startInfo)
        {
            ProcessWrap processWrap = new ProcessWrap
            {
                StartInfo = startInfo
            };
            return processWrap.Start();
        }

        public IProcess CreateProcess(string fileName)
        {
            // The nested initializer sets FileName on the StartInfo object the wrapper already
            // holds rather than assigning a new one, and nothing is started here.
            return new ProcessWrap
            {
                StartInfo =
                {
                    FileName = fileName
                }
            };
        }
    }
}
