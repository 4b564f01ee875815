using System;

namespace Welsario.Framework
{
	/// <summary>
	/// A progress whose own range Minimum..Maximum is mapped onto a part (from..to) of a parent
	/// progress. Setting Value moves the parent within that part; Cancel is the parent's, and
	/// StatusText is handed on to it. The parent may be null, then the values are only kept.
	/// </summary>
	public class PartialProgress : IProgress
	{
		private readonly IProgress parent;
		private readonly bool wholeParent;
		private readonly float parentFrom;
		private readonly float parentTo;

		private float minimum;
		private float maximum;
		private float value;
		private bool cancel;
		private string statusText;

		/// <summary>
		/// Own range 0..100 mapped onto parentFrom..parentTo of the parent.
		/// </summary>
		public PartialProgress(IProgress parent, float parentFrom, float parentTo)
			: this(0f, 100f, parent, parentFrom, parentTo)
		{
		}

		/// <summary>
		/// Own range minimum..maximum mapped onto the parent's whole range.
		/// </summary>
		public PartialProgress(float minimum, float maximum, IProgress parent)
			: this(minimum, maximum, parent, 0f, 0f)
		{
			wholeParent = true;
		}

		/// <summary>
		/// Own range minimum..maximum mapped onto parentFrom..parentTo of the parent.
		/// </summary>
		public PartialProgress(float minimum, float maximum, IProgress parent, float parentFrom, float parentTo)
		{
			this.minimum = minimum;
			this.maximum = maximum;
			this.value = minimum;
			this.parent = parent;
			this.parentFrom = parentFrom;
			this.parentTo = parentTo;
		}

		/// <summary>
		/// When set, Value is read back from the parent's value, so changes made to the parent by
		/// others (for instance by child progresses) show here.
		/// </summary>
		public bool TraceParentValue { get; set; }

		private float From { get { return wholeParent ? parent.Minimum : parentFrom; } }
		private float To { get { return wholeParent ? parent.Maximum : parentTo; } }

		public bool Cancel
		{
			get { return parent != null ? parent.Cancel : cancel; }
			set
			{
				cancel = value;
				if (parent != null)
					parent.Cancel = value;
			}
		}

		public float Minimum
		{
			get { return minimum; }
			set { minimum = value; }
		}

		public float Maximum
		{
			get { return maximum; }
			set { maximum = value; }
		}

		public float Value
		{
			get
			{
				if (TraceParentValue && parent != null)
				{
					float from = From, to = To;
					if (to == from)
						return minimum;
					return minimum + (parent.Value - from) * (maximum - minimum) / (to - from);
				}
				return value;
			}
			set
			{
				this.value = value;
				if (parent != null)
				{
					float from = From, to = To;
					float v = maximum == minimum ? from : from + (value - minimum) * (to - from) / (maximum - minimum);
					// The child stays within its part of the parent.
					if (v < Math.Min(from, to)) v = Math.Min(from, to);
					if (v > Math.Max(from, to)) v = Math.Max(from, to);
					parent.Value = v;
				}
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		public string StatusText
		{
			get { return statusText; }
			set
			{
				statusText = value;
				if (parent != null)
					parent.StatusText = value;
			}
		}

		public void Increment(float d)
		{
			Value += d;
		}

		public event EventHandler ValueChanged;
	}
}
