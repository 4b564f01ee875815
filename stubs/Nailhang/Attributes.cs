// Stand-in for Nailhang (not served): the attributes this project puts on its Ninject modules and
// methods. They only carry metadata for documentation tools; nothing reads them at run time.
using System;

namespace Nailhang
{
	/// <summary>Marks a class as a module to be listed.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public class ModuleAttribute : Attribute { }

	/// <summary>Text describing a module.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public class ModuleDescriptionAttribute : Attribute
	{
		public ModuleDescriptionAttribute(string description)
		{
			Description = description;
		}
		public string Description { get; private set; }
	}

	/// <summary>From where a method may be called.</summary>
	public enum InvocationRestriction
	{
		None,
	}

	/// <summary>Describes the environment a method expects.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
	public class MethodEnvironmentAttribute : Attribute
	{
		public InvocationRestriction InvocationRestriction { get; set; }
	}
}
