using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GALBEFEN.Karate.Mobile.Shared.ViewModels
{
    /// <summary>
    /// Tells the bindings when a view model's values change.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null name tells the bindings that every value may have changed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
