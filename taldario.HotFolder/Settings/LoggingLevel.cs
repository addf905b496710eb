namespace taldario.HotFolder.Settings
{
    /// <summary>
    /// The values equal NLog's level ordinals (Trace 0 to Off 6), which LoggingUtil relies on.
    /// </summary>
    public enum LoggingLevel
    {
        Trace = 0,
        Debug = 1,
        Info = 2,
        Warn = 3,
        Error = 4,
        Fatal = 5,
        Off = 6
    }
}
