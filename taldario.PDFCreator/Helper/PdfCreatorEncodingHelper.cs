using System.Text;

namespace taldario.PDFCreator.Helper
{
    public static class PdfCreatorEncodingHelper
    {
        /// <summary>The encoding of the settings files, the one they are exported in.</summary>
        public static Encoding GetPdfCreatorEncoding()
        {
            return Encoding.UTF8;
        }
    }
}
