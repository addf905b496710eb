namespace taldario.HotFolder.Settings
{
    /// <summary>
    /// What happens to a source file after printing, or to a file that cannot be printed. Move
    /// uses the folder stored in the config beside the mover.
    /// </summary>
    public enum FileMover
    {
        Default,
        Move,
        Delete,
        None,
        OutputFolder
    }
}
