namespace taldario.HotFolder
{
    /// <summary>
    ///     Contains the names of the sub folders inside each hot folder.
    /// </summary>
    public static class DefaultFolderNames
    {
        public static readonly string OutputFolderName = "Output";
        public static readonly string SourceFolderName = "Source";
        public static readonly string UnprintableFolderName = "Unprintable";
    }
}
