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

namespace suaN91PI4W1UKHy2MUW
{
    internal static class EqfUHnzQJ3J5rmuhJ5
    {
        public static string rOulmfEVGD(int id)
        {
            return taldario.PDFCreator.EncryptedStrings.Get(id);
        }
    }
}
