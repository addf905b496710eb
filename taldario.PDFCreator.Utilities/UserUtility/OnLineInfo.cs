/*
 * Two property bags for an online status reply: OnLineInfo holds an error code and message plus a
 * nested ResInfo with trial, version, download and registration fields. Every field is a string
 * except the trial day count.
 */
namespace taldario.PDFCreator.Utilities.UserUtility
{
    internal class OnLineInfo
    {
        public string errno { get; set; }
        public string errmsg { get; set; }
        public ResInfo res { get; set; }
    }

    internal class ResInfo
    {
        public string OnTrial { get; set; }
        public int onTrialDays { get; set; }
        public string OlVersion { get; set; }
        public string LoadUrl { get; set; }
        public string regstat { get; set; }
        public string reginfo { get; set; }
        public string RegDate { get; set; }
        public string VerDate { get; set; }

    }




}
