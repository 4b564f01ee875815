/*
 * Raises PropertyChanged with itself as sender through a delegate field it manages with explicit
 * add and remove; the virtual RaisePropertyChanged does nothing when no handler is attached.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Welsario.Framework.Notifications
{
  [DataContract]
  public class NotificationObject : INotifyPropertyChanged, INotificationObject
  {
    //чтобы избежать неопределённости, самостоятельно поддерживаем обработчики 
    PropertyChangedEventHandler propertyChanged;
    public event PropertyChangedEventHandler PropertyChanged
    {
      add { propertyChanged += value; }
      remove { propertyChanged -= value; }
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      if (propertyChanged != null)
        propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

  }
}
