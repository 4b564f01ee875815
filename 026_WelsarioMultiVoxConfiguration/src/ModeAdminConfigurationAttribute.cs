/*
 * Attribute holding a single Type, set once in the constructor and read through ConfigUC.
 */
using System;

namespace Welsario.MultiVox.Configuration
{
	public class ModeAdminConfigurationAttribute : Attribute
	{
		private readonly Type configUC;

		public Type ConfigUC
		{
			get { return configUC; }
		}

		public ModeAdminConfigurationAttribute(Type configUC)
		{
			this.configUC = configUC;
		}

	}
}
