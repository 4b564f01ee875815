/*
 * Holds four tunable settings for the highpass method and supplies a default set.
 */
namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo
{
    public class HighpassParameters
    {
        public float SpotSize;
        public float Distance;
        public float HistogramThreshold;
        public int SpotsInGroup;

        public static HighpassParameters Default
        {
            get
            {
                // Each call returns a new object, so changing its fields never alters later
                // defaults.
                return new HighpassParameters() { SpotSize = 0.25f, Distance = 4.0f, HistogramThreshold = 0.995f, SpotsInGroup = 4 };
            }
        }

    }
}
