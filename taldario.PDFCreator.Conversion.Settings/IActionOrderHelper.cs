using System.Collections.Generic;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.ActionsInterface
{
    /// <summary>
    /// Keeps a profile's list of actions in a valid order.
    /// </summary>
    public interface IActionOrderHelper
    {
        void EnsureValidOrder(List<string> currentActionOrderList);

        void CleanUpAndEnsureValidOrder(IEnumerable<ConversionProfile> profiles);
    }
}
