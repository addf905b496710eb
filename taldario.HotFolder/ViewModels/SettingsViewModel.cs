/*
 * Holds the current Settings object and, on every assignment, including the same or a null value,
 * notifies bindings of the Settings property and then invokes any SettingsChanged subscribers.
 */
using System;
using taldario.HotFolder.Settings;

namespace taldario.HotFolder.ViewModels
{
    public class SettingsViewModel : ViewModelBase
    {        
        private Settings.Settings _settings;
        public EventHandler SettingsChanged;

        public Settings.Settings Settings {
            get { return _settings;}
            set
            {
                _settings = value;
                OnSettingsChanged(new EventArgs());
            }
        }

        private void OnSettingsChanged(EventArgs e)
        {
            RaisePropertyChanged("Settings");
            SettingsChanged?.Invoke(this, e);
        }
    }
}
