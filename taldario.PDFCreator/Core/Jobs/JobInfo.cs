using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Core.Jobs
{
    /// <summary>The file a job was made from, and the application settings it was made under.</summary>
    public class JobInfo
    {
        public JobInfo(string infFile, ApplicationSettings appSettings)
        {
            InfFile = infFile;
            AppSettings = appSettings;
        }

        public string InfFile { get; }

        public ApplicationSettings AppSettings { get; }
    }
}
