using System;

namespace Welsario.Imaging
{
	/// <summary>
	/// Descriptive information attached to an image series (the program's Information derives
	/// from it).
	/// </summary>
	[Serializable]
	public abstract class SeriesInfoBase : ICloneable
	{
		private string m_Modality;

		public string Modality
		{
			get { return m_Modality; }
			set { m_Modality = value; }
		}

		/// <summary>
		/// This information as the derived type T; throws InvalidCastException for another type.
		/// </summary>
		public T As<T>() where T : SeriesInfoBase
		{
			return (T)this;
		}

		public abstract object Clone();
	}
}
