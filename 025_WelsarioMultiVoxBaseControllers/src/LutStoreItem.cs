/*
 * Holds one lookup-table setting (level, width, shape and power) with a name and a modality as
 * plain public properties, so XmlSerializer can store it. LutParams converts to and from the
 * imaging library's type and is excluded from XML.
 */
using System;
using System.Xml.Serialization;

namespace Welsario.MultiVox.BaseControllers
{
    [Serializable]
    public class LutStoreItem
    {
        public LutStoreItem()
        { }

        [XmlIgnore]
        public Welsario.Imaging.LutParams LutParams
        {
            get
            {
                // Builds a new LutParams on every get, so changes made to the returned object are
                // not written back. The stored integer is cast straight to LutShape.
                Welsario.Imaging.LutParams lut = new Imaging.LutParams();
                lut.SetWidthLevel(width, level);
                lut.Shape = (Welsario.Imaging.LutShape)lutShape;
                lut.Power = power;
                return lut;
            }
            set
            {
                level = value.Level;
                width = value.Width;
                lutShape = (int)value.Shape;
                power = (int)value.Power;
            }
        }

		private float level;
		private float width;
		private int lutShape;
        /// <summary>
        /// Defaults to 1, so an item deserialized without a Power element keeps a power of one.
        /// </summary>
        private int power = 1;
		private string name;
		private string modality;

		public float Level
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}

		public float Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}

		public int LutShape
		{
			get
			{
				return lutShape;
			}
			set
			{
				lutShape = value;
			}
		}

        public int Power
        {
            get
            {
                return power;
            }
            set
            {
                power = value;
            }
        }

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string Modality
		{
			get
			{
				return modality;
			}
			set
			{
				modality = value;
			}
		}
    }
}
