/*
 * Renders a film sheet of image elements into pixel buffers, one horizontal band of rows at a
 * time; each element sits in an area given as fractions of the film. The constructor clones the
 * elements, shrinks their areas by the gap and picks one overlay font size shared by all of them.
 * GetBlock then draws each element into float BGR buffers and converts the band to the requested
 * pixel format. Each image is fitted into its area, run through its LUT and framed, with overlays,
 * measurements and rulers blended on top. The format passed to GetBlock fixes Scale, the white
 * level every drawing step uses.
 */
using System;
using System.Text;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using System.Drawing;
using Welsario.MultiVox.Configuration;
using Welsario.Math.MV3DMath;
using Image = Welsario.Imaging.Image;
using Rectangle = System.Drawing.Rectangle;
using OverlayController = Welsario.MultiVox.BaseControllers.OverlayController;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.FilmMaker
{
	/// <summary>
	/// print, export from MultiVox
	/// </summary>
    public class FilmMaker
    {
        #region private fields

        /// <summary>
        /// When true, the band and each element area start white, and the frame around each image
        /// is filled white instead of black.
        /// </summary>
        private bool whiteElements =false;
        private Size filmSize;
        private FilmElement[] elements;
        private OverlayController.IOverlayDraw overlayDraw;
        /// <summary>
        /// The constructor always overwrites this with the computed shared size, which is 96 when
        /// no element has an image.
        /// </summary>
        private float overlayFontSize = 16.0f;
        public bool WhiteElements 
		{ 
			get { return whiteElements; } 
			set { whiteElements=value; } 
		}

        private bool showOverlays = true;
        public bool ShowOverlays 
		{ 
			get { return showOverlays; } 
			set { showOverlays = value; } 
		}

        private bool printRulers = true;
        public bool PrintRulers 
		{ 
			get { return printRulers; } 
			set { printRulers=value; } 
		}
		public float OverlayFontSize
		{
			get { return overlayFontSize;}
			set { overlayFontSize = value;}
		}
		/// <summary>
		/// White level of the output: 4095 when the current format stores two bytes per component,
		/// otherwise 255. It follows the format last passed to GetBlock.
		/// </summary>
		public float Scale
		{
			get 
			{
				int bytesPerComponent = currentPixelFormat.BytesPerComponent;
				if(bytesPerComponent == 2)
					return 4095;
				return 255;
			}
		}

		private PixelFormat currentPixelFormat = PixelFormat.Y2;
        #endregion
        #region -----------------------------------------------  constructors  --
        public FilmMaker(Size filmSize, FilmElement[] elements, float gap)
		{			
            this.elements = new FilmElement[elements.Length];
            for (int i = 0; i < elements.Length; i++)
            {
                this.elements[i] = (FilmElement)elements[i].Clone();
            }
            this.filmSize = filmSize;

            // применяем к свойству Area every FilmElement отступ gap
            foreach (FilmElement el in this.elements)
            {
                // Areas are fractions of the film, so the pixel gap is divided by the film size.
                // With a width of 1000 and a gap of 5, X grows by 0.005 and Width shrinks by 0.01,
                // leaving 5 pixels on each side.
                RectangleF area = el.Area;
                area.X += (gap / (float)filmSize.Width);
                area.Y += (gap / (float)filmSize.Height);
                area.Width -= 2 * gap / (float)filmSize.Width;
                area.Height -= 2 * gap / (float)filmSize.Height;

                el.Area = area;
            }
            // The font size step below measures through this drawer, so it must exist first.
            overlayDraw = OverlayController.OverlayManager.CreateDraw();
			overlayDraw.SetFont(LocalSettings.Instance.FilmOverlayFont);

            CalculateOverlayFontSize();
		}

		/// <summary>
		/// Takes the smallest preferred size over the elements that have an image, capped at 96.
		/// This way every element's overlay text fits and all elements share one size.
		/// </summary>
		private void CalculateOverlayFontSize()
		{
			float minFontSize = 96;
			foreach(FilmElement el in elements)
			{
				if(el.Image != null)
				{
					float fontSize = GetOverlayFontSize(overlayDraw, el);
					
					if(fontSize < minFontSize)
						minFontSize = fontSize;
				}

			}
			overlayFontSize = minFontSize;					
		}

		/// <summary>
		/// Maps the fractional area to film pixels; for example, an area width of 0.5 on a
		/// 2000-pixel film gives 1000. It then asks the drawer for a size fitting that rectangle.
		/// The 100x100 bitmap only supplies a Graphics for measuring.
		/// </summary>
		private float GetOverlayFontSize(OverlayController.IOverlayDraw overlayDraw, FilmElement el)
		{
			//compute element rt
			System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
			matrix.Scale((float) filmSize.Width, (float) filmSize.Height);
			matrix.Translate(el.Area.Location.X, el.Area.Location.Y);
			PointF[] trPts = new PointF[] { new PointF(0, 0), new PointF(el.Area.Width, el.Area.Height) };
			matrix.TransformPoints(trPts);
			RectangleF rt = new RectangleF(trPts[0].X, trPts[0].Y, trPts[1].X - trPts[0].X, trPts[1].Y - trPts[0].Y);
			using (Bitmap test = new Bitmap(100, 100))
			using (Graphics g = Graphics.FromImage(test))
			{
				Rectangle r = new Rectangle(0, 0, (int)rt.Width, (int)rt.Height);
				return overlayDraw.GetPrefferedFontSize(g, r, el.Image);
			}
		}

		#endregion------------------------------------------  end constructors  --

		#region -------------------------------------------------  Public methods  --
		/// <summary>
		/// Returns a new buffer of rowsCount film rows starting at startRow, in pixelFormat; the
		/// caller owns and disposes it. fBuffer collects the finished band, and sBuffer receives
		/// each transformed image before its LUT is applied.
		/// </summary>
		public ImageBuffer GetBlock(int startRow, int rowsCount, PixelFormat pixelFormat)
		{
			// Set first, because Scale depends on it and is used for the white level, the LUT
			// output and overlay blending.
			currentPixelFormat = pixelFormat;
			using (ImageBuffer fBuffer = new ImageBuffer(filmSize.Width, rowsCount, PixelFormat.BGRF))
			using (ImageBuffer sBuffer = new ImageBuffer(filmSize.Width, rowsCount, PixelFormat.BGRF))
			{
                if (whiteElements)
					WhiteBuffer(fBuffer);
				Matrix2D blockTransform = new Matrix2D();
				// Shifting by -startRow maps film rows into band rows, so film row startRow lands
				// on row 0.
				blockTransform.Translate(0, -startRow);
				foreach (FilmElement el in elements)
				{
                    if (whiteElements)
						MakeElementWhite(fBuffer, el, blockTransform);
					// An element without an image leaves only the white fill, if there is one.
					if(el.Image != null)
					DrawElement(fBuffer, sBuffer, el, blockTransform);
				}
				ImageBuffer resultBuffer = new ImageBuffer(filmSize.Width, rowsCount, pixelFormat);
				// Opaque: the conversion to BGRA leaves the fourth byte unwritten, and libgdiplus
				// draws a 32-bit RGB bitmap of that memory with it as alpha.
				resultBuffer.Initialize(255);
				// Only the result buffer outlives this call; both float working buffers are
				// disposed.
				ImageConverters.Convert(fBuffer, resultBuffer);
				return resultBuffer;
			}
		}
        
        //закрашивает белым пространство элемента
        private void MakeElementWhite(ImageBuffer fBuffer, FilmElement el, Matrix2D blockTransform)
        {
            // Maps the element area to band pixels, clips it to the band and whitens the covered
            // part; an area wholly outside the band is skipped.
            RectangleF rect = el.Area;
            Matrix2D elTransform = new Matrix2D();
            elTransform.Scale((float)filmSize.Width, (float)filmSize.Height);
            elTransform.Translate(rect.Location.X, rect.Location.Y);

            Matrix2D curMatrix = new Matrix2D();
            curMatrix.Multiply(blockTransform);
            curMatrix.Multiply(elTransform);
            int dy;
            Rectangle rt = GetIntersection(new RectangleF(0, 0, fBuffer.Width, fBuffer.Height), rect, curMatrix, out dy);
            if(rt.Width == 0 || rt.Height == 0)
            {
                return;
            }
            using (ImageBuffer __destBuffer = fBuffer.GetSubImage(rt))
                    WhiteBuffer(__destBuffer);
        }


		/// <summary>
		/// Sets every pixel of a three-float BGRF buffer to Scale (white) in each channel; other formats
		/// throw.
		/// </summary>
		unsafe private void WhiteBuffer(IImageBuffer buffer)
		{
			if(buffer.Format != PixelFormat.BGRF)
				throw new ArgumentException("only BGRF format supported");
			// Pitch is in bytes, so each row start is computed from the byte pointer, then the
			// loop steps three floats per pixel.
			byte *bitmapBytes = (byte*)(IntPtr)buffer.Pointer;
            int bitmapWidth = buffer.Width;
            int bitmapHeight = buffer.Height;
            int pitch = buffer.Pitch;
            float white = Scale;
            for (int y = 0; y < bitmapHeight; ++y)
            {
                float *ptr = (float*)(&bitmapBytes[y * pitch]);
                for (int x = 0; x < bitmapWidth; ++x)
                {
                    *ptr = ptr[1] = ptr[2] = white;
                    ptr += 3;
                }
            }
		}


		/// <summary>
		/// Converts the image data to float BGR and draws it, fitted and with binary overlays, into
		/// the clipped area of sBuffer. It converts sBuffer back to the image's own format so the
		/// image's LUT can map it into fBuffer at Scale. Finally it fills the frame outside the
		/// image and draws overlays on that same region.
		/// </summary>
		private void DrawElement(ImageBuffer fBuffer, ImageBuffer sBuffer, FilmElement el, Matrix2D blockTransform)
		{
			Image im = el.Image;
			RectangleF rect = el.Area;
			Matrix2D areaMatrix = new Matrix2D();
			areaMatrix.Scale((float)filmSize.Width, (float)filmSize.Height);
			areaMatrix.Translate(rect.Location.X, rect.Location.Y);
			
			Matrix2D curMatrix = new Matrix2D();
			curMatrix.Multiply(blockTransform);
			curMatrix.Multiply(areaMatrix);

            int dy;
            // rt is the element's clipped rectangle in the band; dy tells how far the element's
            // top lies above that rectangle.
            Rectangle rt = GetIntersection(new RectangleF(0, 0, sBuffer.Width, sBuffer.Height), rect , curMatrix, out dy);
            if(rt.Width == 0 || rt.Height == 0)
            {
                return;
            }
            
            using (ImageBuffer imgBuffer = new ImageBuffer(im.Width, im.Height, PixelFormat.BGRF))
			using (ImageBuffer __destBuffer = new ImageBuffer(fBuffer.Width, fBuffer.Height, im.Format))
            {
				using(DirectBufferScope __srcBufferScope = DirectImageBufferProxy.GetBufferScope(im.Data))
					ImageConverters.Convert(__srcBufferScope.Buffer, imgBuffer);
				
                using (ImageBuffer __subDestBuffer = sBuffer.GetSubImage(rt))
                    DrawImage(im, imgBuffer, __subDestBuffer, areaMatrix, blockTransform, rect, dy);

				// The whole band is converted, but only its rt part is read next.
				ImageConverters.Convert(sBuffer, __destBuffer);

                using (ImageBuffer _subBuffer = fBuffer.GetSubImage(rt))
                using (ImageBuffer _subDestBuffer = __destBuffer.GetSubImage(rt))
                {
					im.Lut.ConvertF(Scale, _subDestBuffer, _subBuffer);
                    // Pixels in the area that fall outside the fitted image become black, or white
                    // when whiteElements is set.
                    if(!whiteElements)
                    	DrawFrameOutsideImage(im, _subBuffer, areaMatrix, blockTransform, rect, dy, 0);
					else
                        DrawFrameOutsideImage(im, _subBuffer, areaMatrix, blockTransform, rect, dy, Scale);
					if (ShowOverlays)
						DrawOverlays(el, _subBuffer, areaMatrix, blockTransform, rect, dy);
                }
            }
        }

        /// <summary>
        /// Maps the source size through curMatrix, which already holds the element offset, to a
        /// pixel rectangle and intersects it with dest. dy is the element top minus the clipped
        /// top: an element starting at band row -120 is clipped at 0, giving dy -120, while one
        /// starting inside the band gets dy 0. With no overlap the result has zero size, and
        /// callers return early.
        /// </summary>
        private Rectangle GetIntersection(RectangleF dest, RectangleF source, Matrix2D curMatrix, out int dy)
        {
            PointF[] trPts = new PointF[] { new PointF(0, 0), new PointF(source.Width, source.Height) };
            curMatrix.TransformPoints(trPts);
	    RectangleF intersectRect = RectangleF.Intersect(dest, new RectangleF(trPts[0].X, trPts[0].Y, trPts[1].X - trPts[0].X, trPts[1].Y - trPts[0].Y)); 
            dy = (int)(trPts[0].Y-intersectRect.Y);
            // round to integer to avoid negative values in Memcopy
            int x1 = (int)System.Math.Round(intersectRect.X, 5);
            int y1 = (int)System.Math.Round(intersectRect.Y, 5);
            int x2 = (int)System.Math.Round(intersectRect.X + intersectRect.Width, 5);
            int y2 = (int)System.Math.Round(intersectRect.Y + intersectRect.Height, 5);
            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        
        }

		/// <summary>
		/// Builds the transform from image pixels to the clipped sub-buffer: the image pixel scale,
		/// then the image's own transform, then a fit that centers the metric size in the area. The
		/// fit uses the smaller axis ratio so the aspect is kept. For a 400x300 area and a 200x100
		/// metric size the ratios are 2 and 3, so 2 wins, giving a 400x200 image with 50-pixel
		/// margins above and below. The final dy shift selects the part of the element that falls
		/// inside the band.
		/// </summary>
		private Matrix2D GetTransformForImage(Image im, Matrix2D areaTransform, Matrix2D blockTransform, RectangleF area, int dy)
        {
            //apply matrix from areaMatrix and blockTransform
            Matrix2D curMatrix = new Matrix2D();
            curMatrix.Multiply(blockTransform);
            curMatrix.Multiply(areaTransform);
			
            PointF[] trPts = new PointF[] { new PointF(0, 0), new PointF(area.Width, area.Height) };
            curMatrix.TransformPoints(trPts);
            RectangleF areaRect = new RectangleF(trPts[0].X, trPts[0].Y, trPts[1].X-trPts[0].X, trPts[1].Y-trPts[0].Y);

            Matrix2D localMatrix = new Matrix2D();
            SizeF s = im.MetricSize;

            float xScale = areaRect.Width / s.Width;
            float yScale = areaRect.Height / s.Height;
	        float scale = System.Math.Min(xScale,yScale);
            yScale = xScale = scale;

            localMatrix.Translate(-s.Width/2, -s.Height/2, Order.Append);
            localMatrix.Scale(xScale, yScale, Order.Append);
            localMatrix.Translate(areaRect.Width/2, (float)areaRect.Height/2, Order.Append);
            localMatrix.Translate(0, dy, Order.Append);
            
            Matrix2D transform = new Matrix2D();
            transform.Scale(im.Scale.Width, im.Scale.Height, Order.Append);
            transform.Multiply(im.Transform, Order.Append);
            transform.Multiply(localMatrix, Order.Append);
            return transform;

        }

        private void DrawImage(Image im, ImageBuffer imBuffer, ImageBuffer __destBuffer, Matrix2D areaTransform, Matrix2D blockTransform, RectangleF area, int dy)
		{
            // The image and its binary overlays use the same transform, so they line up.
            ImageTransformInterp transformer = new ImageTransformInterp(System.Drawing.Drawing2D.InterpolationMode.Bilinear);
            transformer.TransformImage(imBuffer, __destBuffer, GetTransformForImage(im, areaTransform, blockTransform, area, dy));

            using (ImageBuffer overlayBuffer = new ImageBuffer(__destBuffer.Width, __destBuffer.Height, PixelFormat.BGRA))
            {
                Welsario.MultiVox.BaseControllers.BinaryOverlay.BinaryOverlayElement.DrawBinaryOverlaysOnFilm(im, overlayBuffer, GetTransformForImage(im, areaTransform, blockTransform, area, dy));
                CombineImageBuffers(overlayBuffer, __destBuffer);
            }
		}
		
		/// <summary>
		/// Inverts the image transform to map each destination pixel back to image pixel
		/// coordinates; elements 0, 2 and 4 give u, and 1, 3 and 5 give v. Pixels landing outside
		/// 0..width-1 or 0..height-1 are set to value in all three channels.
		/// </summary>
		unsafe private void DrawFrameOutsideImage(Image im, ImageBuffer __destBuffer, Matrix2D areaTransform, Matrix2D blockTransform, RectangleF area, int dy, float value)
		{
			Matrix2D localMatrix = GetTransformForImage(im, areaTransform, blockTransform, area, dy);
			localMatrix.Invert();
			float xLimit = im.Width-1;
			float yLimit = im.Height-1;
			float l11 = localMatrix.Elements[0];
			float l12 = localMatrix.Elements[2];
			float l13 = localMatrix.Elements[4];
			float l21 = localMatrix.Elements[1];
			float l22 = localMatrix.Elements[3];
			float l23 = localMatrix.Elements[5];
			byte* bitmapBytes = (byte*)(IntPtr)__destBuffer.Pointer;
			
			for (int y = 0; y < __destBuffer.Height; ++y)
			{
				float* ptr = (float*)(bitmapBytes + __destBuffer.Pitch * y);
				for (int x = 0; x < __destBuffer.Width; ++x)
				{
					//maps to border area => make it WHITE
					float uf = x * l11 + (float)(y) * l12 + l13;
					float vf = x * l21 + (float)(y) * l22 + l23;
					if (uf < 0 || uf > xLimit || vf < 0 || vf > yLimit)
                            *ptr = ptr[1] = ptr[2] = value;
					ptr += 3;


				}
			}
			
		}

	    /// <summary>
	    /// Draws side marks, scout items, measurements, rulers, overlay text, orientation letters
	    /// and measurement results into a transparent ARGB bitmap, then blends that bitmap into
	    /// __destBuffer. Its transform matches GetTransformForImage but leaves out the image pixel
	    /// scale step.
	    /// </summary>
	    private void DrawOverlays(FilmElement el, ImageBuffer __destBuffer, Matrix2D areaTransform, Matrix2D blockTransform, RectangleF area, int dy)
		{
            Matrix2D curMatrix = new Matrix2D();
            curMatrix.Multiply(blockTransform);
            curMatrix.Multiply(areaTransform);
			
            PointF[] trPts = new PointF[] { new PointF(0, 0), new PointF(area.Width, area.Height) };
            curMatrix.TransformPoints(trPts);
            RectangleF areaRect = new RectangleF(trPts[0].X, trPts[0].Y, trPts[1].X-trPts[0].X, trPts[1].Y-trPts[0].Y);

			Matrix2D localMatrix = new Matrix2D();
			SizeF s = el.Image.MetricSize;

			float xScale = areaRect.Width / s.Width;
			float yScale = areaRect.Height / s.Height;
	        float scale = System.Math.Min(xScale,yScale);
			yScale = xScale = scale;

			localMatrix.Translate(-s.Width/2, -s.Height/2, Order.Append);
			localMatrix.Scale(xScale, yScale, Order.Append);
			localMatrix.Translate(areaRect.Width/2, areaRect.Height/2, Order.Append);
            localMatrix.Translate(0, dy, Order.Append);
            Matrix2D transform = new Matrix2D();
			transform.Multiply(el.Image.Transform, Order.Append);
            transform.Multiply(localMatrix, Order.Append);

			// The font uses the shared computed size and is also set on overlayDraw, where it
			// stays for later calls.
			using (Font textFont = new Font(LocalSettings.Instance.FilmOverlayFont.FontFamily, this.overlayFontSize))
			{
				overlayDraw.SetFont(textFont);
				using (Bitmap overlayImage = new Bitmap(__destBuffer.Width, __destBuffer.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
				using (Graphics g = Graphics.FromImage(overlayImage))
				{
					Welsario.MultiVox.BaseControllers.SideMark.SideMarkController.DrawSideMark(g, transform, el.Image);
                    Welsario.MultiVox.BaseControllers.ScoutContainers.ScoutContainersController.DrawScoutItems(g,transform, el.Image, elements, DICOMPrinterSettings.Instance.FilmShapeWidth);
					foreach (Welsario.Imaging.Overlay.Shape s1 in el.Image.Measurements)
					{
                        // Each shape's pen is set to the film shape width for drawing, then
                        // restored afterwards so the image's shapes keep their previous width.
                        float penWidth = s1.Pen.Width; 
						float scaleFactor = 1.0f;
                        if (s1 is RectangleArea)
						{
                            // For rectangle areas the width is divided by the length of the
                            // transform's x axis, sqrt(e0² + e1²); for example, a scale of 2 with
                            // a width of 2 gives a pen of 1.
                            scaleFactor = (float)System.Math.Sqrt((transform.Elements[0] * transform.Elements[0] + transform.Elements[1] * transform.Elements[1]));
						}
						if (s1 is ResultTextBoxShape)
						{
                            ((ResultTextBoxShape)s1).TargetShape.Pen.Width = DICOMPrinterSettings.Instance.FilmShapeWidth / scaleFactor;
						}
						else 
						{
                            s1.Pen.Width = DICOMPrinterSettings.Instance.FilmShapeWidth / scaleFactor;
						}
					    if(s1 is TextBox)
							((TextBox)s1).Draw(g, transform, textFont);
                        else
                            s1.Draw(g, transform, new RectangleF(PointF.Empty, el.Image.MetricSize));
                        if (s1 is ResultTextBoxShape)
                        {
                            ((ResultTextBoxShape)s1).TargetShape.Pen.Width = penWidth;
                        }
                        else
                        {
                            s1.Pen.Width = penWidth;
                        }
                    }					
					// The rectangles start at dy so that items placed relative to the area stay
					// aligned when the band cuts off the top of the area.
					if (PrintRulers)
                        Welsario.MultiVox.BaseControllers.RulerController.DrawRulers(g, new Rectangle(0, dy, (int)areaRect.Width, (int)areaRect.Height), transform, this.overlayFontSize/1.2f, false);
                    
                    if (el.ShowOverlay && el.Image != null)
						overlayDraw.DrawOverlays(g, new Rectangle(0, dy, (int)areaRect.Width, (int)areaRect.Height), el.Image);

                    Welsario.MultiVox.BaseControllers.PatientOrientation.PatientOrientationItem.DrawLetters(el.Image, g, new Rectangle(0, dy, (int)areaRect.Width, (int)areaRect.Height), textFont, areaTransform);
                    
                    Welsario.MultiVox.Measurements.ShapeResultDrawing shapeMeasurements = new Welsario.MultiVox.Measurements.ShapeResultDrawing(el.Image.Measurements, transform);
                    shapeMeasurements.FitBounds(new RectangleF(0, dy, areaRect.Width, areaRect.Height), g);
                    shapeMeasurements.CustomFontFamily = textFont.FontFamily.Name;
                    shapeMeasurements.CustomFontStyle = textFont.Style;
                    shapeMeasurements.CustomFontSize = textFont.Size;
                    shapeMeasurements.Draw(g);

					// The bitmap's locked memory is wrapped as a BGRA buffer for blending, and it
					// is unlocked only after that buffer is disposed.
					System.Drawing.Imaging.BitmapData bits = overlayImage.LockBits(new Rectangle(0, 0, overlayImage.Width, overlayImage.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
					using (ImageBuffer overlayBuffer = new ImageBuffer(
						bits.Width,
						bits.Height,
						bits.Stride,
						PixelFormat.BGRA,
						bits.Scan0))
						CombineImageBuffers(overlayBuffer, __destBuffer);
					overlayImage.UnlockBits(bits);

				}
        }
		}			

		/// <summary>
		/// Blends a BGRA byte overlay onto a three-float buffer, skipping pixels that are all zero.
		/// Overlay bytes are scaled by Scale/255 and mixed by alpha, then all three channels take
		/// their maximum, which keeps the film gray. With Scale 4095 and opaque red (B 0, G 0, R
		/// 255), the channels become 0, 0 and 4095, so the pixel ends at 4095 in each.
		/// </summary>
		private unsafe void CombineImageBuffers(ImageBuffer overlays, ImageBuffer dest)
		{
			byte* overlayBits = (byte*)(void*)(IntPtr)overlays.Pointer;
			byte* destBits = (byte*)(void*)(IntPtr)dest.Pointer;
			int overlayPitch = overlays.Pitch;
			int imgPitch = dest.Pitch;
			float scale = this.Scale / 255.0f;
			for (int y = 0; y < overlays.Height; ++y)
			{
				byte* o = &overlayBits[y * overlayPitch];
				float* d = (float*)(&destBits[y * imgPitch]);
				// Loops over the overlay's size, so dest must be at least as large.
				for (int x = 0; x < overlays.Width; ++x)
				{
					if (!(*o == 0 && o[1] == 0 && o[2] == 0 && o[3] == 0))
					{
						//  4095  / 255    for 12 bit, 255 / 255 for 8-bit
						float alpha = o[3] / 255.0f;
						(*d) = (1 - alpha) * (*d) + alpha * scale * (*o);
						d[1] = (1 - alpha) * d[1] + alpha * scale * o[1];
						d[2] = (1 - alpha) * d[2] + alpha * scale * o[2];
						float max = (*d) > d[1] ? (*d) : d[1];
						max = max > d[2] ? max : d[2];
						(*d) = d[1] = d[2] = max;
					}
					o += 4;
					d += 3;
				}
			}
		}

		#endregion----------------------------------------  end Public methods  --
	}
}
