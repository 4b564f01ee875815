/*
 * Gives WinForms professional tool strip rendering a dark palette by overriding
 * ProfessionalColorTable colors. Nine shared static colors form the palette, and every override
 * returns one of them, so no color is computed. The three darkest shades fill backgrounds,
 * borders, grips and separators, while the lighter greys mark pressed, selected and checked menu
 * items and buttons. Each getter reads its static field on every call, so reassigning a field
 * changes what every instance of this table returns from then on.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers
{
    public class DarkThemeColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Palette shades run from (40,40,40) up to (90,90,95); the _2 and _4 variants add 5 to
        /// blue over an otherwise equal grey, giving a slight cool tint. They are public and
        /// writable, so any code can retint the table.
        /// </summary>
        public static Color darkest_0 = Color.FromArgb(40, 40, 40);
        public static Color darkest_1 = Color.FromArgb(50, 50, 50);
        public static Color darkest_2 = Color.FromArgb(50, 50, 55);
        public static Color light_0 = Color.FromArgb(60, 60, 60);
        public static Color light_1 = Color.FromArgb(70, 70, 70);
        public static Color light_2 = Color.FromArgb(70, 70, 75);
        public static Color light_3 = Color.FromArgb(90, 90, 90);
        public static Color light_4 = Color.FromArgb(90, 90, 95);
        public static Color light_5 = Color.White;

        /// <summary>
        /// The outline uses the bluish darkest_2 (50,50,55), so it stands just apart from the
        /// darkest_1 (50,50,50) fill used for the strip background.
        /// </summary>
        public override Color ToolStripBorder
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        /// <summary>
        /// Drop-down menus use darkest_1, the same shade as the tool strip gradient, so menus and
        /// strip share one background.
        /// </summary>
        public override Color ToolStripDropDownBackground
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        /// <summary>
        /// Begin and End both return darkest_1, so the tool strip gradient is a flat fill; only
        /// ToolStripGradientMiddle, at darkest_2, adds a faint blue band.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        /// <summary>
        /// The content panel runs from darkest_2 (50,50,55) to darkest_1 (50,50,50), a change of 5
        /// in blue only, while the tool strip panel below runs the same two shades the other way
        /// round.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        public override Color ToolStripContentPanelGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        public override Color ToolStripPanelGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ToolStripPanelGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        /// <summary>
        /// Grip dots pair darkest_1 with the slightly bluer darkest_2; the contrast is only 5 units
        /// of blue, so the grip is faint on a darkest_1 background.
        /// </summary>
        public override Color GripDark
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color GripLight
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        /// <summary>
        /// Separators pair the darkest shade (40,40,40) with darkest_2 (50,50,55), giving a dark
        /// line with a slightly lighter edge.
        /// </summary>
        public override Color SeparatorDark
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }

        public override Color SeparatorLight
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        /// <summary>
        /// The menu outline is darkest_0 (40), darker than the darkest_1 (50) border returned for
        /// single items.
        /// </summary>
        public override Color MenuBorder
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }

        public override Color MenuItemBorder
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        /// <summary>
        /// A pressed menu item fades from light_3 (90,90,90) through light_4 (90,90,95) down to
        /// light_1 (70,70,70), the brightest menu gradient in the table.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return DarkThemeColorTable.light_3;
            }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return DarkThemeColorTable.light_1;
            }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.light_4;
            }
        }

        /// <summary>
        /// A hovered menu item uses light_2 (70,70,75), and its gradient runs from light_1 (70) to
        /// light_0 (60), so it is lighter than the 50-level background but darker than a pressed
        /// item.
        /// </summary>
        public override Color MenuItemSelected
        {
            get
            {
                return DarkThemeColorTable.light_2;
            }
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return DarkThemeColorTable.light_1;
            }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return DarkThemeColorTable.light_0;
            }
        }

        /// <summary>
        /// Menu strip, rafting container, status strip and overflow button all run from darkest_0
        /// (40) to darkest_1 (50), so these bars match one another.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }

        public override Color MenuStripGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color RaftingContainerGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }

        public override Color RaftingContainerGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color StatusStripGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }

        public override Color StatusStripGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        /// <summary>
        /// A checked box background uses light_3 (90); pressed, it drops to darkest_2 (50,50,55),
        /// and hovered, it uses light_1 (70).
        /// </summary>
        public override Color CheckBackground
        {
            get
            {
                return DarkThemeColorTable.light_3;
            }
        }

        public override Color CheckPressedBackground
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        public override Color CheckSelectedBackground
        {
            get
            {
                return DarkThemeColorTable.light_1;
            }
        }

        public override Color OverflowButtonGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }

        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.darkest_2;
            }
        }

        /// <summary>
        /// All six image margin colors, revealed or not, return darkest_1, so the icon column of a
        /// drop-down shows no gradient against the menu background.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ImageMarginGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ImageMarginRevealedGradientBegin
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ImageMarginRevealedGradientEnd
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ImageMarginRevealedGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        /// <summary>
        /// A checked button runs from light_1 (70) to light_3 (90) with light_4 (90,90,95) in the
        /// middle, and reuses light_3 and light_4 for its highlight and highlight border.
        /// </summary>
        public override Color ButtonCheckedGradientBegin
        {
            get
            {
                return DarkThemeColorTable.light_1;
            }
        }

        public override Color ButtonCheckedGradientEnd
        {
            get
            {
                return DarkThemeColorTable.light_3;
            }
        }

        public override Color ButtonCheckedGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.light_4;
            }
        }

        public override Color ButtonCheckedHighlight
        {
            get
            {
                return DarkThemeColorTable.light_3;
            }
        }

        public override Color ButtonCheckedHighlightBorder
        {
            get
            {
                return DarkThemeColorTable.light_4;
            }
        }

        public override Color ButtonPressedBorder
        {
            get
            {
                return DarkThemeColorTable.light_1;
            }
        }

        /// <summary>
        /// A pressed button begins at the bluish light_2 (70,70,75), dips to light_0 (60) in the
        /// middle and ends at light_1 (70), so its centre is darker than its edges.
        /// </summary>
        public override Color ButtonPressedGradientBegin
        {
            get
            {
                return DarkThemeColorTable.light_2;
            }
        }

        public override Color ButtonPressedGradientEnd
        {
            get
            {
                return DarkThemeColorTable.light_1;
            }
        }

        public override Color ButtonPressedGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.light_0;
            }
        }

        public override Color ButtonPressedHighlight
        {
            get
            {
                return DarkThemeColorTable.light_2;
            }
        }

        public override Color ButtonPressedHighlightBorder
        {
            get
            {
                return DarkThemeColorTable.light_0;
            }
        }

        /// <summary>
        /// Hovered buttons are outlined in darkest_0 (40), darker than their fill, and their
        /// highlight falls back to the background shade darkest_1.
        /// </summary>
        public override Color ButtonSelectedBorder
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }

        /// <summary>
        /// The hover gradient runs from light_1 (70) to light_2 (70,70,75) with a darker light_0
        /// (60) middle: the same three shades as a pressed button, in a different order.
        /// </summary>
        public override Color ButtonSelectedGradientBegin
        {
            get
            {
                return DarkThemeColorTable.light_1;
            }
        }

        public override Color ButtonSelectedGradientEnd
        {
            get
            {
                return DarkThemeColorTable.light_2;
            }
        }

        public override Color ButtonSelectedGradientMiddle
        {
            get
            {
                return DarkThemeColorTable.light_0;
            }
        }

        public override Color ButtonSelectedHighlight
        {
            get
            {
                return DarkThemeColorTable.darkest_1;
            }
        }

        public override Color ButtonSelectedHighlightBorder
        {
            get
            {
                return DarkThemeColorTable.darkest_0;
            }
        }
    }
}
