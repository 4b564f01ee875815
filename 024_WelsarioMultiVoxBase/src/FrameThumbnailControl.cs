/*
 * Shows one image as a thumbnail control. It sizes itself from the image and a relative size, then
 * builds a set of drawing, overlay, drag-drop and focus helpers that do the actual work. The
 * helpers share the control, a bitmap creator and frameDisplayState. The Highlighted, Selected,
 * AllowDrag and ShowFrameIndex properties read and write that state, and a change to Highlighted
 * or Selected is re-raised as an event of this control. Setting the image or the relative size
 * disposes the helper set and rebuilds it, and disposing the control disposes the set.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework;
using System.Collections.Generic;
using Welsario.Imaging;
using System.Drawing;
using Welsario.MultiVox.Base.FrameControlArrange;
using Welsario.Framework.States;
using Welsario.MultiVox.Configuration;
using Image = Welsario.Imaging.Image;
using LocalSettings = Welsario.Imaging.LocalSettings;

namespace Welsario.MultiVox.Base
{


    public class FrameThumbnailControl : Control
    {

        private Image image;

        private int relativeSize;

        /// <summary>
        /// Shared with the overlay, drag-drop and focus helpers that Rearrange creates. The bool
        /// properties below read and write its items, so a helper that changes an item also changes
        /// what these properties return.
        /// </summary>
        protected readonly FrameDisplayState frameDisplayState = new FrameDisplayState();




        /// <summary>
        /// Owns every helper created by the last Rearrange. Rearrange and the Disposed handler both
        /// dispose and clear it.
        /// </summary>
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        public static Bitmap RefreshImage
        {
            get
            {
                return Properties.Resources.refresh;
            }
        }


        /// <summary>
        /// Инициилизация превью фильма с заданным сжатием
        /// </summary>
        /// <param name="image"></param>
        /// <param name="size"></param>
        public FrameThumbnailControl(Image image, int size)
        {
            Init(image, size);
        }

        /// <summary>
        /// Инициилизация превью фильма
        /// </summary>
        /// <param name="image"></param>
        public FrameThumbnailControl(Image image)
        {
            // Takes the thumbnail size from the UISettings singleton rather than from a parameter.
            Init(image, SerializableSettings<UISettings>.Instance.FrameThumbnailSize);
        }

        /// <summary>
        /// Подсвечен ли превью кадра
        /// </summary>
        public bool Highlighted
        {
            get
            {
                return frameDisplayState.Highlighted.Item;
            }

            set
            {
                frameDisplayState.Highlighted.Item = value;
            }
        }

        /// <summary>
        /// Можно ли перетаскивать превью кадра
        /// </summary>
        public bool AllowDrag
        {
            get
            {
                return frameDisplayState.AllowDrag.Item;
            }

            set
            {
                frameDisplayState.AllowDrag.Item = value;
            }
        }

        /// <summary>
        /// Отображать ли индекс кадра
        /// </summary>
        public bool ShowFrameIndex
        {
            get
            {
                return frameDisplayState.ShowFrameIndex.Item;
            }

            set
            {
                frameDisplayState.ShowFrameIndex.Item = value;
            }
        }
        
        /// <summary>
        /// Выбран ли кадр
        /// </summary>
        public bool Selected
        {
            get
            {
                return frameDisplayState.Selected.Item;
            }

            set
            {
                frameDisplayState.Selected.Item = value;
            }
        }

        /// <summary>
        /// Событие, вызывающееся при смене "выделенности" превью кадра
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// Событие, вызывающееся при смене подсветки превью кадра
        /// </summary>
        public event EventHandler HighlightedChanged;

        /// <summary>
        /// Получение изображения превью кадра
        /// </summary>
        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                // The new image may have different proportions, so Size is recomputed first and
                // then the helpers are rebuilt against it. A null image leaves no helpers at all.
                Size = ThumbnailMaker.SmallImageSize(image, relativeSize);
                Rearrange();
            }
        }

        protected int RelativeSize
        {
            get { return relativeSize; }
            set
            {
                relativeSize = value;
                // Same sequence as the Image setter: resize from the current image, then rebuild
                // the helpers for the new size.
                Size = ThumbnailMaker.SmallImageSize(image,value);
                Rearrange();
            }
        }

        /// <summary>
        /// The image and relativeSize are stored before Size and Rearrange run, because both of
        /// those read the fields.
        /// </summary>
        private void Init(Image image, int size)
        {
            relativeSize = size;
            this.image = image;
            Size = ThumbnailMaker.SmallImageSize(image,size);
            // With Selectable off, the control does not take input focus through the standard
            // WinForms mechanism.
            SetStyle(ControlStyles.Selectable, false);

            Disposed += FrameThumbnailControl_Disposed;

            // Double buffering is turned on only for the non-indexed drawing path. The
            // grayscale-palette path leaves it off.
            if (!SerializableSettings<LocalSettings>.Instance.UseGrayscalePalette)
            {
                DoubleBuffered = true;
            }

            Rearrange();

            // Re-raises the state change with this control as sender, so subscribers never see the
            // inner state object.
            frameDisplayState.Highlighted.ItemChanged += (a, b) =>
            {
                if (HighlightedChanged != null) HighlightedChanged(this, EventArgs.Empty);
            };

            frameDisplayState.Selected.ItemChanged += (a, b) =>
            {
                if (SelectedChanged != null) SelectedChanged(this, EventArgs.Empty);
            };
        }


        /// <summary>
        /// Disposes the previous helpers before building new ones. Each call therefore replaces the
        /// set rather than adding to it, and calling it repeatedly does not pile up helpers.
        /// </summary>
        private void Rearrange()
        {
            foreach (IDisposable d in disposables)
            {
                d.Dispose();
            }

            disposables.Clear();

            if (image != null)
            {
                // One bitmap creator is shared by the image drawer and by DragDropView. It is
                // listed first in disposables, so it is disposed before the helpers that use it.
                var bitmap = new BitmapCreator(this,image,relativeSize);
               
                disposables.Add(bitmap);     

                // The palette setting is read again on every rebuild, so a setting changed after
                // construction affects the next Rearrange. The constructor's DoubleBuffered choice
                // is not revisited.
                if (SerializableSettings<LocalSettings>.Instance.UseGrayscalePalette)
                {
                    disposables.Add(new IndexedImageDraw(this, bitmap, image));
                    disposables.Add(new IndexedOverlayDraw(frameDisplayState,this, image));
                }
                else
                {
                    disposables.Add(new ImageDraw(this, image, bitmap));
                    disposables.Add(new OverlayDraw(frameDisplayState, this, image));
                }

                // Drag-drop and focus handling are added on both paths. Only the image and overlay
                // drawers depend on the palette setting.
                disposables.Add(new DragDropView(frameDisplayState, bitmap,this, image));
                disposables.Add(new FocusItem(frameDisplayState, this));
                
            }
        }

        public void InitSeriesContextMenu()
        {
            // Not called by the constructors. A caller that wants the series menu must invoke this
            // after construction, and each call installs a new menu built from the current image.
            ContextMenuStrip = new ImageContextMenuStrip(image);
        }


        /// <summary>
        /// Runs on the Disposed event. It disposes the context menu and every helper, so no helper
        /// outlives the control.
        /// </summary>
        private void FrameThumbnailControl_Disposed(object sender, EventArgs e)
        {
            if (ContextMenuStrip!=null)
            {
                ContextMenuStrip.Dispose();
            }

            ContextMenuStrip = null;

            foreach (IDisposable d in disposables)
            {
                d.Dispose();
            }

            disposables.Clear();
        }
    }
}
