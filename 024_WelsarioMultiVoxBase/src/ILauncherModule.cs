using System.Collections.Generic;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Интерфейс описывает функционал для запуска некоторых процессов
	/// в случае получения аргументов при старте приложения.
	/// </summary>
	public interface ILauncherModule
	{
		/// <summary>
		/// Обработка аргументов при запуске.Нужно вернуть true, если
		/// обработка выполнена.
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		bool ProcessCommandString(IEnumerable<string> args);
		/// <summary>
		/// Пример использования.
		/// </summary>
		string ExampleString
		{
			// Text shown to the user as an example of the command-line syntax.
			get;
		}
	}
}
