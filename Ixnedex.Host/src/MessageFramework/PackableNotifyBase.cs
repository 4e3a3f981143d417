/*
 * Gives packable message types property change notification: a subclass calls OnPropertyChanged
 * with a property name, which wraps it in event arguments and raises a privately held event that
 * INotifyPropertyChanged subscribers attach to.
 */
using System.ComponentModel;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// A base class that can be used to support INotifyPropertyChanged.
    /// </summary>
    public abstract class PackableNotifyBase : PackableBase, INotifyPropertyChanged
    {
        #region Private Events

        event PropertyChangedEventHandler propertyChanged;

        #endregion Private Events

        #region Constructors

        public PackableNotifyBase()
            : base()
        {
        }

        #endregion Constructors

        #region Protected Methods

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscribers attached the delegate is null, so this check skips the call
            // instead of throwing.
            if (propertyChanged != null)
                propertyChanged(this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion Protected Methods

        #region INotifyPropertyChanged Interface

        /// <summary>
        /// Explicit implementation: subscribers reach the event only through the interface, and
        /// both accessors forward to the private field.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        #endregion INotifyPropertyChanged Interface
    }
}
