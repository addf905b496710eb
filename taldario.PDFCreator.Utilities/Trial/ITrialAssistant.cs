/*
 * Declares one member that accepts an Option holding either an Activation or a LicenseError.
 */
using Optional;
using taldario.LicenseValidator.Interface.Data;

namespace taldario.PDFCreator.Utilities.Trial
{
    public interface ITrialAssistant
    {
        void TrialExpiredMessage(Option<Activation, LicenseError> activation);
    }
}
