// Stand-in for the SystemWrapper library's reflection wrappers (not served by any registry):
// the called members only, each passing straight to System.Reflection.Assembly.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SystemInterface.Reflection
{
    public interface IAssembly
    {
        string Location { get; }

        /// <summary>The assembly of the code that calls this method.</summary>
        IAssembly GetExecutingAssembly();
    }
}

namespace SystemWrapper.Reflection
{
    using SystemInterface.Reflection;

    public class AssemblyWrap : IAssembly
    {
        public AssemblyWrap() : this(null) { }

        public AssemblyWrap(Assembly assembly)
        {
            AssemblyInstance = assembly;
        }

        private Assembly AssemblyInstance { get; }

        public string Location => AssemblyInstance.Location;

        // Called through this wrapper, Assembly.GetExecutingAssembly would name the wrapper's own
        // assembly, so the caller's assembly is taken.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IAssembly GetExecutingAssembly() => new AssemblyWrap(Assembly.GetCallingAssembly());
    }
}
