using Welsario.Dicom.Lib;
namespace Welsario.MultiVox.Base.DataSetStorage
{
	/// <summary>
	/// Интерфейс пользовательской инфраструктуры хранения данных.
	/// Определены на тот случай, если один и тот же объект
	/// понадобиться разместить на разных хостах.
	/// </summary>
	public interface ICustomRouterDataSetStorage
	{
		/// <summary>Разместить копию объекта DICOM в хранилище.
		/// </summary>
		/// <param name="dataSet">Исходный объект.
		/// </param>
		bool StoreDataSet(DicomDataSet dataSet);
		/// <summary>Возвращает элементы для заданной группы.
		/// </summary>
		/// <param name="request">Информация об искомой группе.
		/// </param>
		StorageItem[] GetItems(DataSetRequest request);
	}
}
