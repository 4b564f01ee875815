using System;

namespace Welsario.Framework
{
	/// <summary>
	/// A progress sink: a value within Minimum..Maximum, a status text (written only) and a cancel
	/// request.
	/// </summary>
	public interface IProgress
	{
		bool Cancel { get; set; }
		float Minimum { get; set; }
		float Maximum { get; set; }
		float Value { get; set; }
		string StatusText { set; }

		void Increment(float d);

		event EventHandler ValueChanged;
	}
}
