using System.Collections.Generic;
using System.Linq;

namespace taldario.PDFCreator.Core.Actions
{
    /// <summary>The problems found per profile, by profile name; only profiles with problems are listed.</summary>
    public class ActionResultDict : Dictionary<string, ActionResult>
    {
        public bool Success => Values.All(result => result.Success);

        public static explicit operator bool(ActionResultDict dict)
        {
            return dict.Success;
        }
    }
}
