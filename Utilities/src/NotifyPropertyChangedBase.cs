/*
 * Base for classes that raise PropertyChanged; subclasses call the protected helpers after
 * changing state.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Utilities
{
  public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected void NotifyPropertyChanged(string propertyName)
    {
      this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// A null property name tells listeners that every property may have changed.
    /// </summary>
    protected void NotifyAllPropertiesChanged()
    {
      this.OnPropertyChanged(new PropertyChangedEventArgs(null));
    }

    /// <summary>
    /// Overrides must call this base method for subscribers to be notified; with no subscribers
    /// nothing happens.
    /// </summary>
    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
    {
      if (this.PropertyChanged == null)
        return;
      this.PropertyChanged(this, e);
    }
  }
}
