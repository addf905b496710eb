/*
 * Base class for the editors of a single hot folder configuration. Assigning a non-null
 * HotFolderConfig notifies the bindings and then raises ConfigChanged, which the subclasses
 * subscribe to in their constructors to refresh their own state.
 */
using System;
using HotFolder.Settings;

namespace taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls
{
    public class HotFolderConfigViewModel : ViewModelBase
    {
        public EventHandler ConfigChanged;
        private HotFolderConfig _hotFolderConfig;

        public HotFolderConfig HotFolderConfig
        {
            get { return _hotFolderConfig; }
            set
            {
                _hotFolderConfig = value;
                // Assigning null stores it without any notification, so subscribers never run with
                // a null configuration.
                if (_hotFolderConfig != null)
                    OnConfigChanged(new EventArgs());
            }
        }

        private void OnConfigChanged(EventArgs e)
        {
            // The property notification comes before ConfigChanged, so the bindings already see
            // the new configuration when the subclass handlers run.
            RaisePropertyChanged(nameof(HotFolderConfig));
            ConfigChanged?.Invoke(this, e);
        }
    }
}
