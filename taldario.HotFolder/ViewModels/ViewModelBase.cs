/*
 * Base for view models, supplying PropertyChanged and a helper that raises it; nothing is raised
 * when no handler is attached.
 */
using System.ComponentModel;

namespace taldario.HotFolder.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
