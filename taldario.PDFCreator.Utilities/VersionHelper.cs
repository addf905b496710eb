using System.Reflection;

namespace taldario.PDFCreator.Utilities
{
    /// <summary>
    /// Formats an assembly's version.
    /// </summary>
    public class VersionHelper
    {
        private readonly Assembly _assembly;

        public VersionHelper(Assembly assembly)
        {
            _assembly = assembly;
        }

        /// <summary>Major.Minor.Build, e.g. "3.1.2" for version 3.1.2.456.</summary>
        public string FormatWithThreeDigits()
        {
            return _assembly.GetName().Version.ToString(3);
        }
    }
}
