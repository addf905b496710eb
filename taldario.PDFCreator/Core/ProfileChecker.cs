/*
 * Validates conversion profiles before printing. CheckProfile tests each enabled feature's
 * required values and collects every failure as an ErrorCode. It checks a file on disk only after
 * the path itself is present. The ProfileCheckDict overloads run it over one or several profiles
 * and keep only the failing ones, keyed by profile name. ProfileCheck and the single-profile
 * overload check a profile even when it is temporary.
 */
using System.Collections.Generic;
using System.IO;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Core.Actions;

namespace taldario.PDFCreator.Core
{
    /// <summary>Finds the settings of a profile that would keep a print job from being saved as asked.</summary>
    public static class ProfileChecker
    {
        public static ActionResult CheckProfile(ConversionProfile profile)
        {
            var result = new ActionResult();
            // The target directory matters only when auto-save is on, while every profile needs a
            // file name template.
            if (profile.AutoSave.Enabled && string.IsNullOrWhiteSpace(profile.AutoSave.TargetDirectory))
                result.Add(ErrorCode.AutoSave_NoTargetDirectory);
            if (string.IsNullOrWhiteSpace(profile.FileNameTemplate))
                result.Add(ErrorCode.Profile_NoFilenameTemplate);
            // IsNullOrEmpty is used here, unlike the path checks, so a stamp text made of spaces
            // passes.
            if (profile.Stamping.Enabled && string.IsNullOrEmpty(profile.Stamping.StampText))
                result.Add(ErrorCode.Stamp_NoText);
            if (profile.BackgroundPage.Enabled)
            {
                if (string.IsNullOrWhiteSpace(profile.BackgroundPage.File))
                    result.Add(ErrorCode.Background_NoFile);
                else if (!File.Exists(profile.BackgroundPage.File))
                    result.Add(ErrorCode.Background_FileNotFound);
            }
            var security = profile.PdfSettings.Security;
            if (security.Enabled)
            {
                if (string.IsNullOrEmpty(security.OwnerPassword))
                    result.Add(ErrorCode.Encryption_NoOwnerPassword);
                // The owner password is needed whenever security is on; the user password is
                // needed only when opening the file must require one.
                if (security.RequireUserPassword && string.IsNullOrEmpty(security.UserPassword))
                    result.Add(ErrorCode.Encryption_NoUserPassword);
            }
            var signing = profile.PdfSettings.Signing;
            if (signing.Enabled)
            {
                if (string.IsNullOrWhiteSpace(signing.CertificateFile))
                    result.Add(ErrorCode.Signature_NoCertificateFile);
                else if (!File.Exists(signing.CertificateFile))
                    result.Add(ErrorCode.Signature_CertificateNotFound);
            }
            return result;
        }

        public static ActionResultDict ProfileCheck(ConversionProfile profile)
        {
            return ProfileCheckDict(profile);
        }

        public static ActionResultDict ProfileCheckDict(ConversionProfile profile)
        {
            return ProfileCheckDict(new[] { profile }, true);
        }

        /// <summary>Checks each profile; temporary profiles only when checkTemporary is set.</summary>
        public static ActionResultDict ProfileCheckDict(IEnumerable<ConversionProfile> profiles, bool checkTemporary)
        {
            var dict = new ActionResultDict();
            foreach (var profile in profiles)
            {
                if (profile.Properties.Temporary && !checkTemporary)
                    continue;
                var result = CheckProfile(profile);
                if (!result.Success)
                    dict[profile.Name] = result;
            }
            return dict;
        }
    }
}
