/*
 * Code-behind of the general settings tab: it reaches its GeneralSettingsTabViewModel through the
 * DataContext and translates its texts on load and again each time another language is picked in
 * the combo box.
 */
using System.Windows;
using System.Windows.Controls;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.UserControls;

namespace taldario.HotFolder.Views.UserControls
{
    /// <summary>
    /// Interaction logic for GeneralSettingsTab.xaml
    /// </summary>
    public partial class GeneralSettingsTab
    {
        public GeneralSettingsTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A direct cast: it throws when the DataContext is some other type.
        /// </summary>
        public GeneralSettingsTabViewModel ViewModel => (GeneralSettingsTabViewModel) DataContext;

        private void GeneralSettingsTab_OnLoaded(object sender, RoutedEventArgs e)
        {
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }

        /// <summary>
        /// Shows the previewed language in the settings window and this tab at once.
        /// </summary>
        private void LanguageComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes before load are skipped; the Loaded handler translates then.
            if (!IsLoaded)
                return;
            var window = Window.GetWindow(this);
            if (window != null)
                TranslationUtil.Instance.TranslatorInstance.Translate(window);
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }
    }
}
