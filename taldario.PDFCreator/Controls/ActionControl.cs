/*
 * Base panel for action settings. LoadProfile and UpdateProfile hand a ConversionProfile to the
 * virtual ApplySettings and StoreSettings, which subclasses override to read or write it; the base
 * versions leave it untouched.
 */
using taldario.PDFCreator.Conversion.Settings;
using System.Windows.Forms;

namespace taldario.PDFCreator.Controls
{
  public class ActionControl : UserControl
  {
    public string DisplayName { get; set; }
    public string Description { get; set; }
    public bool IsEnabled { get; set; }
    /// <summary>
    /// Reads and writes IsEnabled, so both names share one value.
    /// </summary>
    public bool IsActionEnabled { get { return IsEnabled; } set { IsEnabled = value; } }
    /// <summary>True while this panel is the one shown in the profile dialog's action list.</summary>
    public bool IsSelected { get; set; }

    public virtual void ApplySettings(ConversionProfile profile)
    {
    }

    public virtual void StoreSettings(ConversionProfile profile)
    {
    }

    public void LoadProfile(ConversionProfile profile) { ApplySettings(profile); }

    public void UpdateProfile(ConversionProfile profile) { StoreSettings(profile); }
  }
}
