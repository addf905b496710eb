/*
 * Exposes the source file handling choice of the selected configuration for binding, and defaults
 * to Delete when no configuration is assigned. _isInSetter stops the setter from writing while the
 * class itself raises change notifications. This covers the refresh after a configuration change,
 * so a bound control that echoes the value back cannot write into the configuration.
 */
using System;
using taldario.HotFolder.Settings;

namespace taldario.HotFolder.ViewModels.UserControls.HotFolderConfigUserControls
{
    public class SourceFileMoverViewModel : HotFolderConfigViewModel
    {
        private bool _isInSetter;

        public SourceFileMoverViewModel()
        {
            ConfigChanged += ConfigChangedHandler;
        }

        public FileMover SourceFileMoverValue
        {
            get
            {
                return HotFolderConfig?.SourceFileMover ?? FileMover.Delete;
            }
            set
            {
                // A write that arrives during this class's own notification is dropped, so the
                // setter cannot re-enter and change the configuration while it is being updated.
                if (_isInSetter)
                    return;

                _isInSetter = true;
                try
                {
                    // Needs an assigned configuration. The getter, by contrast, falls back to
                    // Delete without one.
                    HotFolderConfig.SourceFileMover = value;
                    RaisePropertyChanged(nameof(SourceFileMoverValue));
                }
                finally
                {
                    _isInSetter = false;
                }
            }
        }

        private void ConfigChangedHandler(object sender, EventArgs eventArgs)
        {
            // The flag makes any value a binding pushes back during this refresh be ignored, so
            // the new configuration keeps its stored value.
            _isInSetter = true;
            RaisePropertyChanged(nameof(SourceFileMoverValue));
            _isInSetter = false;
        }
    }
}
