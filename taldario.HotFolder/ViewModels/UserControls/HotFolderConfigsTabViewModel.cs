/*
 * Holds the list of hot folder configurations shown in the settings tab and keeps the selection in
 * a collection view. Changes of the current item are passed to CurrentConfigChangedAction. When
 * settings arrive, the handler copies their configurations into HotFolderList and selects the
 * first one. Create and Delete write a fresh copy of the list into Settings at once. Save
 * validates the list before writing it back.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using taldario.HotFolder.ErrorHandling;
using taldario.HotFolder.Utils;
using HotFolder.Settings;

namespace taldario.HotFolder.ViewModels.UserControls
{
    public class HotFolderConfigsTabViewModel : SettingsViewModel
    {
        private readonly IConfigValidator _configValidator;

        public HotFolderConfigsTabViewModel(ITranslationUtil translationUtil, IConfigValidator configValidator)
        {
            // Registers the handler the settings base class invokes when new settings are
            // assigned.
            SettingsChanged = SettingsChangedHandler;
            TranslationUtil = translationUtil;
            _configValidator = configValidator;
            HotFolderList = new ObservableCollection<HotFolderConfig>();
            HotFolderListView = CollectionViewSource.GetDefaultView(HotFolderList);
            HotFolderListView.CurrentChanged += HotFolderListViewOnCurrentChanged;
        }

        public HotFolderConfigsTabViewModel() : this(new TranslationUtil(), new ConfigValidator())
        {
        }

        public ICollectionView HotFolderListView { get; private set; }

        public ObservableCollection<HotFolderConfig> HotFolderList { get; set; }

        public ITranslationUtil TranslationUtil { get; set; }

        public Action<HotFolderConfig> CurrentConfigChangedAction;

        /// <summary>
        /// Called whenever the view's current item changes, including the moves made by the handler
        /// and by Create and Delete below. The action gets null when there is no current item.
        /// </summary>
        private void HotFolderListViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            if (CurrentConfigChangedAction != null)
            {
                CurrentConfigChangedAction(GetCurrentItem());
            }
        }

        private void SettingsChangedHandler(object sender, EventArgs eventArgs)
        {
            // Each configuration is appended to the existing list contents.
            foreach (var config in Settings.HotFolderConfigs)
            {
                HotFolderList.Add(config);
            }
            HotFolderListView.MoveCurrentToFirst();
        }

        public void Save()
        {
            // Validation runs before the write, so a list that fails validation throws and leaves
            // Settings unchanged.
            _configValidator.ValidateHotFolderList(HotFolderList);
            Settings.HotFolderConfigs = new ObservableCollection<HotFolderConfig>(HotFolderList);
        }

        public void DeleteFolder(HotFolderConfig config)
        {
            HotFolderList.Remove(config);
            HotFolderListView.MoveCurrentToFirst();
            // Settings gets a new collection copied from the list rather than the list itself.
            // Later edits to HotFolderList only reach Settings on the next Create, Delete or Save.
            Settings.HotFolderConfigs = new ObservableCollection<HotFolderConfig>(HotFolderList);
        }

        public void CreateNewFolder(HotFolderConfig config)
        {
            HotFolderList.Add(config);
            // Selects the new configuration, which also passes it to CurrentConfigChangedAction.
            HotFolderListView.MoveCurrentToLast();
            Settings.HotFolderConfigs = new ObservableCollection<HotFolderConfig>(HotFolderList);
        }

        public bool CheckIfFolderNameExists(string name)
        {
            // Compares names case-sensitively and ordinally: "Invoices" does not match "invoices".
            return HotFolderList.Any(hotFolderConfig => hotFolderConfig.Name.Equals(name));
        }

        /// <summary>
        /// Returns null when the view has no current item, for example when the list is empty.
        /// </summary>
        public HotFolderConfig GetCurrentItem()
        {
            return (HotFolderConfig)HotFolderListView.CurrentItem;
        }
    }
}
