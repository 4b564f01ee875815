using System;

namespace Welsario.Framework.Net4
{
	/// <summary>
	/// A value made by a function on first use, once (thread safe), as .NET 4's Lazy.
	/// </summary>
	public class Lazy<T>
	{
		private readonly Func<T> valueFactory;
		private readonly object sync = new object();
		private bool created;
		private T value;

		public Lazy(Func<T> valueFactory)
		{
			if (valueFactory == null)
				throw new ArgumentNullException("valueFactory");
			this.valueFactory = valueFactory;
		}

		public T Value
		{
			get
			{
				if (!created)
					lock (sync)
						if (!created)
						{
							value = valueFactory();
							created = true;
						}
				return value;
			}
		}
	}
}
