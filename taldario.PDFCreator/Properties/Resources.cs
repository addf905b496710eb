using System.Drawing;

namespace taldario.PDFCreator.Properties
{
    /// <summary>The dialogs' art; the images are missing, so each is a blank placeholder.</summary>
    internal static class Resources
    {
        internal static Image AppLogo
        {
            get { return new Bitmap(45, 45); }
        }

        internal static Image TabPageIcon
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
