// Stand-in for the maker's taldario.Controls tab control: a Windows Forms TabControl whose pages
// carry an image, with the active page under the names the dialogs use.
using System.Drawing;
using System.Windows.Forms;

namespace taldario.Controls.TabControl
{
    public class PiTabControl : System.Windows.Forms.TabControl
    {
        public Color BorderColor { get; set; }

        public Color ItemTextColor { get; set; }

        public TabPage ActivePage
        {
            get { return SelectedTab; }
        }

        public void SelectTabPage(PiTabPage page)
        {
            SelectedTab = page;
        }
    }

    public class PiTabPage : TabPage
    {
        public Image Image { get; set; }
    }
}
