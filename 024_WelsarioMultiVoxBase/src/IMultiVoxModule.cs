namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Модуль инициализации
	/// </summary>
	public interface IMultiVoxModule
	{
		/// <summary>
		/// Выполняется после инициализации
		/// </summary>
		void Initialize();
	}
}
