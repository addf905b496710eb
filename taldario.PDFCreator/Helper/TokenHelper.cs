using System;
using System.Collections.Generic;
using System.Linq;
using taldario.PDFCreator.Utilities.Tokens;

namespace taldario.PDFCreator.Helper
{
    /// <summary>
    /// The tokens offered for the profile's text fields, and a token replacer that fills each of
    /// them with a sample value for the settings' previews.
    /// </summary>
    public static partial class TokenHelper
    {
        private static readonly string[] AuthorTokens = { "PrintJobAuthor", "Username", "ComputerName", "PrinterName", "DateTime" };
        private static readonly string[] FilenameTokens = { "Title", "Author", "PrintJobName", "Username", "ComputerName", "PrinterName", "DateTime", "InputFilename" };
        private static readonly string[] DirectoryTokens = FilenameTokens.Concat(new[] { "InputFilePath", "MyDocuments", "Desktop" }).ToArray();

        public static TokenReplacer TokenReplacerWithPlaceHolders
        {
            get
            {
                var tokenReplacer = new TokenReplacer();
                tokenReplacer.AddStringToken("Title", "Title");
                tokenReplacer.AddStringToken("Author", Environment.UserName);
                tokenReplacer.AddStringToken("PrintJobName", "Title");
                tokenReplacer.AddStringToken("PrintJobAuthor", Environment.UserName);
                tokenReplacer.AddStringToken("Username", Environment.UserName);
                tokenReplacer.AddStringToken("ComputerName", Environment.MachineName);
                tokenReplacer.AddStringToken("PrinterName", "PDF printer");
                tokenReplacer.AddStringToken("DateTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
                tokenReplacer.AddStringToken("InputFilename", "Document");
                tokenReplacer.AddStringToken("InputFilePath", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
                tokenReplacer.AddStringToken("MyDocuments", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
                tokenReplacer.AddStringToken("Desktop", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                return tokenReplacer;
            }
        }

        public static List<string> GetTokenListForAuthor()
        {
            return AsTokens(AuthorTokens);
        }

        public static List<string> GetTokenListForFilename()
        {
            return AsTokens(FilenameTokens);
        }

        public static List<string> GetTokenListForDirectory()
        {
            return AsTokens(DirectoryTokens);
        }

        private static List<string> AsTokens(IEnumerable<string> names)
        {
            return names.Select(name => "<" + name + ">").ToList();
        }
    }
}
