using System.Drawing;

namespace taldario.HotFolder.Properties
{
    /// <summary>
    /// The program's icons, embedded from Resources/: the bright one while watching, the dark
    /// one when stopped. Both are blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        internal static Icon HotFolder => LoadIcon("HotFolder.ico");

        internal static Icon HotFolder_dark => LoadIcon("HotFolder_dark.ico");

        private static Icon LoadIcon(string resourceName)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream(resourceName))
                return new Icon(stream);
        }
    }
}
