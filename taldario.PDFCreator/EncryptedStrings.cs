// The code's hidden string table. Its texts are not decoded here: every id gives an empty text.
namespace taldario.PDFCreator
{
    internal static class EncryptedStrings
    {
        public static string Get(int id)
        {
            return "";
        }
    }
}
