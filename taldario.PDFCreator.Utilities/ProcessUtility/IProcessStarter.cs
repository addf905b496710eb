/*
 * Contract for starting a process from a file name, optional arguments or start info, returning
 * the process or a success flag.
 */
using SystemInterface.Diagnostics;

namespace taldario.PDFCreator.Utilities.ProcessUtility
{
    public interface IProcessStarter
    {
        IProcess Start(string fileName);
        IProcess Start(string fileName, string arguments);

        bool Start(IProcessStartInfo startInfo);

        IProcess CreateProcess(string fileName);
    }
}
