using System.Windows.Forms;

namespace taldario.PDFCreator.Controls
{
    /// <summary>A button for an action that needs administrator rights.</summary>
    public class ShieldButton : Button
    {
    }
}
