/*
 * Base for view models, raising PropertyChanged by name through RaisePropertyChanged.
 */
using System.ComponentModel;

namespace RoosterNews
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Raising is skipped when nothing has subscribed.
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
