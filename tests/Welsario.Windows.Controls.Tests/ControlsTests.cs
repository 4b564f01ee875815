/*
 * Unit tests for Windows Forms helpers. Binders keep a ComboBox or a menu in step with a
 * CollectionWithCurrentItem in both directions, and a ToolItemList mirrors check state and Enabled
 * across its members. The tests also cover a PropertyTable seen through TypeDescriptor, CryptoTool
 * round trips, Validator error display, NumericUpDownStateView out-of-range state and
 * SimpleControlArrange widths. Each test builds its own controls and state.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.DbConnection;
using Welsario.Framework.States;
using Welsario.Windows.Controls.States.Bindings;
using Welsario.Windows.Controls.LinesArrange;
using Welsario.Windows.Controls.LinesArrange.StateViews;

namespace Welsario.Windows.Controls.Tests
{
    [TestFixture]
    public class ControlsTests
    {
        [Test]
        public void ComboBoxBinderMovesCurrentItemBothWays()
        {
            var collection = new CollectionWithCurrentItem<string>(new[] { "a", "b", "c" });
            collection.Item = "b";
            // ToDisplayName supplies each item's text. The combo is expected to list all three
            // items and select "b" at index 1.
            var provider = new SimpleStateProvider<string> { ToDisplayName = w => w.ToUpper() };
            using (var combo = new ComboBox())
            using (new ComboBoxCollectionWithCurrentItemBinder(combo, collection, provider))
            {
                Assert.AreEqual(3, combo.Items.Count);
                Assert.AreEqual(1, combo.SelectedIndex);

                // Changing the combo selection writes the collection's Item, and setting Item
                // moves the combo selection back.
                combo.SelectedIndex = 2;
                Assert.AreEqual("c", collection.Item);

                collection.Item = "a";
                Assert.AreEqual(0, combo.SelectedIndex);
            }
        }

        [Test]
        public void MenuBinderChecksCurrentItemAndClickMakesCurrent()
        {
            var collection = new CollectionWithCurrentItem<int>(new[] { 1, 2 });
            collection.Item = 1;
            var provider = new SimpleStateProvider<int> { ToDisplayName = w => "#" + w };
            using (var menu = new ToolStripMenuItem())
            using (new ToolStripMenuItemToCollectionWithCurrentItemBinder(menu, collection, provider))
            {
                // The binder fills the menu with one item per entry, with texts from ToDisplayName
                // ("#1", "#2"), and checks the current entry.
                var items = menu.DropDownItems.Cast<ToolStripMenuItem>().ToArray();
                Assert.AreEqual(new[] { "#1", "#2" }, items.Select(w => w.Text).ToArray());
                Assert.IsTrue(items[0].Checked);

                items[1].PerformClick();
                Assert.AreEqual(2, collection.Item);
                Assert.IsFalse(items[0].Checked);
                Assert.IsTrue(items[1].Checked);

                // SetItems replaces the entries and the menu is rebuilt to match, leaving one item
                // for the single new entry.
                collection.SetItems(new object[] { 3 });
                Assert.AreEqual(1, menu.DropDownItems.Count);
            }
        }

        [Test]
        public void ToolItemListKeepsMembersInStep()
        {
            var box1 = new CheckBox();
            var box2 = new CheckBox();
            var list = new ToolItemList(new IToolItem[] { new ToolToolCheckBoxItem(box1), new ToolToolCheckBoxItem(box2) });
            int changed = 0;
            list.CheckedChanged += (s, e) => changed++;

            // Checking one box checks every member and the list, and CheckedChanged is raised once
            // rather than once per member.
            box1.Checked = true;
            Assert.IsTrue(box2.Checked);
            Assert.IsTrue(list.Checked);
            Assert.AreEqual(1, changed);

            // Enabled set on the list is pushed down to each member.
            list.Enabled = false;
            Assert.IsFalse(box1.Enabled);
            Assert.IsFalse(box2.Enabled);
        }

        [Test]
        public void PropertyTableStoresValuesSetThroughDescriptors()
        {
            var table = new PropertyTable();
            // The spec gives name Width, type int and category Layout. The descriptor and the
            // indexer are expected to reach the same stored value in both directions.
            table.Properties.Add(new PropertySpec("Width", typeof(int), "Layout", null, 0));
            var property = TypeDescriptor.GetProperties(table)["Width"];
            Assert.AreEqual("Layout", property.Category);

            property.SetValue(table, 42);
            Assert.AreEqual(42, table["Width"]);
            table["Width"] = 7;
            Assert.AreEqual(7, property.GetValue(table));
        }

        [Test]
        public void CryptoToolRoundTripsAndNeedsTheSameKey()
        {
            // Two encryptions of one text differ yet both decrypt, and an empty string decrypts to
            // an empty string. Assert.Catch accepts any exception type from decrypting with
            // another key.
            var tool = new CryptoTool("key one");
            string secret = tool.Encrypt("pa55word");
            Assert.AreNotEqual("pa55word", secret);
            Assert.AreNotEqual(secret, tool.Encrypt("pa55word"), "a new IV each time");
            Assert.AreEqual("pa55word", tool.Decrypt(secret));
            Assert.AreEqual("", tool.Decrypt(""));
            Assert.Catch(() => new CryptoTool("key two").Decrypt(secret));
        }

        // Validator, NumericUpDownStateView and SimpleControlArrange

        [Test]
        public void ValidatorHidesIconWhenErrorIsCleared()
        {
            // The Validating handler marks every validation invalid, so ValidateControl keeps the
            // error from SetError. Clearing the error with an empty message must leave no text,
            // which is read through the ErrorProvider cast.
            using (var form = new Form())
            using (var box = new TextBox())
            using (var validator = new Validator(form))
            {
                form.Controls.Add(box);
                validator.Validating += (s, e) => e.Valid = false;
                validator.SetError(box, "bad");
                validator.ValidateControl(box);
                Assert.AreEqual("bad", ((ErrorProvider)validator).GetError(box));

                validator.SetError(box, "");
                Assert.IsTrue(string.IsNullOrEmpty(((ErrorProvider)validator).GetError(box)));
            }
        }

        [Test]
        public void NumericUpDownStateViewKeepsWorkingAfterOutOfRangeState()
        {
            // The view's range is 1 to 10. A state of 50 is shown clamped to 10, and the spinner
            // still writes back to the state afterwards.
            var state = new CurrentItemState<float> { Item = 5 };
            var view = new NumericUpDownStateView(1, 10, state);
            var spinner = (NumericUpDown)view.Control;

            state.Item = 50;
            Assert.AreEqual(10m, spinner.Value);
            spinner.Value = 3;
            Assert.AreEqual(3f, state.Item);
        }

        [Test]
        public void SimpleControlArrangeKeepsLineItemsApartWhenWidened()
        {
            // Two items each take half the line in a 408-wide panel. After widening by 100 to 508,
            // the second control is expected to be 296 wide and to start at or after the first
            // one's right edge.
            using (var panel = new UserControl { ClientSize = new System.Drawing.Size(408, 100) })
            {
                var first = new CheckBoxStateView(new CurrentItemState<bool>(), "1");
                var second = new CheckBoxStateView(new CurrentItemState<bool>(), "2");
                var view = new LinesView();
                view.AddLine(new Line(new LineItem { Space = 0.5f, StateView = first },
                    new LineItem { Space = 0.5f, StateView = second }));
                new SimpleControlArrange(0).Arrange(panel, view);

                panel.Width += 100;
                Assert.LessOrEqual(first.Control.Right, second.Control.Left);
                Assert.AreEqual(296, second.Control.Width);
            }
        }
    }
}
