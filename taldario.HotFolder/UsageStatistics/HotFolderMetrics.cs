using taldario.UsageStatistics;

namespace taldario.HotFolder.UsageStatistics
{
    /// <summary>
    /// Sent when the main window starts, with the number of configured hot folders.
    /// </summary>
    public class HotFolderUiStartedMetric : UsageMetricBase
    {
        public int NumberOfHotFolders { get; set; }
    }

    /// <summary>
    /// Sent when watching stops: the folders, the documents they processed and how long they ran.
    /// </summary>
    public class HotFolderFinishedMetric : UsageMetricBase
    {
        public int NumberOfProcessedDocuments { get; set; }
        public int NumberOfHotFolders { get; set; }
        public int UptimeMinutes { get; set; }
    }
}
