using System;

namespace Welsario.MultiVox.Configuration
{
	/// <summary>
	/// Marks an assembly whose classes with ModeAttribute are offered as modes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class PlugableAttribute : Attribute
	{
	}
}
