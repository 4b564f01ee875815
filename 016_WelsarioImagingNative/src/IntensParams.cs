/*
 * Describes an intensity window by its centre and width; for example, FromLeftRight(10, 30) gives
 * Level 20 and Width 20.
 */
namespace Welsario.Imaging.Native
{
    public struct IntensParams
    {
        public float Level { get; set; }
        public float Width { get; set; }

        public static IntensParams FromLeftRight(float left, float right)
        {
            var p = new IntensParams();
            p.Level = (left + right) / 2.0f;
            p.Width = right - left;
            return p;
        }
    }
}
