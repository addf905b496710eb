namespace taldario.HotFolder.Views.Wizard
{
    /// <summary>
    /// Holds the wizard's profile choices that later steps read.
    /// </summary>
    public class ProfileSettings
    {
        public string ProfileName { get; set; }

        public string OutputDirectory { get; set; }
    }
}
