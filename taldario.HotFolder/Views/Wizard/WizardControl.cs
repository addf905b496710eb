using System;
using System.Windows.Controls;

namespace taldario.HotFolder.Views.Wizard
{
    /// <summary>
    /// Base of the wizard's pages: a page names the step that comes next, and the wizard window
    /// that shows it moves there.
    /// </summary>
    public class WizardControl : UserControl
    {
        public event Action<WizardEnum> WizardUpdated;

        protected void UpdateWizard(WizardEnum step)
        {
            WizardUpdated?.Invoke(step);
        }
    }
}
