/*
 * Gives the settings form its own NLog logger in a separate partial class part.
 */
using NLog;
using System.Windows.Forms;

namespace taldario.PDFCreator.Forms
{
    public partial class AppSettingsForm : Form
    {
        #region Private fields

        /// <summary>
        /// NLog names this logger after the enclosing class.
        /// </summary>
        private Logger _logger = LogManager.GetCurrentClassLogger();

        #endregion
    }
}
