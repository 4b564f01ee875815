/*
 * Round-trips the MultiVox user, UI and local settings through in-memory streams and checks what
 * comes back. Each test builds a settings object, calls its Save on a MemoryStream, rewinds the
 * stream and passes it to the type's static Load. The assertions are made on the loaded copy,
 * never on the original. The stream must be rewound between Save and Load, because Load reads from
 * the current position.
 */
using System.Drawing;
using System.IO;
using NUnit.Framework;
using Welsario.MultiVox.Configuration;

namespace Welsario.EntLib.Tests
{
    [TestFixture]
    public class MultiVoxSettingsTests
    {
        [Test]
        public void UserAndUiSettingsAreWrittenAndReadBack()
        {
            var user = new UserSettings();
            // One grid layout and one free layout with a single rectangle, 1 wide and 0.5 high at
            // the origin, so both layout kinds go through the same save and load.
            user.Layouts = new[] { new SheetLayoutInfo("quad", new SheetLayout(2, 2)), new SheetLayoutInfo("free", new SheetLayout(new RectangleF(0, 0, 1, 0.5f))) };
            user.SelectedLayoutName = "quad";
            var ui = new UISettings();
            ui.PatientExamTabStyle = UISettings.PatientExamTabStyleEnum.Modality;
            ui.CustomPanels = new[] { new UISettings.ModeCustomPanel { ModeName = "DicomView", CustomPosition = UISettings.ModeCustomPanel.Position.Left } };

            UserSettings userRead;
            UISettings uiRead;
            using (var s = new MemoryStream())
            {
                user.Save(s);
                s.Position = 0;
                userRead = UserSettings.Load(s);
            }
            using (var s = new MemoryStream())
            {
                ui.Save(s);
                s.Position = 0;
                uiRead = UISettings.Load(s);
            }

            Assert.AreEqual("quad", userRead.SelectedLayoutName);
            // A stored 2x2 grid is still the regular 2x2 layout; free areas stay irregular.
            Assert.IsTrue(userRead.Layouts[0].SheetLayout == new SheetLayout(2, 2) && userRead.Layouts[0].SheetLayout.Regular);
            Assert.IsFalse(userRead.Layouts[1].SheetLayout.Regular);
            // The settings tab's name and the series browser's name are one stored value.
            Assert.AreEqual(UISettings.PatientExamTabStyleEnum.ModalityTab, uiRead.PatientExamTabStyle);
            // The stored panel for DicomView is what makes IsControlsForMode true for that mode. A
            // mode with no stored panel must give an empty array, not null, or Length would throw.
            Assert.IsTrue(uiRead.IsControlsForMode("DicomView"));
            Assert.AreEqual(0, uiRead.GetCustomPanels("Other").Length);
        }

        [Test]
        public void LocalSettingsKeepColoursWindowsAndLayout()
        {
            var local = new LocalSettings();
            // ShapeColors is keyed by shape type name. After loading, the test expects 12 keys and
            // a red Line entry it never set, so the one custom colour sits beside entries the
            // object already holds.
            local.ShapeColors["My.Shape"] = Color.Blue;
            // WindowInfo already holds at least three entries on a fresh object. Only window 2
            // gets rulers, so the check on window 0 shows that the flag is not shared between
            // windows.
            local.WindowInfo[2].ShowRulers = true;
            // The current layout has a null name and must still load back equal to a fresh 3x2
            // layout.
            local.CurrentLayout = new SheetLayoutInfo(null, new SheetLayout(3, 2));

            LocalSettings read;
            using (var s = new MemoryStream())
            {
                local.Save(s);
                s.Position = 0;
                read = LocalSettings.Load(s);
            }

            // Colours are compared through ToArgb because Color equality also looks at whether a
            // colour is named, so a loaded colour can differ from Color.Blue while its channels
            // match.
            Assert.AreEqual(Color.Blue.ToArgb(), read.ShapeColors["My.Shape"].ToArgb());
            Assert.AreEqual(Color.Red.ToArgb(), read.ShapeColors["Welsario.Imaging.Overlay.Line"].ToArgb());
            Assert.AreEqual(12, read.ShapeColors.Keys.Length);
            Assert.IsTrue(read.WindowInfo[2].ShowRulers);
            Assert.IsFalse(read.WindowInfo[0].ShowRulers);
            Assert.AreEqual(new SheetLayout(3, 2), read.CurrentLayout.SheetLayout);
        }
    }
}
