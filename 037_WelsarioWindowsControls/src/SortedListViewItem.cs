using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls {
   /// <summary>
   /// Represents an item in a <see cref="SortedListView"/>.
   /// </summary>
   public class SortedListViewItem : ListViewItem {
      /// <summary>
      /// Stays null until Keys is set; none of the constructors assign it, so code comparing items
      /// must handle a null array.
      /// </summary>
      private IComparable[] m_Keys;

      ///<overloads>Initializes a new instance of the <see cref="SortedListViewItem"/> class.</overloads>
      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class.
      /// </summary>
      public SortedListViewItem() { }

      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class with the specified item text.
      /// </summary>
      /// <param name="items">An array of strings representing items to display in the columns.</param>
      public SortedListViewItem(string[] items) : base(items) { }

      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class with the specified item text and index to the item's icon.
      /// </summary>
      /// <param name="items">An array of strings representing items to display in the columns.</param>
      /// <param name="imageIndex">The zero-based index of the image to display for this item.</param>
      public SortedListViewItem(string[] items, int imageIndex) : base(items, imageIndex) { }

      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class with the specified item text and index to the item's icon.
      /// </summary>
      /// <param name="items">An array of strings representing items to display in the columns.</param>
      /// <param name="imageKey">The key of the image to display for this item.</param>
      public SortedListViewItem(string[] items, string imageKey) : base(items, imageKey) { }

      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class with an array of strings representing
      /// subitems, an index to the item's icon, and the foreground color, background color, and font of the subitem.
      /// </summary>
      /// <param name="items">An array of strings representing items to display in the columns.</param>
      /// <param name="imageIndex">The zero-based index of the image to display for this item.</param>
      /// <param name="foreColor">A <see cref="Color"/> that represents the foreground color of the text displayed in the subitem.</param>
      /// <param name="backColor">A <see cref="Color"/> that represents the background color of the subitem.</param>
      /// <param name="font">A <see cref="Font"/> that represents the font to display the text in the subitem.</param>
      public SortedListViewItem(string[] items, int imageIndex, Color foreColor, Color backColor, 
         Font font) : base(items, imageIndex, foreColor, backColor, font) { }

      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class with an array of strings representing
      /// subitems, an index to the item's icon, and the foreground color, background color, and font of the subitem.
      /// </summary>
      /// <param name="items">An array of strings representing items to display in the columns.</param>
      /// <param name="imageKey">The key of the image to display for this item.</param>
      /// <param name="foreColor">A <see cref="Color"/> that represents the foreground color of the text displayed in the subitem.</param>
      /// <param name="backColor">A <see cref="Color"/> that represents the background color of the subitem.</param>
      /// <param name="font">A <see cref="Font"/> that represents the font to display the text in the subitem.</param>
      public SortedListViewItem(string[] items, string imageKey, Color foreColor, Color backColor, 
         Font font) : base(items, imageKey, foreColor, backColor, font) { }

      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class with an array of 
      /// <see cref="ListViewSubItem"/>, and an index to the item's icon.
      /// </summary>
      /// <param name="subItems">A collection of <see cref="ListViewItem.ListViewSubItem"/> representing the item's sub items.</param>
      /// <param name="imageIndex">The zero-based index of the image to display for this item.</param>
      public SortedListViewItem(ListViewSubItem[] subItems, int imageIndex) : base(subItems, imageIndex) { }

      /// <summary>
      /// Initializes a new instance of the <see cref="SortedListViewItem"/> class with an array of 
      /// <see cref="ListViewSubItem"/>, and an index to the item's icon.
      /// </summary>
      /// <param name="subItems">A collection of <see cref="ListViewItem.ListViewSubItem"/> representing the item's sub items.</param>
      /// <param name="imageKey">The key of the image to display for this item.</param>
      public SortedListViewItem(ListViewSubItem[] subItems, string imageKey) : base(subItems, imageKey) { }

      /// <summary>
      /// Gets or sets the keys used to compare this <see cref="SortedListViewItem"/>
      /// with other <see cref="SortedListViewItem"/>s.
      /// </summary>
      /// <value>An array of <see cref="IComparable"/> used to compare this <see cref="SortedListViewItem"/>
      /// with other <see cref="SortedListViewItem"/>s.</value>
      public IComparable[] Keys {
         // Returns the stored array itself rather than a copy, so changes made through it change
         // the keys of this item.
         get { return m_Keys; }
         // Keeps the caller's array as given; null or an empty array is accepted, and nothing
         // checks that its length matches the column count.
         set { m_Keys = value; }
      }
   }
}
