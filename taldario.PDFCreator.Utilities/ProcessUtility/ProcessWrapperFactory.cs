/*
 * Builds ProcessWrapper objects from a start info; the virtual method lets a subclass return a
 * different wrapper.
 */
using System.Diagnostics;

namespace taldario.PDFCreator.Utilities.ProcessUtility
{
    public class ProcessWrapperFactory
    {
        public virtual ProcessWrapper BuildProcessWrapper(ProcessStartInfo startInfo)
        {
            return new ProcessWrapper(startInfo);
        }
    }
}
