/*
 * Gives derived classes a protected OnPropertyChanged that raises PropertyChanged with this object
 * as sender and the given property name.
 */
#region Namespace Declaration

using System.ComponentModel;

#endregion // Namespace Declaration

namespace ConfigurationManager.Utilities
{
    public class BaseUtility : INotifyPropertyChanged
    {
        #region Interface implementations

        /// <summary>
        /// Raised whenever a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Reading the handler into a local first means an unsubscribe between the null check
            // and the call can't cause a null invocation.
            var evt = PropertyChanged;
            if (evt != null)
            {
                evt(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion // Interface implementations
    }
}
