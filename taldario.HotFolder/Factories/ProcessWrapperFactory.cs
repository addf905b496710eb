/*
 * Wraps the given ProcessStartInfo into a ProcessWrap. The process is not started here.
 */
using SystemInterface.Diagnostics;
using SystemWrapper.Diagnostics;

namespace taldario.HotFolder.Factories
{
    public class ProcessWrapperFactory : IProcessWrapperFactory
    {
        public IProcess BuildProcessWrapper(System.Diagnostics.ProcessStartInfo startInfo)
        {
            return new ProcessWrap {StartInfo = new ProcessStartInfoWrap(startInfo)};
        }
    }
}
