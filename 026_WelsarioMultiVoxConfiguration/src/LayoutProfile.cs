/*
 * Describes a named grid of Rows by Columns cells, with from and to orientation pair arrays and an
 * optional FastKey.
 */
using System;
using System.Linq;

namespace Welsario.MultiVox.Configuration
{
	[Serializable()]
	public class LayoutProfile : ICloneable
	{
		public string Name { get; set; }
		public int Rows;
		public int Columns;

		public OrientationItem[] FromItems;
		public OrientationItem[] ToItems;

		/// <summary>
		/// Both orientation arrays are deep-copied item by item, so editing the clone leaves the
		/// original untouched. A null array makes Select throw.
		/// </summary>
		public object Clone()
		{
			var item=new LayoutProfile()
			{
				Name=Name,
				Columns=Columns,
				Rows=Rows,
				FromItems=FromItems.Select(w=>(OrientationItem)w.Clone()).ToArray(),
				ToItems=ToItems.Select(w=>(OrientationItem)w.Clone()).ToArray(),
                FastKey = FastKey

			};

			return item;
		}

        public int? FastKey;
	}
}
