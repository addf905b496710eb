/*
 * Declares a factory that wraps a ProcessStartInfo into an IProcess.
 */
using SystemInterface.Diagnostics;
using System.Diagnostics;

namespace taldario.HotFolder.Factories
{
    public interface IProcessWrapperFactory
    {
        IProcess BuildProcessWrapper(ProcessStartInfo startInfo);
    }
}
