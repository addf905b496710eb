using Microsoft.Win32;

namespace taldario.PDFCreator.Utilities
{
    /// <summary>
    /// Looks up in the registry (HKEY_CLASSES_ROOT) which shell verbs the program associated with
    /// a file extension offers.
    /// </summary>
    public interface IFileAssoc
    {
        bool HasOpen(string extension);
        bool HasPrint(string extension);
        bool HasPrintTo(string extension);
    }

    public class FileAssoc : IFileAssoc
    {
        public bool HasOpen(string extension) => HasVerb(extension, "open");

        public bool HasPrint(string extension) => HasVerb(extension, "print");

        public bool HasPrintTo(string extension) => HasVerb(extension, "printto");

        /// <summary>
        /// True when the extension's class (e.g. ".txt" to "txtfile") has a command for the verb:
        /// HKCR\txtfile\shell\print\command.
        /// </summary>
        private static bool HasVerb(string extension, string verb)
        {
            if (string.IsNullOrEmpty(extension))
                return false;
            if (!extension.StartsWith("."))
                extension = "." + extension;

            using (var extensionKey = Registry.ClassesRoot.OpenSubKey(extension))
            {
                var progId = extensionKey?.GetValue("") as string;
                if (string.IsNullOrEmpty(progId))
                    return false;

                using (var commandKey = Registry.ClassesRoot.OpenSubKey(progId + @"\shell\" + verb + @"\command"))
                {
                    return commandKey != null;
                }
            }
        }
    }
}
