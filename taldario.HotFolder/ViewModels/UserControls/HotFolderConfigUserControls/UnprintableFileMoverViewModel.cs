/*
 * Exposes the handling choice for unprintable files of the selected configuration for binding, and
 * defaults to OutputFolder when no configuration is assigned. _isInSetter makes the setter ignore
 * values that arrive while this class raises its own notifications. This covers refreshes after a
 * configuration change, so echoes from a bound control are not written into the configuration.
 */
using System;
using taldario.HotFolder.Settings;

namespace taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls
{
    public class UnprintableFileMoverViewModel : HotFolderConfigViewModel
    {
        private bool _isInSetter;

        public UnprintableFileMoverViewModel()
        {
            ConfigChanged += ConfigChangedHandler;
        }

        public FileMover UnprintableFileMoverValue
        {
            get
            {
                return HotFolderConfig?.UnprintableFileMover ?? FileMover.OutputFolder;
            }

            set
            {
                // Values pushed in during this class's own notifications are dropped instead of
                // being written back to the configuration.
                if (_isInSetter)
                    return;

                _isInSetter = true;
                try
                {
                    // Needs an assigned configuration. The getter, by contrast, falls back to
                    // OutputFolder without one.
                    HotFolderConfig.UnprintableFileMover = value;
                    RaisePropertyChanged(nameof(UnprintableFileMoverValue));
                }
                finally
                {
                    _isInSetter = false;
                }
            }
        }

        private void ConfigChangedHandler(object sender, EventArgs eventArgs)
        {
            // Refreshes the bound control for the newly assigned configuration and ignores any
            // value the control writes back meanwhile.
            _isInSetter = true;
            RaisePropertyChanged(nameof(UnprintableFileMoverValue));
            _isInSetter = false;
        }
    }
}
