/*
 * Holds the English texts for the invalid or expired license window as read-only properties, each
 * with its default text. Most are used as they stand, while the two protected templates with a {0}
 * slot are filled with an application name through the Get methods.
 */
using taldario.PDFCreator.Core.Services.LicenseStatusHelper;
using Translatable;

namespace taldario.PDFCreator.UI.Presentation.Windows.LicenseInvalid
{
    public class LicenseInvalidTranslation : LicenseStatusTranslation, ITranslatable
    {
        /// <summary>
        /// The \n makes the title wrap onto a second line at that point.
        /// </summary>
        public string YourLicenseHasExpired { get; private set; } = "Your trial license has expired...\nlet's keep your workflows going";

        /// <summary>
        /// Puts applicationName into the {0} slot, so "PDFCreator" gives "Your license was
        /// activated successfully, thank you for using PDFCreator."; a null name becomes an empty
        /// string.
        /// </summary>
        public string GetThankYouForActivatingMessage(string applicationName)
        {
            return string.Format(ThankYouForActivatingMessage, applicationName);
        }

        /// <summary>
        /// Works like the thank-you method but on PleaseEnterYourLicense, so "PDFCreator" gives
        /// "Please enter your license key to continue using PDFCreator".
        /// </summary>
        public string GetPleaseEnterYourLicenseString(string applicationName)
        {
            return string.Format(PleaseEnterYourLicense, applicationName);
        }

        /// <summary>
        /// Chooses "trial" when isTrial is true and an empty string otherwise, then passes that
        /// choice to string.Format with YourLicenseHasExpired as the format.
        /// </summary>
        public string GetMainTitle(bool isTrial, string reason)
        {
            return string.Format(YourLicenseHasExpired, isTrial ? "trial" : "");
        }

        public string ProblemWithTheLicense { get; private set; } = "There was a problem with your license...";
        public string CheckYourLicenseDescription { get; private set; } = "Check your license now to continue to have access to:";
        public string UpgradingDescriptionLabel { get; private set; } = "Upgrading ensures long-term productivity and provides access to our Business editions, including advanced automation features such as:";
        public string UserTokensPoint { get; private set; } = "User tokens";
        public string CsScriptsPoint { get; private set; } = "CS-scripts";
        public string ProfileForwardingPoint { get; private set; } = "Profile forwarding";
        public string PrioritySupportPoint { get; private set; } = "Priority support";
        public string LicenseDetails { get; private set; } = "License details";
        public string GetYourLicenseNow { get; private set; } = "Keep PDFCreator as a permanent part of your toolset.";
        public string UpgradeNow { get; private set; } = "Upgrade now";
        public string ManageLicense { get; private set; } = "Manage License";
        public string OfflineActivation { get; private set; } = "Offline Activation";
        public string LicenseActivated { get; private set; } = "License Activated";

        /// <summary>
        /// Protected so callers get it only through GetThankYouForActivatingMessage; a translated
        /// text must keep {0} and balanced braces, or string.Format throws a FormatException.
        /// </summary>
        protected string ThankYouForActivatingMessage { get; private set; } =
            "Your license was activated successfully, thank you for using {0}.";

        public string ActivatedSuccessfully { get; private set; } = "Your license was activated successfully.";
        protected string PleaseEnterYourLicense { get; private set; } = "Please enter your license key to continue using {0}";
        /// <summary>
        /// The texts from here to the end cover the prompt, action, failure and success of sharing
        /// an activation with all users.
        /// </summary>
        public string ShareLicenseForAllUsersQuery { get; private set; } = "Do you want to share your activation to all users on your system?";
        public string PleaseSaveLicenseForAllUsers { get; private set; } = "Please share your activation to all users on your system.";
        public string SaveActivationForAllUsers { get; private set; } = "Save activation for all users";
        public string SaveActivationForAllUsersFailed { get; private set; } = "An error occurred when saving the activation for all users.";
        public string TsRequiresSaveActivationForAllUsers { get; private set; } = "PDFCreator Terminal Server requires that the license is saved for all users.";
        public string SaveForAllUsersSuccessful { get; private set; } = "Save activation for all users was successful.";
    }
}
