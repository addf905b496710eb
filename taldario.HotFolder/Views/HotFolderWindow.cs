using System.Windows;
using taldario.HotFolder.Utils;

namespace taldario.HotFolder.Views
{
    /// <summary>
    /// Base of HotFolder's windows: F1 and the help buttons open the user guide.
    /// </summary>
    public class HotFolderWindow : Window
    {
        protected void ShowHelp()
        {
            UserGuideUtil.Show();
        }
    }
}
