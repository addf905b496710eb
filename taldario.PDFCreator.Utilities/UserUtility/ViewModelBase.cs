using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace taldario.PDFCreator.Utilities.UserUtility
{
    /// <summary>
    /// Base of the view models: SetProperty stores a new value and raises PropertyChanged.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
