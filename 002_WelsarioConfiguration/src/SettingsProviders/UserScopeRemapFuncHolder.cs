using System;

namespace Welsario.Configuration.SettingsProviders
{
	/// <summary>
	/// Plain holder with no logic. GetName stays null until assigned, and nothing here checks it.
	/// </summary>
	public class UserScopeRemapFuncHolder : IUserScopeRemap, IScopeMapFuncHolder
	{
		/// <summary>
		/// Получить или установить имя корневого раздела
		/// </summary>
		public string RootName { get; set; }

		/// <summary>
		/// Делегат принимающий в себя функцию возвращающую имя
		/// </summary>
		public Func<string> GetName { get; set; }

		/// <summary>
		/// Получить или установить тип назначения подстановки
		/// </summary>
		public UserScopeRemap ScopeMapType { get; set; }
	}
}
