using System.Collections.Generic;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Core.Jobs
{
    /// <summary>
    /// One conversion job: its source, its profile, the passwords asked for it and the files it
    /// produced, which the actions then handle.
    /// </summary>
    public class GhostscriptJob
    {
        public GhostscriptJob(JobInfo jobInfo, ApplicationSettings appSettings, ConversionProfile profile)
        {
            JobInfo = jobInfo;
            AppSettings = appSettings;
            Profile = profile;
        }

        public JobInfo JobInfo { get; }

        public ApplicationSettings AppSettings { get; }

        public ConversionProfile Profile { get; set; }

        public JobPasswords Passwords { get; } = new JobPasswords();

        public IList<string> OutputFiles { get; } = new List<string>();
    }

    /// <summary>Passwords given for one job only, not kept in the profile.</summary>
    public class JobPasswords
    {
        public string SmtpPassword { get; set; }
    }
}
