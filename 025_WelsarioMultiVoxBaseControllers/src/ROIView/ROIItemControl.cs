using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework.States;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base;
using System.Drawing;
using System.Runtime.InteropServices;

using FilterBoxForm = Welsario.MultiVox.BaseControllers.FilterBox.FilterBoxForm;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.ROIView
{
	public partial class ROIItemControl : Panel
	{
		#region Windows API
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();
		#endregion

		private System.Windows.Forms.Timer updateTimer;
		private System.Windows.Forms.Timer moveTimer;
		private ImageBuffer filteredBuffer;
		private bool useInversion;
		private Image currentFrame;
        internal ImageWnd imageWnd;
		private readonly ROIItem item;
		private Image frame;
		private FilterSettings filterSettings;
		private LutF lut;
		private readonly ImageWnd targetWindow;
		private Guid __filterUID;

		/// <summary>
		/// Событие вызывается, если ROI должен закрыться
		/// </summary>
		public event EventHandler Closed;

		/// <summary>
		/// Закрывать ли ROI, если кадр в привязанном окне изменился
		/// </summary>
		public bool AutoCloseOnFrameChanged { get; set; }

		public bool UseInversion
		{
			get { return useInversion; }
			set
			{
				useInversion = value;
				UpdateMetricCenter();
			}
		}

		#region Lut synchronizing

		/// <summary>
		/// The equality check keeps a second LutChanged subscription off the same frame. Only the
		/// current frame's LUT drives the loupe.
		/// </summary>
		private Image CurrentFrame
		{
			get { return currentFrame; }
			set 
			{ 
				if(currentFrame == value) return;
				if (currentFrame != null)
					currentFrame.LutChanged -= new EventHandler(currentFrame_LutChanged);
				currentFrame = value;
				if (currentFrame != null)
				{
					currentFrame.LutChanged += new EventHandler(currentFrame_LutChanged);
					this.Lut = currentFrame.Lut;
				}
				else
					this.Lut = null;
			}
		}

		/// <summary>
		/// Moves the ItemChanged subscription to the new LUT. The redraw is left to the debounce
		/// timer.
		/// </summary>
		private LutF Lut
		{
			get { return lut; }
			set
			{
				if (lut != null)
					lut.ItemChanged -= new EventHandler(lut_ItemChanged);
				lut = value;
				if (lut != null)
					lut.ItemChanged += new EventHandler(lut_ItemChanged);
				updateMetricCenterTimer.Start();
			}
		}

		/// <summary>
		/// Restarting the timer debounces redraws. A burst of LUT edits produces one redraw after
		/// the timer interval.
		/// </summary>
		void lut_ItemChanged(object sender, EventArgs e)
		{
			updateMetricCenterTimer.Stop();
			updateMetricCenterTimer.Start();
		}
		#endregion

		public ROIItem Item
		{
			get { return item;}
		}

		readonly Timer updateMetricCenterTimer;
		public readonly CurrentItemState<float> LoupeZoomState = new CurrentItemState<float>(); // Здесь сохраняется zoom для лупы

		/// <summary>
		/// Either closes the loupe or adopts the new frame. The filter is rerun only when a filter
		/// type is set.
		/// </summary>
		private void TargetWindow_FrameChanged(object sender, EventArgs e)
		{
			if (AutoCloseOnFrameChanged)
			{
				if (Closed != null)
					Closed(this, EventArgs.Empty);
			}
			else
			{
				lock (this) __filterUID = Guid.NewGuid();
				frame = targetWindow.Frame;
				CurrentFrame = frame;
				if (CurrentFrame != null)
				{
					UpdateMetricCenter();
					if (filterSettings.RoiFilterType != null)
						updateTimer.Start();
				}
				else
					imageWnd.Frame = null;
			}
		}
		void LoupeZoomState_ValueChanged(object sender, EventArgs e)
		{
			updateMetricCenterTimer.Stop();
			updateMetricCenterTimer.Start();
		}

		void updateMetricCenterTimer_Tick(object sender, EventArgs e)
		{
			updateMetricCenterTimer.Stop();
			UpdateMetricCenter();
		}

		/// <summary>
		/// The pending panel position while dragging. moveTimer applies it.
		/// </summary>
		private Point ? lastLocation = null;

		/// <summary>
		/// lastLocation is set in the same handler that starts moveTimer, so it has a value by the
		/// first tick. The inner window is hidden while the panel moves.
		/// </summary>
		private void moveTimer_Tick(object sender, EventArgs e)
		{
            imageWnd.Visible = false;
			Location = lastLocation.Value;
			moveTimer.Stop();
            imageWnd.Visible = true;
		}

		void currentFrame_LutChanged(object sender, EventArgs e)
		{
			this.Lut = currentFrame.Lut;
		}

		/// <summary>
		/// Таймер сработал, значит надо наложить фильтр, без сомнения
		/// </summary>
		private void updateTimer_Tick(object sender, EventArgs e)
		{
			// A filter level of 0 counts as no filtering, and the unfiltered frame is shown.
			updateTimer.Stop();
			if (filterSettings.RoiFilterType != null && filterSettings.RoiFilterLevel != 0)
			{
				StartFiltering();
			}
			else
			{
				lock (this) __filterUID = Guid.NewGuid();
				frame = currentFrame;
				UpdateMetricCenter();
			}
		}

		/// <summary>
		/// Запустить процесс фильтрации изображения
		/// </summary>
		private void StartFiltering()
		{
			// Each run gets a new id. The result of an earlier, slower run is dropped because its
			// id is no longer the latest.
			__filterUID = Guid.NewGuid();
			Image source = currentFrame;
			System.Threading.ThreadPool.QueueUserWorkItem(_StartFiltering, new object[] { __filterUID, source, GetFilterSession() });
		}

		private FilterBox.IFilterSession GetFilterSession()
		{
			switch (filterSettings.RoiFilterType)
			{
				case ROIFilterType.Sharpen:
					bool isUnsharp = false;
					// alpha is 0.2 per level, so level 5 gives 1.0. Levels 9 and up switch to
					// SharpenSession with strength level - 8, so level 9 gives 1 and level 10
					// gives 2.
					float alpha = 2.0f * filterSettings.RoiFilterLevel / 10.0f;
					if (filterSettings.RoiFilterLevel >= 9)
					{
						isUnsharp = true;
					}
					if (!isUnsharp)
						return new Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters.UNSharpFilter.UNSharpFilterSession(currentFrame.Series, Kernel.K5_5, alpha); 
                    else
						return new Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters.SharpenFilter.SharpenSession(currentFrame.Series, Kernel.K5_5, filterSettings.RoiFilterLevel - 8);
				case ROIFilterType.Smooth:
					return new Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters.GaussFilter.GaussSession(currentFrame.Series, Kernel.K5_5, filterSettings.RoiFilterLevel);
				case ROIFilterType.Magic:
					return new MVoxSharpnessFilter().QuerySession(currentFrame.Series);
			}
			// Reached when RoiFilterType is null or unmatched. updateTimer_Tick only filters with
			// a non-null type.
			throw new Exception("No filter");
		}

		/// <summary>
		/// Поток фильтрации изображения
		/// </summary>
		private void _StartFiltering(object state)
		{
			//Получаем параметры сессии фильтрации в зависимости от типа фильтра
			object[] args = (object[])state;
			Image source = (Image)args[1];
			IFilterSession session = (IFilterSession)args[2];

			//Запускаем сессию фильтрации
			ImageBuffer buffer = new ImageBuffer(source.Width, source.Height, source.Format);
			// Runs on a thread-pool thread outside the lock. Only the swap of the result is
			// locked.
			session.FilterImage(source, buffer);

			//Синхронизируем доступ на установку отфильтрованного изображения
			lock (this)
			{
				// args[0] is the id passed in by StartFiltering.
				if (__filterUID == (Guid) args[0])
				{
					filteredBuffer = buffer;
					frame = new Image(buffer);
					Image.CopyImageParameters(source, frame);
					// The redraw is posted to the main context because it touches controls.
					MultiVoxInstance.MainContext.Post(delegate(object o)
					{
						UpdateMetricCenter();
					}, null);
				}
			}
		}

		private void filterSettings_SettingsChanged(object sender, EventArgs e)
		{
			updateTimer.Start();
		}

		private void button_Click(object sender, EventArgs e)
		{
			item.PerformClose();
			item.TargetWindow.Focus();
		}

		/// <summary>
		/// Обработка колёсика мыши
		/// </summary>
		private void imageWnd_MouseWheel(object sender, MouseEventArgs e)
		{
			// Zoom is kept in hundredths. One wheel notch (Delta 120) changes it by 10, that is
			// 0.1.
			int zoom = (int)(LoupeZoomState.Value * 100); // Обработка колёсика мыши
			zoom += e.Delta * 10 / 120;
			// The allowed range is 0.1 to 20.0. A step past either end is ignored, not clamped.
			if (zoom >= 10 && zoom <= 2000)
			{
				LoupeZoomState.Value = zoom / 100.0f;
				UpdateMetricCenter();
			}
		}

		void TargetWindow_TransformChanged(object sender, EventArgs e)
		{
			updateMetricCenterTimer.Stop();
			updateMetricCenterTimer.Start();
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			UpdateMetricCenter();
			base.OnLocationChanged(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			UpdateMetricCenter();
		}

		/// <summary>
		/// Слежение за мышью
		/// </summary>
		private void imageWnd_MouseUp(object sender, MouseEventArgs e)
		{
			_mooving = false;
		}

		/// <summary>
		/// Слежение за мышью
		/// </summary>
        private void imageWnd_MouseDown(object sender, MouseEventArgs e)
		{
			// Presses within MOUSETHRESHOLD of the right or bottom edge do not start a move, which
			// leaves the corner free for resizing.
			if(e.X < this.Width - MOUSETHRESHOLD && e.Y < this.Height - MOUSETHRESHOLD)
			{
				_mooving = true;
				lastPoint = e.Location;
			}
            imageWnd.Focus();
		}

		/// <summary>
		/// Слежение за мышью
		/// </summary>
        private void imageWnd_MouseMove(object sender, MouseEventArgs e)
		{
			ProcessMouseEvent(e);
		}

		/// <summary>
		/// Width in pixels of the right and bottom strips kept out of moving.
		/// </summary>
		private const int MOUSETHRESHOLD = 10; // Разрешающая способность курсора
		private const int THUMB_OFFSET = 3;
		/// <summary>
		/// Вычисляем центр изображения ROI (в метриках изображения)
		/// </summary>
		private void UpdateMetricCenter()
		{
			// Location is added to these half-sizes, so the centre is taken in the coordinates of
			// the panel's parent. With no transform on the target window, nothing is redrawn.
			int clientCenterX = Width / 2;
			int clientCenterY = Height / 2;
			Matrix2D transformClientMetric = item.TargetWindow.TransformClientMetric;
			if (transformClientMetric == null) return;
			PointF pf = new PointF(Location.X + clientCenterX, Location.Y + clientCenterY);
			PointF newMetricCenter = transformClientMetric.TransformPoint(pf);
			PointF[] pts = new PointF[] { new PointF(pf.X, pf.Y), new PointF(pf.X + 1, pf.Y + 1) };
			transformClientMetric.TransformPoints(pts);
			UpdateImage(newMetricCenter);
		}

		/// <summary>
		/// Shows the frame zoomed so that the metric point lands in the middle of the panel.
		/// </summary>
		private void UpdateImage(PointF metricCenter)
		{
			if (frame == null)
			{
				imageWnd.Frame = null;
			}
			else
			{
				// Uses the same lock as the filter thread, so frame is not replaced during the
				// clone.
				lock (this)
				{
					Image curr = (Image)frame.Clone();
					// если мы в режиме негатива с целью выделения участков с помощью лупы
					if (useInversion)
						curr.Lut.Inversion = !frame.Lut.Inversion;

					// Матрица трансформации для фрейма в лупе
					Matrix2D transform = curr.Transform;
					// Scale is twice the zoom, appended after the frame's own transform. A zoom of
					// 1.5 gives 3x.
					transform.Scale(this.LoupeZoomState.Value * 2, this.LoupeZoomState.Value * 2, Order.Append);

					curr.Transform = transform;

					// Пересчитываем параметры прямоугольника выделенной области
					using (Matrix2D toClient = ImageWindow.CreateMetricToClientTransform(curr, this.Size))
					{		
						// Получаемя координаты центра в новой системе координат
						// Нашли точку центра в системе координат лупы (transform=zoom*2 + то что в фильтре):
						// zoomPoint (координаты центра фрейма в системе координат лупы)
						PointF zoomPoint = toClient.TransformPoint(metricCenter);
						// Вычислим смещение для выделенной области, чтобы центрировать изображение в ROI
						// Перемещение точки центра изображения в метрике до центра ROI
						// offSet значение смещения точки центра лупы относительно центра в ROI
						// offSet.X - в пикселях
						PointF offSet = new PointF(Width / 2.0f - zoomPoint.X, Height / 2.0f - zoomPoint.Y);
						
						// Найдем смещение метрических координат этой точки
						using (Matrix2D toMetric = toClient.Clone())
						{
							toMetric.Invert();
                            // The pixel offset is turned into a metric vector and prepended, so it
                            // applies before the scale.
                            PointF metricOffSet = toMetric.TransformVector(offSet);

							// Установим корректные трансформации для лупы
							transform.Translate(metricOffSet.X, metricOffSet.Y, Order.Prepend);
						}
					}
					curr.Transform = transform;
					imageWnd.Series = new ImageSeries(curr);

					// Говорим фильтру, что установили новые метрики
					Update();
				}
			}
		}

		#region Stuff - не создается классом
		private bool cursorMOVE = false;
		/// <summary>
		/// Each cursor flag resets to Default only when the other flag is off. The inner window's
		/// cursor is kept in step.
		/// </summary>
		private bool CursorMOVE
		{
			get { return cursorMOVE; }
			set
			{
				if (cursorMOVE == value) return;
				cursorMOVE = value;
				if (cursorMOVE)
					this.Cursor = Cursors.SizeAll;
				else if (!cursorNWSE)//если нет модификатора в курсоре
					this.Cursor = Cursors.Default;
				imageWnd.Cursor= this.Cursor;
			}
		}

		private bool cursorNWSE = false;
		private bool CursorNWSE
		{
			get { return cursorNWSE; }
			set
			{
				if (cursorNWSE == value) return;
				cursorNWSE = value;
				if (cursorNWSE)
					this.Cursor = Cursors.SizeNWSE;
				else if (!cursorMOVE)//если нет модификатора в курсоре
					this.Cursor = Cursors.Default;
				imageWnd.Cursor= this.Cursor;

			}
		}

		/// <summary>
		/// Обработка перемещения курсора мыши
		/// </summary>
		/// <param name="e"></param>
		private void ProcessMouseEvent(MouseEventArgs e)
		{
			// While dragging, only the target location is recorded, and the resize handling below
			// is skipped.
			if (_mooving && e.Button == MouseButtons.Left)
			{
				moveTimer.Start();

				// Проверим корректность перемещений
				int x = e.Location.X - lastPoint.X;
				int y = e.Location.Y - lastPoint.Y;

				lastLocation = new Point(Location.X + x, Location.Y + y);
				return;
			}else
			{//узнаем в какой части контрола курсор, для визуального отображения
				if(e.X < this.Width - MOUSETHRESHOLD && e.Y <  this.Height - MOUSETHRESHOLD)
					CursorMOVE = true;
				else
					CursorMOVE = false;
			}

			// The bottom-right square, MOUSETHRESHOLD pixels on a side, starts a resize. An
			// ongoing resize keeps going even when the pointer leaves it.
			if ((e.X > this.Width - MOUSETHRESHOLD && e.X <  this.Width && e.Y > this.Height - MOUSETHRESHOLD && e.Y < this.Height) || _resizing)
			{
				CursorNWSE = true;

				// изменение размера
				if (e.Button == MouseButtons.Left)
				{
					_resizing = true;
					// The size follows the pointer plus 3 px, so the pointer stays inside the
					// corner zone. The resize ends at the first move with no button held.
					this.Size = new Size(e.X + 3, e.Y + 3);
				}
                else if (e.Button == MouseButtons.None)
				{ 
					if (_resizing)
					{
						CursorNWSE = false;
						_resizing = false;
					}
				}
			}
			else
			{
				CursorNWSE = false;
			}
		}

		private bool _resizing = false;
		private bool _mooving = false;
		private Point lastPoint;

		/// <summary>
		/// Обработка перемещения курсора мыши
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			ProcessMouseEvent(e);
		}
		public void FilterSeries()
		{
			// Filters the whole series with the loupe's settings. Like the loupe, it throws when
			// no filter type is set.
			ImageSeries resultSeries = FilterBoxForm.FilterSeries(GetFilterSession());
			ImageSeriesList.Default.Add(resultSeries);
		}
		#endregion
	}
}
