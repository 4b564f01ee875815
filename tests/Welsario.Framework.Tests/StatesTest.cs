/*
 * Checks the change events of CurrentItemState and CollectionWithCurrentItem, and the two binders
 * that keep states or collections in step. Item, Value and ItemObject are treated as three views
 * of one current item, so setting any of them raises the same events.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Welsario.Framework.States;

namespace Welsario.Framework.Tests
{
	[TestFixture]
	public class StatesTest
	{
		[Test]
		public void CurrentItemStateTellsChangesOnlyAndGivesOldAndNewItem()
		{
			var state = new CurrentItemState<string>();
			var events = new List<string>();
			state.ItemChanged += (s, e) => events.Add("item");
			state.ItemObjectChanged += (s, e) => events.Add("object");
			state.ItemChangedEx += (s, o, n) => events.Add(o + "->" + n);

			// Setting a, then the same a through Value, then b through ItemObject gives two rounds
			// of events, because the repeated a raises none. Each real change fires ItemChanged,
			// then ItemChangedEx with old and new, then ItemObjectChanged. The null old value
			// concatenates as an empty string, giving "->a".
			state.Item = "a";
			state.Value = "a";
			state.ItemObject = "b";

			Assert.AreEqual(new[] { "item", "->a", "object", "item", "a->b", "object" }, events);
		}

		[Test]
		public void CollectionWithCurrentItemTellsItemChangesPerAddedItemAndOncePerSetItems()
		{
			var collection = new CollectionWithCurrentItem<int>();
			int itemsChanged = 0;
			collection.ItemsChanged += (s, e) => itemsChanged++;

			// AddItems raises ItemsChanged once per item, 2 for two. SetItems replaces every item
			// with a single event, taking the count from 2 to 3.
			collection.AddItems(new[] { 1, 2 });
			Assert.AreEqual(2, itemsChanged);

			collection.SetItems(new[] { 5, 6, 7 });
			Assert.AreEqual(3, itemsChanged);
			Assert.AreEqual(new[] { 5, 6, 7 }, collection.Items);
			Assert.AreEqual(3, collection.Count);
		}

		[Test]
		public void BoundStatesFollowEachOtherUntilDisposed()
		{
			var a = new CurrentItemState<int>();
			var b = new CurrentItemState<int>();
			a.Item = 3;

			// With these arguments, binding copies a's 3 to b at once. Changes then flow both ways
			// until Dispose, after which a's 5 no longer reaches b.
			IDisposable binding = StatesBinder.BindStates(a, b, true);
			Assert.AreEqual(3, b.Item);
			b.Item = 4;
			Assert.AreEqual(4, a.Item);

			binding.Dispose();
			a.Item = 5;
			Assert.AreEqual(4, b.Item);
		}

		[Test]
		public void CollectionsWithCurrentItemBinderCopiesItemsAndCurrentItem()
		{
			var a = new CollectionWithCurrentItem<string>();
			var b = new CollectionWithCurrentItem<string>();
			// The binder exists before a has any items, so b must follow later additions and the
			// later current item.
			using (new CollectionsWithCurrentItemBinder<string>(a, b))
			{
				a.AddItems(new[] { "x", "y" });
				a.Item = "y";

				Assert.AreEqual(new[] { "x", "y" }, b.Items);
				Assert.AreEqual("y", b.Item);
			}
		}
	}
}
