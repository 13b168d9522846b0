using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EUClass
{
    /// <summary>
    /// An object that tells its listeners which of its properties changed.
    /// </summary>
    [Serializable]
    public abstract class PropertyChangeTrackingObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets a property's field and reports the change when the value differs.
        /// </summary>
        protected void Set<T>(ref T field, T value, string propertyName)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }
    }
}
