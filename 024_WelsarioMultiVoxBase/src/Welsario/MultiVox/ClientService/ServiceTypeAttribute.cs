using System;

namespace Welsario.MultiVox.ClientService
{
	/// <summary>
	/// 服务类型属性
	/// </summary>
	public class ServiceTypeAttribute : Attribute
	{
		/// <summary>
		/// Name has a public setter, so it can be reassigned after the constructor runs.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="name">服务类型名称</param>
		public ServiceTypeAttribute(string name)
		{
			// A null or empty name is stored unchanged.
			Name = name;
		}

	}
}
