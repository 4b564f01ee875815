using System.Collections.Generic;
using System.ComponentModel;
using Welsario.Framework.States;

namespace Welsario.MultiVox.Base.ItemSelector.Base
{
	/// <summary>
	/// Интерфейс для выбора элемента из списка
	/// </summary>
	[Description("Интерфейс для выбора элемента из списка")]
	public interface ISelector
	{
		/// <summary>
		/// Отобразить список и дать пользователю возможность выбрать
		/// </summary>
		[Nailhang.MethodEnvironment(InvocationRestriction = default(Nailhang.InvocationRestriction))]
		T Select<T>(IEnumerable<T> items, T selectedItem, IStateInfoProvider<T> stateProvider) where T: class;
	}
}
