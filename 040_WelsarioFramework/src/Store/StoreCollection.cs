using System.Collections.Generic;

namespace Welsario.Framework
{
	/// <summary>
	/// What is gathered while a graph of <see cref="IStorable"/> objects is saved or loaded:
	/// extra objects to store, and the objects known by Guid whose references are restored
	/// afterwards by <see cref="RingingReferencesReflector"/>.
	/// </summary>
	public class StoreCollection
	{
		private List<IStorable> storableObjects = new List<IStorable>();
		private List<IGuidObject> ringReferenceList = new List<IGuidObject>();

		public List<IStorable> StorableObjects
		{
			get { return storableObjects; }
			set { storableObjects = value; }
		}

		public List<IGuidObject> RingReferenceList
		{
			get { return ringReferenceList; }
			set { ringReferenceList = value; }
		}

		/// <summary>
		/// The reader or writer doing the work.
		/// </summary>
		public object Tag { get; set; }

		public IProgress Progress { get; set; }

		/// <summary>
		/// The file the objects are read from.
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// The box that holds the binary parts (pixel data) of the stored objects.
		/// </summary>
		public BinaryBox Box { get; set; }
	}
}
