namespace taldario.PDFCreator.Utilities
{
    /// <summary>
    /// Path helpers that, unlike System.IO.Path, accept any string (long paths, characters that
    /// Path rejects) without throwing.
    /// </summary>
    public static class PathSafe
    {
        /// <summary>
        /// The extension with its dot, e.g. ".pdf" for "C:\a.b\file.pdf"; "" when the last path part
        /// has none.
        /// </summary>
        public static string GetExtension(string path)
        {
            if (string.IsNullOrEmpty(path))
                return "";
            var dot = path.LastIndexOf('.');
            var separator = path.LastIndexOfAny(new[] { '\\', '/', ':' });
            if (dot <= separator || dot == path.Length - 1)
                return "";
            return path.Substring(dot);
        }
    }
}
