using System;

namespace Welsario.Framework
{
	/// <summary>
	/// A progress that shows nothing: it only keeps the values set on it and raises no events.
	/// </summary>
	public class NullProgress : IProgress
	{
		public virtual bool Cancel { get; set; }

		private float minimum;
		public virtual float Minimum
		{
			get { return minimum; }
			set { minimum = value; }
		}

		private float maximum = 100;
		public virtual float Maximum
		{
			get { return maximum; }
			set { maximum = value; }
		}

		public virtual float Value { get; set; }

		public virtual string StatusText { get; set; }

		public virtual void Increment(float d)
		{
			Value += d;
		}

		public event EventHandler ValueChanged
		{
			add { }
			remove { }
		}
	}
}
