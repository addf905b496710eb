namespace taldario.PDFCreator.Utilities.UserUtility
{
    /// <summary>
    /// The guide window's calls: the customer-service page and the record that the first-run guide
    /// has been shown, kept in the temp config that ini_config writes.
    /// </summary>
    public static class SoftUtility
    {
        /// <summary>
        /// Opens the customer-service page. serviceType names the help asked for ("JC": the guide).
        /// </summary>
        public static void CustomerService(string serviceType)
        {
            Utility.visitHttpAddress("kf");
        }

        /// <summary>
        /// Stores whether the first-run guide has been shown, as the "course" value of [App].
        /// </summary>
        public static void SetCourse(bool shown)
        {
            new ini_config("config.ini").write_ini("course", shown.ToString());
        }
    }
}
