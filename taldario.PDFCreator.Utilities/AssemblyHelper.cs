/*
 * Gives the folder of the file that the assembly passed in was loaded from.
 */
using System.IO;
using System.Reflection;

namespace taldario.PDFCreator.Utilities
{
    public interface IAssemblyHelper
    {
        /// <summary>The folder that holds the assembly.</summary>
        string GetAssemblyDirectory();
    }

    public class AssemblyHelper : IAssemblyHelper
    {
        private readonly Assembly _assembly;

        /// <summary>
        /// A null assembly is stored as it is and fails only when the folder is asked for.
        /// </summary>
        public AssemblyHelper(Assembly assembly)
        {
            _assembly = assembly;
        }

        public string GetAssemblyDirectory()
        {
            return Path.GetDirectoryName(_assembly.Location);
        }
    }
}
