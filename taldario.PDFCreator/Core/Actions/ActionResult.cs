using System.Collections.Generic;

namespace taldario.PDFCreator.Core.Actions
{
    /// <summary>The errors an action's check or run found; none means success.</summary>
    public class ActionResult : List<ErrorCode>
    {
        public ActionResult()
        {
        }

        public ActionResult(ErrorCode errorCode)
        {
            Add(errorCode);
        }

        public bool Success => Count == 0;
    }
}
