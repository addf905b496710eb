/*
 * Provides settings with group policy defaults, reports the current language as the application
 * language, and leaves the architect recommendation unchanged.
 */
using taldario.PDFCreator.Conversion.Settings.GroupPolicies;
using taldario.PDFCreator.Utilities;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Core.SettingsManagement
{
public class DefaultSettingsProvider : SettingsProvider
{
/// <summary>
/// Each access builds a new defaults object, so changes made to one instance are not seen by later
/// reads.
/// </summary>
public IGpoSettings GpoSettings => new GpoSettingsDefaults();

public override string GetApplicationLanguage()
{
return CurrentLanguage;
}
/// <summary>
/// Empty, so the settings passed in are left unchanged.
/// </summary>
protected override void SetDontRecommendArchitect(PdfCreatorSettings settings)
{
}
}
}
