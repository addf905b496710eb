using System;

namespace taldario.PDFCreator.Helper
{
    /// <summary>Tells that a check for a newer program version has finished.</summary>
    public class UpdateCheckFinishedEventArgs : EventArgs
    {
    }
}
