using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Extra patient lookups that are not part of IRisConnection.
	/// </summary>
	public interface IExtendedConnection
	{
		/// <summary>
		/// Получение строгого совпадения по номеру карты, без учета регистра
		/// </summary>
		/// <param name="cardCode"></param>
		/// <param name="isHospital"></param>
		/// <returns></returns>
		Patient GetPatientExact(string cardCode, bool isHospital);
	}
}
