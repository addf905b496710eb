namespace taldario.HotFolder.Settings
{
    /// <summary>
    /// How a config's filter list of file extensions is applied: not at all, the listed ones left
    /// out, or only the listed ones taken.
    /// </summary>
    public enum FilterOption
    {
        NoFilterSelected,
        Exclude,
        Restrict
    }
}
