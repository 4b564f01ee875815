/*
 * Scales a WinForms control tree by the display scale factor from LocalSettings, and undoes the
 * scaling when controls leave the tree. The constructor walks the tree only when the factor is not
 * 1. Each control gets a scaler of the kind that fits its type, kept in a dictionary keyed by the
 * control. ControlAdded and ControlRemoved handlers keep registering new children and disposing
 * the scalers of removed subtrees. Each scaler changes its control in its constructor, keeps the
 * original font or size in ScalerBase, and writes it back in Dispose. Tool strips scale their
 * items themselves, so their child controls are not walked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.MultiVox.Configuration;
using System.Drawing;
using System.Collections;
using Microsoft.Win32;

namespace Welsario.MultiVox.Base
{
    public class ScaleOperator
    {
        /// <summary>
        /// There is one map for each scaler kind; a control that passes several type checks gets an
        /// entry in each matching map.
        /// </summary>
        private Dictionary<Control, ScaleOperator.ToolStripScaler> toolStripScalers =
                new Dictionary<Control, ScaleOperator.ToolStripScaler>();
        private Dictionary<Control, ScaleOperator.CustomLayoutContainerScaler> customScalers =
            new Dictionary<Control, ScaleOperator.CustomLayoutContainerScaler>();
        private Dictionary<Control, ScaleOperator.LabelScaler> labelScalers =
            new Dictionary<Control, ScaleOperator.LabelScaler>();
        private Dictionary<Control, ScaleOperator.ComboBoxScaler> comboBoxScalers =
            new Dictionary<Control, ScaleOperator.ComboBoxScaler>();
        private Dictionary<Control, ScaleOperator.HScrollBarScaler> hScrollsScalers =
            new Dictionary<Control, ScaleOperator.HScrollBarScaler>();
        private Dictionary<Control, ScaleOperator.NumericScaler> numericScalers =
            new Dictionary<Control, ScaleOperator.NumericScaler>();
        private Dictionary<Control, ScaleOperator.TabPageScaler> tabPageScalers =
            new Dictionary<Control, ScaleOperator.TabPageScaler>();
        private Dictionary<Control, ScaleOperator.CheckBoxScaler> checkBoxScalers =
            new Dictionary<Control, ScaleOperator.CheckBoxScaler>();
        
        public ScaleOperator( Control control )
        {
            // With a factor of exactly 1 nothing is registered, so no handlers are attached and
            // children added later are not scaled either.
            if( SerializableSettings<LocalSettings>.Instance.DisplayScaleFactor != 1f )
                RegisterControl( null, control );
        }

        private void RegisterControl( Control parent, Control control )
        {
            // ToolStripScaler handles the strip's items itself; returning early skips the other
            // type checks, the event hooks and the recursion into its child controls.
            if( control is ToolStrip )
            {
                toolStripScalers[ control ] = new ToolStripScaler( (ToolStrip)control );
                return;
            }
            // These checks are independent rather than else-if, so every matching kind creates its
            // own scaler; assigning through the indexer replaces an existing entry for the same
            // control without disposing it.
            if( control is ICustomScalingContainer )
                customScalers[ control ] = new CustomLayoutContainerScaler( control );
            if( control is Label )
                labelScalers[ control ] = new LabelScaler( (Label)control );
            if( control is ComboBox )
                comboBoxScalers[ control ] = new ComboBoxScaler( (ComboBox)control );
            if( control is HScrollBar )
                hScrollsScalers[ control ] = new HScrollBarScaler( (HScrollBar)control );
            if( control is NumericUpDown )
                numericScalers[ control ] = new NumericScaler( (NumericUpDown)control );
            if( control is TabPage )
                tabPageScalers[ control ] = new TabPageScaler( (TabPage)control );
            if( control is CheckBox )
                checkBoxScalers[ control ] = new CheckBoxScaler( (CheckBox)control );
            // The hooks are attached before recursing, so every descendant is also watched and
            // children added later are registered through control_ControlAdded.
            control.ControlAdded += new ControlEventHandler( control_ControlAdded );
            control.ControlRemoved += new ControlEventHandler( control_ControlRemoved );
            foreach( var ctrl in control.Controls.OfType<Control>() )
                RegisterControl( control, ctrl );
        }

        private void UnRegisterControl( Control parent, Control control )
        {
            // This mirrors RegisterControl: for a ToolStrip it disposes and removes the single
            // ToolStripScaler and does not recurse, because the strip's children were never
            // registered.
            if( control is ToolStrip )
            {
                toolStripScalers[ control ].Dispose();
                toolStripScalers.Remove( control );
                return;
            }
            // The non-generic IDictionary lets one loop cover all seven maps; each scaler is
            // disposed first, which restores its control, and then its entry is removed.
            foreach( var dict in new IDictionary[] 
                { customScalers, labelScalers, comboBoxScalers, hScrollsScalers, numericScalers, tabPageScalers, checkBoxScalers } )
                if( dict.Contains( control ) )
                {
                    ( ( IDisposable )dict[ control ] ).Dispose();
                    dict.Remove( control );
                }
            // Children are unregistered before this control's handlers are detached; a delegate
            // built from the same method and target matches the one added in RegisterControl.
            foreach( var ctrl in control.Controls.OfType<Control>() )
                UnRegisterControl( control, ctrl );
            control.ControlAdded -= new ControlEventHandler( control_ControlAdded );
            control.ControlRemoved -= new ControlEventHandler( control_ControlRemoved );
        }

        /// <summary>
        /// This fires on the parent, and the removed control's whole subtree is restored and
        /// unhooked.
        /// </summary>
        private void control_ControlRemoved( object sender, ControlEventArgs e )
        {
            UnRegisterControl( ( Control )sender, e.Control );
        }

        void control_ControlAdded( object sender, ControlEventArgs e )
        {
            RegisterControl( ( Control )sender, e.Control );
        }

        /// <summary>
        /// Base for per-control scalers: a subclass constructor applies the scaling, and Dispose
        /// undoes it using the stored originals. The factor is read from LocalSettings on every
        /// call rather than cached.
        /// </summary>
        private abstract class ScalerBase<T> : IDisposable
        {
            protected T item;

            private Font oldFont;
            private Image oldImage;
            private Size size;

            public abstract void Dispose();

            public ScalerBase( T item )
            {
                this.item = item;
            }

            /// <summary>
            /// Family, style and unit carry over; only the size is scaled. Example: 8.25pt at
            /// factor 1.5 gives 12.375pt.
            /// </summary>
            protected Font ScaleFont( Font font )
            {
                return new Font( font.FontFamily, font.Size *
                    SerializableSettings<LocalSettings>.Instance.DisplayScaleFactor, font.Style, font.Unit );
            }

            /// <summary>
            /// Keeps a clone of the original font for LoadFont to hand back in Dispose.
            /// </summary>
            protected void StoreFont( Font font )
            {
                oldFont = ( Font )font.Clone();
            }

            protected Font LoadFont()
            {
                return oldFont;
            }

            protected void StoreSize( Size size )
            {
                this.size = size;
            }

            protected Size LoadSize()
            {
                return size;
            }

            protected void StoreImage( Image image )
            {
                oldImage = ( Image )image.Clone();
            }

            /// <summary>
            /// Draws the image into a new bitmap of the scaled size, so a 16x16 image at factor 1.5
            /// becomes 24x24; the caller gets the new bitmap.
            /// </summary>
            protected Image ScaleImage( Image image )
            {
                Size scaledSize = ScaleSize( image.Size );
                Bitmap scaledImage = new Bitmap( scaledSize.Width, scaledSize.Height );
                using( Graphics g = Graphics.FromImage( scaledImage ) )
                    g.DrawImage( image, new Rectangle( 0, 0, scaledSize.Width, scaledSize.Height ) );
                return scaledImage;
            }

            /// <summary>
            /// Each dimension is multiplied and then truncated by the int cast: 75x23 at factor
            /// 1.25 gives 93.75 and 28.75, which become 93x28.
            /// </summary>
            protected Size ScaleSize( Size size )
            {
                float scaleFactor = SerializableSettings<LocalSettings>.Instance.DisplayScaleFactor;
                return new Size( ( int )( size.Width * scaleFactor ),
                    ( int )( size.Height * scaleFactor ) );
            }

            protected Image LoadImage()
            {
                return oldImage;
            }
        }

        /// <summary>
        /// Replaces a control's scaler: any existing one is disposed and removed, and when newItem
        /// is not null a TS is created through its constructor that takes a TI.
        /// </summary>
        private static class ItemChanger<TS, TI>
            where TS : ScalerBase<TI>
        {
            public static void Change( Dictionary<Control, TS> dict,
                Control control, TI newItem )
            {
                if( dict.ContainsKey( control ) )
                {
                    dict[ control ].Dispose();
                    dict.Remove( control );
                }
                if( newItem != null )
                    dict[ control ] = ( TS )Activator.CreateInstance( typeof( TS ), newItem );
            }
        }

        /// <summary>
        /// An item is switched to SizeToFit only when it has an image and ImageScaling is None, so
        /// it follows the strip's scaled ImageScalingSize; wasNone lets Dispose undo only this
        /// change.
        /// </summary>
        private class ToolStripItemScaler : ScalerBase<ToolStripItem>
        {
            private bool wasNone = false;

            public ToolStripItemScaler( ToolStripItem item )
                : base( item )
            {
                if( item.Image != null && item.ImageScaling == ToolStripItemImageScaling.None )
                {
                    wasNone = true;
                    item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                }
            }
            
            public override void Dispose()
            {
                if( item.Image != null && wasNone )
                    item.ImageScaling = ToolStripItemImageScaling.None;
            }
        }

        /// <summary>
        /// Scales a ToolStrip's font and ImageScalingSize, and keeps one ToolStripItemScaler per
        /// item by following ItemAdded and ItemRemoved.
        /// </summary>
        private class ToolStripScaler : ScalerBase<ToolStrip>
        {
            private Dictionary<ToolStripItem, ScaleOperator.ToolStripItemScaler> toolStripItemScalers =
                new Dictionary<ToolStripItem, ToolStripItemScaler>();

            public ToolStripScaler( ToolStrip item )
                : base( item )
            {
                // The original font is stored before it is replaced, so Dispose can put it back.
                StoreFont( item.Font );
                item.Font = ScaleFont( item.Font );
                Size? toolStripImageSize = GetToolStripImageSize();
                if( toolStripImageSize.HasValue )
                    item.ImageScalingSize = toolStripImageSize.Value;
                item.ItemAdded += new ToolStripItemEventHandler( item_ItemAdded );
                item.ItemRemoved += new ToolStripItemEventHandler( item_ItemRemoved );
                foreach( ToolStripItem toolStripItem in item.Items )
                    toolStripItemScalers.Add( toolStripItem, new ToolStripItemScaler( toolStripItem ) );
            }

            /// <summary>
            /// Picks the image of smallest width among items that have one, then scales it; images
            /// of 16x16 and 32x32 at factor 2 give 32x32. Returns null when no item has an image,
            /// which leaves ImageScalingSize unchanged.
            /// </summary>
            private Size? GetToolStripImageSize()
            {
                Size? size = ( item.Items.OfType<ToolStripItem>()
                    .Where( w => w.Image != null ).Select( w => ( Size? )w.Image.Size ) )
                    .OrderBy( w => w.Value.Width ).FirstOrDefault();
                return size.HasValue ? ( Size? )ScaleSize( size.Value ) : null;
            }

            private void item_ItemRemoved( object sender, ToolStripItemEventArgs e )
            {
                // The indexer expects the item to have been registered by the constructor or by
                // item_ItemAdded.
                toolStripItemScalers[ e.Item ].Dispose();
                toolStripItemScalers.Remove( e.Item );
            }

            private void item_ItemAdded( object sender, ToolStripItemEventArgs e )
            {
                toolStripItemScalers.Add( e.Item, new ToolStripItemScaler( e.Item ) );
            }

            /// <summary>
            /// Every item currently in Items is looked up by indexer and restored before the font;
            /// item_ItemAdded keeps the map covering every item.
            /// </summary>
            public override void Dispose()
            {
                foreach( ToolStripItem toolStripItem in item.Items )
                {
                    toolStripItemScalers[ toolStripItem ].Dispose();
                    toolStripItemScalers.Remove( toolStripItem );
                }
                item.Font = LoadFont();
                item.ItemAdded -= new ToolStripItemEventHandler( item_ItemAdded );
                item.ItemRemoved -= new ToolStripItemEventHandler( item_ItemRemoved );
            }
        }

        /// <summary>
        /// The container is scaled along its MainScalingDirection flags, and each ScalingItems
        /// entry along its own Direction flags. Original sizes are kept for each control and looked
        /// up again in Dispose, which re-reads the same flags, so those flags must stay the same
        /// while the scaler lives.
        /// </summary>
        private class CustomLayoutContainerScaler : ScalerBase<Control>
        {
            private ICustomScalingContainer customContainer;

            private Dictionary<Control, int> widths = new Dictionary<Control, int>();
            private Dictionary<Control, int> heights = new Dictionary<Control, int>();

            public CustomLayoutContainerScaler( Control item )
                : base( item )
            {
                customContainer = ( ICustomScalingContainer )item;
                // A mixed container also receives the factor itself, and Dispose sets it back to
                // 1.
                if( customContainer is IMixedScalingContainer )
                    ( ( IMixedScalingContainer )customContainer ).ScaleFactor =
                        SerializableSettings<LocalSettings>.Instance.DisplayScaleFactor;
                if( ( customContainer.MainScalingDirection &
                    Direction.Horizontal ) != 0 )
                    ScaleWidth( item );
                if( ( customContainer.MainScalingDirection &
                    Direction.Vertical ) != 0 )
                    ScaleHeight( item );
                if( customContainer.ScalingItems != null )
                    foreach( KeyValuePair<Control, Direction> kv in customContainer.ScalingItems )
                    {
                        if( ( kv.Value & Direction.Horizontal ) != 0 )
                            ScaleWidth( kv.Key );
                        if( ( kv.Value & Direction.Vertical ) != 0 )
                            ScaleHeight( kv.Key );
                    }
            }

            void ScaleHeight( Control control )
            {
                // Only the height of the ScaleSize result is used, and the placeholder width of 1
                // is discarded; a height of 40 at factor 1.5 becomes 60.
                heights[ control ] = control.Height;
                control.Height = ScaleSize( new Size( 1, control.Height ) ).Height;
            }

            void ScaleWidth( Control control )
            {
                widths[ control ] = control.Width;
                // Only the width of the ScaleSize result is used; a width of 75 at factor 1.25
                // becomes 93.
                control.Width = ScaleSize( new Size( control.Width, 1 ) ).Width;
            }

            public override void Dispose()
            {
                if( customContainer is IMixedScalingContainer )
                    ( ( IMixedScalingContainer )customContainer ).ScaleFactor = 1;
                if( ( customContainer.MainScalingDirection &
                    Direction.Horizontal ) != 0 )
                    item.Width = widths[ item ];
                if( ( customContainer.MainScalingDirection &
                    Direction.Vertical ) != 0 )
                    item.Height = heights[ item ];
                if( customContainer.ScalingItems != null )
                    foreach( KeyValuePair<Control, Direction> kv in customContainer.ScalingItems )
                    {
                        if( ( kv.Value & Direction.Horizontal ) != 0 )
                            kv.Key.Width = widths[ kv.Key ];
                        if( ( kv.Value & Direction.Vertical ) != 0 )
                            kv.Key.Height = heights[ kv.Key ];
                    }
                
            }
        }

        private class LabelScaler : ScalerBase<Label>
        {
            public LabelScaler( Label item )
                : base( item )
            {
                // Labels that have a fixed size and are not docked to fill are resized along with
                // the font; auto-sized or filling labels get their size from layout, so only their
                // font changes.
                if( !item.AutoSize && item.Dock != DockStyle.Fill )
                {
                    StoreSize( item.Size );
                    item.Size = ScaleSize( item.Size );
                }
                StoreFont( item.Font );
                item.Font = ScaleFont( item.Font );
            }

            public override void Dispose()
            {
                if( !item.AutoSize && item.Dock != DockStyle.Fill )
                    item.Size = LoadSize();
                item.Font = LoadFont();
            }
        }

        private class ComboBoxScaler : ScalerBase<ComboBox>
        {
            public ComboBoxScaler( ComboBox item )
                : base( item )
            {
                StoreFont( item.Font );
                item.Font = ScaleFont( item.Font );
            }

            public override void Dispose()
            {
                item.Font = LoadFont();
            }
        }

        private class HScrollBarScaler : ScalerBase<HScrollBar>
        {
            public HScrollBarScaler( HScrollBar item )
                : base( item )
            {
                StoreSize( item.Size );
                // Only the height grows, and the width is left to layout; a height of 17 at factor
                // 1.5 becomes 25.
                item.Height = ScaleSize( item.Size ).Height;
            }

            public override void Dispose()
            {
                item.Height = LoadSize().Height;
            }
        }

        private class CheckBoxScaler : ScalerBase<CheckBox>
        {
            public CheckBoxScaler( CheckBox item )
                : base( item )
            {
                StoreFont( item.Font );
                item.Font = ScaleFont( item.Font );
            }

            public override void Dispose()
            {
                item.Font = LoadFont();
            }
        }

        private class NumericScaler : ScalerBase<NumericUpDown>
        {
            public NumericScaler( NumericUpDown item )
                : base( item )
            {
                StoreFont( item.Font );
                item.Font = ScaleFont( item.Font );
            }

            public override void Dispose()
            {
                item.Font = LoadFont();
            }
        }

        private class TabPageScaler : ScalerBase<TabPage>
        {
            public TabPageScaler( TabPage item ) : base( item ) { }

            public override void Dispose() { }
        }
    }
}
