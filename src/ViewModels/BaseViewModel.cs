/*
 * A base class that raises PropertyChanged, with the changed property's name, for derived view
 * models.
 */
using System.ComponentModel;

namespace ConfigurationManager.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying the event into a local first means the null check and the invocation use the
            // same handler list.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
