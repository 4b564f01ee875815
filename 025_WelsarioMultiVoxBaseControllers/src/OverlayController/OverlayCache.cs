using System;
using System.Collections.Generic;
using System.IO;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	/// <summary>
	/// Holds the overlay information boxes read once from the resources (Overlay, compiled with
	/// OverlaySchema) and hands each modality its own copies, since the boxes keep the text last
	/// set into them.
	/// </summary>
	public static class OverlayCache
	{
		private static readonly object sync = new object();
		private static InfoBox[] template;
		private static readonly Dictionary<string, InfoBox[]> boxes = new Dictionary<string, InfoBox[]>();

		public static InfoBox[] GetBoxes(Image image)
		{
			string modality = null;
			if (image != null && image.Series != null && image.Series.InfoEx != null)
				modality = image.Series.InfoEx.Modality;
			return GetBoxes(modality);
		}

		public static InfoBox[] GetBoxes(string modality)
		{
			lock (sync)
			{
				var key = modality ?? string.Empty;
				InfoBox[] result;
				if (!boxes.TryGetValue(key, out result))
				{
					var source = Template;
					result = new InfoBox[source.Length];
					for (int i = 0; i < source.Length; i++)
						result[i] = (InfoBox)source[i].Clone();
					boxes[key] = result;
				}
				return result;
			}
		}

		private static InfoBox[] Template
		{
			get
			{
				if (template == null)
				{
					try
					{
						InfoSchemaSpec schema;
						using (var stream = new MemoryStream(Properties.Resources.OverlaySchema))
							schema = InfoSchemaSpec.Load(stream);
						using (var stream = new MemoryStream(Properties.Resources.Overlay))
							template = InfoBox.Load(stream, schema);
					}
					catch (InvalidOperationException)
					{
						// The resources hold no readable overlay: no boxes are shown.
						template = new InfoBox[0];
					}
				}
				return template;
			}
		}
	}
}
