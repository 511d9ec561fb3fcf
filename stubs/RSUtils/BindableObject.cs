// Stand-in for the RSUtils assembly: the base of objects that tell bound views of their property changes.
using System.ComponentModel;

namespace RSUtils
{
    internal abstract class BindableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
            PropertyChanged = null;
        }
    }
}
