using System;
using Welsario.Imaging.Base;
using Welsario.Windows.Controls;
using Welsario.Framework;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Delegate for position changed event (slice index for example)
    /// </summary>
    public delegate void PositionChangedEventHandler ( object sender, PositionChangedEventArgs e );

    /// <summary>
    /// Interface of slices window container
    /// </summary>
    public interface ISlicesWnd: IUpdateOverlaysContainer, IImageSeriesContainer, IActiveBorderContainer
    {
        /// <summary>
        /// Retrieves slice indices range [Inclusive..Exclusive]
        /// </summary>
        Framework.Range SliceIndexRange { get; }
        
        /// <summary>
        /// Retrieves/sets current slice index
        /// </summary>
        int SliceIndex { get;set; }
        
        /// <summary>
        /// Fires when SliceIndexRange was changed
        /// </summary>
        event EventHandler SliceIndexRangeChanged;
        
        /// <summary>
        /// Fires when SliceIndex was changed
        /// </summary>
        event PositionChangedEventHandler SliceIndexChanged;
    }

    /// <summary>
    /// Argument for position changed event
    /// </summary>
    public class PositionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Object position
        /// </summary>
        public int Position;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="Position">Position variable</param>
        public PositionChangedEventArgs(int Position)
        {
            // The position is a public field and can be changed by handlers after construction.
            this.Position = Position;
        }
    }
}
