namespace Welsario.Windows.Controls.Properties
{
	/// <summary>
	/// Strongly typed access to Properties/Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("Welsario.Windows.Controls.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap Image_Select
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Image_Select"); }
		}
	}
}
