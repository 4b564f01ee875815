/*
 * Value type with three detection settings and a default set; assigning it copies the fields.
 */
namespace Welsario.MultiVox.BaseControllers.MammoTools
{
    public struct MammoDetectParameters
    {
        public float SpotSize;
        public float Distance;
        public float HistogramThreshold;

        public static MammoDetectParameters Default
        {
            get
            {
                return new MammoDetectParameters() { SpotSize = 0.25f, Distance = 4.0f, HistogramThreshold = 0.995f };
            }
        }

    }
}
