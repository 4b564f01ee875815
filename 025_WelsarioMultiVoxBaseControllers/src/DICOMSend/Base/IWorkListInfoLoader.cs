namespace Welsario.MultiVox.BaseControllers.DICOMSend.Base {
	/// <summary>
	/// Интерфейс загрузчика информации о пациенте, ориентированного на worklist
	/// </summary>
	public interface IWorkListInfoLoader {
		/// <summary>
		/// Загружает информацию, должен учитывать отмену процесса загрузки.
		/// </summary>
		/// <returns>Возвращает пустое значение, если пользователь не загрузил
		/// информацию, (т.е. отменил загрузку).</returns>
		WorkListInfo? GetInfo();
	}
}
