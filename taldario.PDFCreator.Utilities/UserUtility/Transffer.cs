namespace taldario.PDFCreator.Utilities.UserUtility
{
    /// <summary>
    /// Values handed between the program's parts: the customer-service QQ number and the OCR page
    /// address that Utility.visitHttpAddress opens. Empty until the program sets them.
    /// </summary>
    public static class Transffer
    {
        public static string KFQQ = "";
        public static string OCRURL = "";
    }
}
