/*
 * Sixteen named colors, numbered in a fixed order from Black at 0 to White at 15.
 */
namespace Brasavo.Controls
{
    public enum RtfColor
    {
        Black = 0,
        Maroon = 1,
        Green = 2,
        Olive = 3,
        Navy = 4,
        Purple = 5,
        Teal = 6,
        Gray = 7,
        Silver = 8,
        Red = 9,
        Lime = 10,
        Yellow = 11,
        Blue = 12,
        Fuchsia = 13,
        Aqua = 14,
        White = 15
    }
}
