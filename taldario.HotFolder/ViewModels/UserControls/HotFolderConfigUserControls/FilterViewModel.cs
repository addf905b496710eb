/*
 * Edits the extension filter of the selected hot folder configuration. When a configuration is
 * assigned, OnConfigChanged wraps its Filter list in a SynchronizedCollection, so additions and
 * removals made through the view go straight into the configuration's list. It also builds a
 * collection view whose current item marks the selected entry. Add asks the view for new text
 * through QueryNewFilter and normalizes it to start with a dot. Remove deletes the current item of
 * the view.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using taldario.HotFolder.Settings;
using taldario.HotFolder.Utils;
using taldario.HotFolder.ViewModels.Wrapper;
using taldario.HotFolder.Views;
using taldario.HotFolder.Wrapper;
using HotFolder.Settings;

namespace taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls
{
    public class FilterViewModel : HotFolderConfigViewModel
    {
        private readonly IPdfCreatorFileUtil _fileUtil;
        private readonly ITranslationUtil _translationUtil;
        /// <summary>
        /// True while OnConfigChanged raises notifications. It makes the FilterOption setter ignore
        /// values a binding writes back during that refresh, so a rebinding control cannot
        /// overwrite the new configuration's option.
        /// </summary>
        private bool _isUpdating;

        public FilterViewModel(ITranslationUtil translationUtil, IPdfCreatorFileUtil fileUtil)
        {
            _translationUtil = translationUtil;
            _fileUtil = fileUtil;
            ConfigChanged += OnConfigChanged;
            AddFilter = new DelegateCommand(AddFilterToList);
            RemoveFilter = new DelegateCommand(RemoveFilterFromList);
        }

        public FilterViewModel() : this(TranslationUtil.Instance, new PdfCreatorFileUtilWrapper())
        {
        }

        public ICollectionView FilterListView { get; set; }

        public SynchronizedCollection<string> FilterList { get; set; }

        public DelegateCommand AddFilter { get; set; }

        public DelegateCommand RemoveFilter { get; set; }

        public Func<string> QueryNewFilter { get; set; }

        public FilterOption FilterOption

        {
            // Falls back to NoFilterSelected while no configuration is assigned. The setter, by
            // contrast, needs a configuration.
            get => HotFolderConfig?.FilterOption ?? FilterOption.NoFilterSelected;

            set
            {
                if (_isUpdating)
                    return;
                HotFolderConfig.FilterOption = value;
                RaisePropertyChanged(nameof(FilterOption));
            }
        }

        private void OnConfigChanged(object sender, EventArgs eventArgs)
        {
            _isUpdating = true;
            try
            {
                // Wraps the configuration's own Filter list, so changes made through
                // FilterList.ObservableCollection are mirrored into HotFolderConfig.Filter.
                FilterList = new SynchronizedCollection<string>(HotFolderConfig.Filter);
                FilterListView = CollectionViewSource.GetDefaultView(FilterList.ObservableCollection);
                // Selects the first filter, or no item if the list is empty, so Remove has a
                // current item to act on.
                FilterListView.MoveCurrentToFirst();
                RaisePropertyChanged(nameof(FilterList));
                RaisePropertyChanged(nameof(FilterListView));
                RaisePropertyChanged(nameof(FilterOption));
            }
            finally
            {
                _isUpdating = false;
            }
        }

        private void AddFilterToList(object obj)
        {
            // A missing QueryNewFilter delegate or a null answer counts as empty input, and empty
            // or whitespace input adds nothing.
            var newFilter = QueryNewFilter?.Invoke() ?? "";

            if (string.IsNullOrWhiteSpace(newFilter))
                return;

            // Extensions are stored with a leading dot: "pdf" becomes ".pdf", while ".pdf" is kept
            // as it is.
            if (!newFilter.StartsWith("."))
                newFilter = "." + newFilter;

            FilterList.ObservableCollection.Add(newFilter);
            // Makes the new entry the current item, so a following Remove deletes it.
            FilterListView.MoveCurrentToLast();
        }

        private void RemoveFilterFromList(object obj)
        {
            // With no current item, for example on an empty list, nothing is removed. Remove
            // deletes the first matching string in the list.
            var currentItem = FilterListView.CurrentItem as string;
            if (currentItem != null)
                FilterList.ObservableCollection.Remove(currentItem);
        }

        /// <summary>
        /// Rules: empty input fails with no message. Inner whitespace or a name the file util
        /// rejects gives the invalid message. A duplicate, compared with case, as typed and with
        /// the leading dot that adding puts in front, gives the already-listed message.
        /// </summary>
        public InputBoxValidation ValidateNewFilter(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return new InputBoxValidation(false, "");

            if (input.Any(char.IsWhiteSpace) || _fileUtil.IsValidFileName(input) == false)
                return new InputBoxValidation(false, _translationUtil.GetTranslation("FilterViewModel", "FilterNotValid", "Please enter a valid file extension."));

            if (FilterList.ObservableCollection.Contains(input) || FilterList.ObservableCollection.Contains("." + input))
                return new InputBoxValidation(false, _translationUtil.GetTranslation("FilterViewModel", "FilterAlreadyThere", "This extension is already in the list."));

            return new InputBoxValidation(true, "");
        }
    }
}
