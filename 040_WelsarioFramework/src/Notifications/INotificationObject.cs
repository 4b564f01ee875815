using System.ComponentModel;

namespace Welsario.Framework.Notifications
{
	/// <summary>
	/// An object that raises PropertyChanged on request.
	/// </summary>
	public interface INotificationObject : INotifyPropertyChanged
	{
		void RaisePropertyChanged(string propertyName);
	}
}
