/*
 * Wraps an IImageBuffer and offers whole-image statistics and pixel arithmetic on it. Each
 * operation is routed to a private helper chosen by the format's bytes per component and, for
 * two-byte data, by signedness or component count. Operations that write into this image first
 * check that their operands match its size and format, then pass raw pointers and buffer info to
 * the helper, and most finish by raising DataChanged. A buffer passed to a constructor or to
 * Initialize is shared, not copied.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Welsario.Imaging
{
    public partial class ImageBase
    {
        /// <summary>
        /// Backing buffer read by every property below. It stays null after the protected empty
        /// constructor until Initialize is called.
        /// </summary>
        protected IImageBuffer m_Data;

        /// <summary>
        /// Passes the info's pitch through to the new buffer, unlike the width, height and format
        /// constructor, which gives none.
        /// </summary>
        public ImageBase(ImageBaseInfo info)
        {
            m_Data = new ImageBuffer(info.Width,
                                     info.Height,
                                     info.Pitch,
                                     info.Format);
        }

        
        /// <summary>
        /// Empty constructor.
        /// </summary> 
        /// 
        /// <remarks>
        /// <para>The option is intended for internal usage only.</para>
        /// </remarks>
        //
        protected ImageBase()
        {
        }

        /// <summary>
        /// Stores the given buffer by reference, so this instance and any other holder of the
        /// buffer see the same pixels.
        /// </summary>
        public ImageBase(IImageBuffer data)
        {
            m_Data = data;
        }

        public ImageBase(int width, int height, PixelFormat format)
        {
            // No pitch is passed here; the ImageBuffer constructor decides it.
            m_Data = new ImageBuffer(width, height, format);
        }

        /// <summary>
        /// Initializes the ImageBase instance.
        /// </summary> 
        /// 
        /// <remarks>
        /// <para>The method is intended for internal usage only.</para>
        /// </remarks>
        //
        protected void Initialize(IImageBuffer data)
        {
            // Replaces the buffer without raising DataChanged.
            m_Data = data;
        }

        public IImageBuffer Data
        {
            get { return m_Data; }
        }

        public int Width
        {
            get { return Data.Width; }
        }

        public int Height
        {
            get { return Data.Height; }
        }

        public Size Size
        {
            get { return new Size(Width, Height); }
        }
        
        public int PixelCount
        {
            // Built from Width and Height only, so it ignores any row padding that Pitch adds.
            get { return Width * Height; }
        }

        public int Pitch
        {
            get { return Data.Pitch; }
        }

        public PixelFormat Format
        {
            get { return Data.Format; }
        }

        public ImageBaseInfo Info
        {
            // Returns a new object on each call. ImageBaseInfo equality compares format, size and
            // pitch, so two calls on an unchanged image are still equal under ==.
            get { return new ImageBaseInfo(Width, Height, Pitch, Format); }
        }

        public int Min
        {
            get
            {
                // Data.Pointer is read inside the using block, which disposes the scope whether
                // the helper returns or the default case throws.
                using (Data.GetPointerScope())
                {
                    switch (Format.BytesPerComponent)
                    {
                        case 1:
                            return _ippiMin(Data.Pointer,
                                            Data.Info);
                        // Two-byte data uses the signed helper when Format.Signed is set and the
                        // unsigned one otherwise. Any other component size throws.
                        case 2:
                            if (Format.Signed)
                            {
                                return _16sc_ippiMin(Data.Pointer,
                                                     Data.Info);
                            }
                            return _16uc_ippiMin(Data.Pointer,
                                                 Data.Info);
                        default:
                            throw new InvalidOperationException("Unknown pixel format");
                    }
                }
            }
        }

        public int Max
        {
            get
            {
                // Same dispatch as Min, using the maximum helpers.
                using (Data.GetPointerScope())
                {
                    switch (Format.BytesPerComponent)
                    {
                        case 1:
                            return _ippiMax(Data.Pointer,
                                            Data.Info);
                        case 2:
                            if (Format.Signed)
                            {
                                return _16sc_ippiMax(Data.Pointer,
                                                     Data.Info);
                            }
                            return _16uc_ippiMax(Data.Pointer,
                                                 Data.Info);
                        default:
                            throw new InvalidOperationException("Unknown pixel format");
                    }
                }
            }
        }

        public void Mask(ImageBase mask)
        {
            // The mask must be a Y image of exactly this image's size. This image itself may be
            // any format the switch below accepts.
            if ((mask.Format != PixelFormat.Y) || (Size != mask.Size))
            {
                throw new ArgumentException("mask->Format != Y || Size != mask->Size", "mask");
            }

            switch (Format.BytesPerComponent)
            {
                case 1:
                    // Single-component and multi-component images go to separate helpers.
                    if (Format.Components == 1)
                        _ippiMask(Data.Pointer,
                                  Data.Info,
                                  mask.Data.Pointer,
                                  mask.Data.Info);
                    else
                        _8u_ippiMask(Data.Pointer,
                                     Data.Info,
                                     mask.Data.Pointer,
                                     mask.Data.Info);
                    break;
                    
                // For two bytes per component the 16s helpers are used whether or not the format
                // is signed.
                case 2:
                    if (Format.Components == 1)
                        _16s_ippiMask(Data.Pointer,
                                      Data.Info,
                                      mask.Data.Pointer,
                                      mask.Data.Info);
                    else
                        _16s_ippiMask2(Data.Pointer,
                                       Data.Info,
                                       mask.Data.Pointer,
                                       mask.Data.Info);
                    break;

                default:
                    throw new InvalidOperationException("Unknown pixel format");
            }

            // Raised only after the helper returns, so a throw above leaves subscribers
            // unnotified.
            OnDataChanged(EventArgs.Empty);
        }

        public bool IsColor
        {
            // Marshals the boolean return value as a single byte.
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                // A single-component format is never colour, so no pixel data is inspected.
                // Otherwise the helper for the component size decides from the buffer.
                if (Format.Components == 1)
                {
                    return false;
                }

                switch (Format.BytesPerComponent)
                {
                    case 1:
                        return _8u_ippiIsColorImage(Data);
                        
                    case 2:
                        return _16s_ippiIsColorImage(Data);
                    default:
                        throw new InvalidOperationException("Unknown pixel format");
                }
            }
        }

        public Hystogram GetHystogram()
        {
            // Each call builds a new Hystogram over Data; nothing is cached here.
            Hystogram hist = new Hystogram(Data);
            return hist;
        }

        /// <summary>
        /// op is the colour source and this image the grayscale target. Both must be the same size,
        /// and comp reaches the helper as its integer value.
        /// </summary>
        public void ToGrayscale(ImageBase op, ColorComponent comp)
        {
            if (Size != op.Size)
            {
                throw new ArgumentException("Size != op->Size", "op");
            }

            // && binds tighter than ||, so this accepts BGRA or BGR into Y, and the next branch
            // accepts BGR2 into Y2. Every other pairing throws, and no DataChanged is raised in
            // any case.
            if ((op.Format == PixelFormat.BGRA) && (Format == PixelFormat.Y) ||
                (op.Format == PixelFormat.BGR)  && (Format == PixelFormat.Y))
            {
                _ippiToGrayscale(op.Data, Data, (int)comp);
            }
            else if ((op.Format == PixelFormat.BGR2) && (Format == PixelFormat.Y2))
            {
                _16_ippiToGrayscale(op.Data, Data, (int)comp);
            }
            else
            {
                throw new ArgumentException("Can convert BGR to Y or BGR2 to Y2");
            }
        }

        /// <summary>
        /// op1 is the source and this image the destination, and both must share size and format.
        /// op2 reaches the helper unchanged for every component size.
        /// </summary>
        public void Add(ImageBase op1, int op2)
        {
            if ((Size != op1.Size) ||
                (Format != op1.Format))
            {
                throw new ArgumentException("Size != op1->Size || Format != op1->Format", "op1");
            }

            switch (Format.BytesPerComponent)
            {
                case 1:
                    _ippiAdd(op1.Data.Pointer,
                             op1.Data.Info,
                             op2,
                             Data.Pointer,
                             Data.Info);
                    break;

                case 2:
                    if (Format.Signed)
                    {
                        _16s_ippiAdd(op1.Data.Pointer,
                                     op1.Data.Info,
                                     op2,
                                     Data.Pointer,
                                     Data.Info);
                    }
                    else
                    {
                        _16u_ippiAdd(op1.Data.Pointer,
                                     op1.Data.Info,
                                     op2,
                                     Data.Pointer,
                                     Data.Info);
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unknown pixel format");
            }

            OnDataChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Each operand is checked separately so the exception names the one that fails. offset is
        /// handed to the helper with op1 and op2, and the result is written into this image.
        /// </summary>
        public void Subtract(ImageBase op1, ImageBase op2, int offset)
        {
            if ((Size != op1.Size) ||
                (Format != op1.Format))
            {
                throw new ArgumentException("Size != op1->Size || Format != op1->Format", "op1");
            }
            if ((Size != op2.Size) ||
                (Format != op2.Format))
            {
                throw new ArgumentException("Size != op2->Size || Format != op2->Format", "op2");
            }

            switch (Format.BytesPerComponent)
            {
                case 1:
                    _ippiSubtract(op1.Data.Pointer,
                                  op1.Data.Info,
                                  op2.Data.Pointer,
                                  op2.Data.Info,
                                  offset,
                                  Data.Pointer,
                                  Data.Info);
                    break;

                case 2:
                    if (Format.Signed)
                    {
                        _16s_ippiSubtract(op1.Data.Pointer,
                                          op1.Data.Info,
                                          op2.Data.Pointer,
                                          op2.Data.Info,
                                          offset,
                                          Data.Pointer,
                                          Data.Info);
                    }
                    else
                    {
                        _16u_ippiSubtract(op1.Data.Pointer,
                                          op1.Data.Info,
                                          op2.Data.Pointer,
                                          op2.Data.Info,
                                          offset,
                                          Data.Pointer,
                                          Data.Info);
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unknown pixel format");
            }

            OnDataChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Follows the pattern of Subtract without an offset: two sources of the same size and
        /// format, with this image as destination.
        /// </summary>
        public void Min2(ImageBase op1, ImageBase op2)
        {
            if ((Size != op1.Size) ||
                (Format != op1.Format))
            {
                throw new ArgumentException("Size != op1->Size || Format != op1->Format", "op1");
            }
            if ((Size != op2.Size) ||
                (Format != op2.Format))
            {
                throw new ArgumentException("Size != op2->Size || Format != op2->Format", "op2");
            }

            switch (Format.BytesPerComponent)
            {
                case 1:
                    _ippiMin2(op1.Data.Pointer,
                              op1.Data.Info,
                              op2.Data.Pointer,
                              op2.Data.Info,
                              Data.Pointer,
                              Data.Info);
                    break;

                case 2:
                    if (Format.Signed)
                    {
                        _16s_ippiMin2(op1.Data.Pointer,
                                      op1.Data.Info,
                                      op2.Data.Pointer,
                                      op2.Data.Info,
                                      Data.Pointer,
                                      Data.Info);
                    }
                    else
                    {
                        _16u_ippiMin2(op1.Data.Pointer,
                                      op1.Data.Info,
                                      op2.Data.Pointer,
                                      op2.Data.Info,
                                      Data.Pointer,
                                      Data.Info);
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unknown pixel format");
            }

            OnDataChanged(EventArgs.Empty);
        }

        public void ShiftLeft(ImageBase op1, short op2)
        {
            if ((Size != op1.Size) ||
                (Format != op1.Format))
            {
                throw new ArgumentException("Size != op1->Size || Format != op1->Format", "op1");
            }
            // Shift counts outside 0 to 8 are rejected before any helper runs, for every component
            // size. 0 and 8 are both allowed.
            if ((op2 < 0) || (op2 > 8))
            {
                throw new ArgumentException("op2 < 0 || op2 > 8", "op2");
            }

            switch (Format.BytesPerComponent)
            {
                case 1:
                    _ippiShiftLeft(op1.Data.Pointer,
                                   op1.Data.Info,
                                   op2,
                                   Data.Pointer,
                                   Data.Info);
                    break;

                case 2:
                    if (Format.Signed)
                    {
                        _16s_ippiShiftLeft(op1.Data.Pointer,
                                           op1.Data.Info,
                                           op2,
                                           Data.Pointer,
                                           Data.Info);
                    }
                    else
                    {
                        _16u_ippiShiftLeft(op1.Data.Pointer,
                                           op1.Data.Info,
                                           op2,
                                           Data.Pointer,
                                           Data.Info);
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unknown pixel format");
            }

            OnDataChanged(EventArgs.Empty);
        }

        public void ShiftRight(ImageBase op1, short op2)
        {
            if ((Size != op1.Size) ||
                (Format != op1.Format))
            {
                throw new ArgumentException("Size != op1->Size || Format != op1->Format", "op1");
            }
            // Same range check as ShiftLeft. The helper is chosen by component size and
            // signedness.
            if ((op2 < 0) || (op2 > 8))
            {
                throw new ArgumentException("op2 < 0 || op2 > 8", "op2");
            }

            switch (Format.BytesPerComponent)
            {
                case 1:
                    _ippiShiftRight(op1.Data.Pointer,
                                    op1.Data.Info,
                                    op2,
                                    Data.Pointer,
                                    Data.Info);
                    break;

                case 2:
                    if (Format.Signed)
                    {
                        _16s_ippiShiftRight(op1.Data.Pointer,
                                            op1.Data.Info,
                                            op2,
                                            Data.Pointer,
                                            Data.Info);
                    }
                    else
                    {
                        _16u_ippiShiftRight(op1.Data.Pointer,
                                            op1.Data.Info,
                                            op2,
                                            Data.Pointer,
                                            Data.Info);
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unknown pixel format");
            }

            OnDataChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Unlike the other operations, this image is the source and output the destination. Only
        /// the formats are compared, so the sizes may differ, and no DataChanged is raised on
        /// either image. The offsets go to the helper unchanged.
        /// </summary>
        public void ShiftTo(ImageBase output, int offsetX, int offsetY)
        {
            if (Format != output.Format)
            {
                throw new ArgumentException("Format != output->Format", "output");
            }

            switch (Format.BytesPerComponent)
            {
                case 1:
                    if (Format.Components == 1)
                        _ippiShiftTo(  Data.Pointer,
                                       Data.Info,
                                       output.Data.Pointer,
                                       output.Data.Info,
                                       offsetX, offsetY);
                    else
                        _8u_ippiShiftTo(Data.Pointer,
                                        Data.Info,
                                        output.Data.Pointer,
                                        output.Data.Info,
                                        offsetX, offsetY);
                    break;

                case 2:
                    // As in Mask, two-byte formats use the 16s helpers for one component and for
                    // several, regardless of signedness.
                    if (Format.Components == 1)
                        _16s_ippiShiftTo(Data.Pointer,
                                      Data.Info,
                                      output.Data.Pointer,
                                      output.Data.Info,
                                      offsetX, offsetY);
                    else
                        _16s_ippiShiftTo2(Data.Pointer,
                                       Data.Info,
                                       output.Data.Pointer,
                                       output.Data.Info,
                                       offsetX, offsetY);
                    break;

                default:
                    throw new InvalidOperationException("Unknown pixel format");
            }
        }

        #region Event Members

        /// <summary>
        /// Data changed event.
        /// </summary>
        /// <remarks><para>The eveny is signalled after the image data
        /// is changed.</para></remarks>
        public event EventHandler DataChanged;

        /// <summary>
        /// Raises the <see cref="DataChanged"/> event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnDataChanged(EventArgs e)
        {
            // Fire event
            EventHandler handler = DataChanged;
            // The delegate was copied to a local first, so an unsubscribe between the test and the
            // call cannot make it null.
            if (handler != null)
                handler(this, e);
        }

        #endregion
    }
}
