/*
 * Implements IActionOrderHelper with methods that do nothing, so the action order lists and
 * profiles passed in are left unchanged.
 */
using System.Collections.Generic;
using taldario.PDFCreator.Conversion.ActionsInterface;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.HotFolder.Utils.PdfCreatorUtil
{
    public class ActionOrderHelperMock : IActionOrderHelper
    {
        public void EnsureValidOrder(List<string> currentActionOrderList)
        { }

        public void CleanUpAndEnsureValidOrder(IEnumerable<ConversionProfile> profiles)
        { }
    }
}
