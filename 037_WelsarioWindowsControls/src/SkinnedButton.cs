/*
 * Picture-based button that shows one of four images for the up, hover, hover-while-checked and
 * down states, and optionally acts as a toggle in CheckedMode. Mouse handlers on the inner
 * PictureBox, the hover and leave handlers and the Checked setter set Status, and UpdateImage maps
 * Status to an image. Hover is detected by a timer started on Load outside design mode. It
 * compares the cursor with the control bounds and raises MouseHover or MouseLeave once per
 * crossing, tracked in Hovered. A click toggles Checked in CheckedMode, raising Click and then
 * CheckedChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	[ToolboxBitmap(typeof(SkinnedButton), "ToolboxBitmaps.SkinnedButton.bmp")]
	[DefaultProperty("UpImage")]
	[DefaultEvent("CheckedChanged")]
	public class SkinnedButton : System.Windows.Forms.UserControl, IRadioButton
	{
		private Timer BtnTimer;
		private bool IsButtonDown;
		private bool Hovered;
		private Image mUpImage;
		private Image mPreImage;
		private Image mPreCheckedImage;
		private Image mDownImage;
		private bool mBeInCheckMode;
		private bool mChecked;
		private System.Windows.Forms.PictureBox PictureBox;
		private System.ComponentModel.Container components = null;

		public SkinnedButton()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Load += new EventHandler(SkinnedButton_Load);
		}

		[Category("Appearance"), Description("The image displaying the button unpressed.")]
		public Image UpImage
		{
			get { return mUpImage; }
			set
			{
				// Each image setter calls UpdateImage, so a change shows at once when its state is
				// current.
				mUpImage = value;
				UpdateImage();
			}
		}

		[Category("Appearance"), Description("The image displaying the button when a mouse hovers over.")]
		public Image PreImage
		{
			get { return mPreImage; }
			set
			{
				mPreImage = value;
				UpdateImage();
			}
		}

		[Category("Appearance"), Description("The image displaying the button when a mouse hovers over, CheckedMode and Checked equal true.")]
		public Image PreCheckedImage
		{
			get { return mPreCheckedImage; }
			set
			{
				mPreCheckedImage = value;
				UpdateImage();
			}
		}

		[Category("Appearance"), Description("The image displaying the button pressed.")]
		public Image DownImage
		{
			get { return mDownImage; }
			set
			{
				mDownImage = value;
				UpdateImage();
			}
		}

		[Category("Behavior"), Description("If true the button works like checkbox.")]
		[DefaultValue(false)]
		public bool CheckedMode
		{
			get { return mBeInCheckMode; }
			set { mBeInCheckMode = value; }
		}

		[Category("Appearance"), Description("Indicates whether the button is checked.")]
		[DefaultValue(false)]
		public bool Checked
		{
			get { return mChecked; }

			set
			{
				// Setting Checked in code updates Status and the image but raises no
				// CheckedChanged; only a click raises it.
				mChecked = value;

				if (mChecked)
				{
					Status = SkinnedButtonStatus.DOWN;
				}
				else
				{
					Status = SkinnedButtonStatus.UP;
				}

				UpdateImage();
			}
		}

		[Category("Misc"), Description("Occurs whenever the Checked property is changed by user.")]
		public event EventHandler CheckedChanged;
		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (CheckedChanged != null)
			{
				CheckedChanged(this, e);
			}
		}

		/// <summary>
		/// Current visual state; written by the mouse handlers and the Checked setter, read by
		/// UpdateImage.
		/// </summary>
		private SkinnedButtonStatus Status = SkinnedButtonStatus.UP;

		/// <summary>
		/// Dispose timer
		/// </summary>
		private void DisposeComponent()
		{
			//当用户重载Dispose方法时，关闭使用的Timer;
			//当用户关闭控件所在窗口时，计时器也关闭。
			if (BtnTimer != null)
			{
				BtnTimer.Dispose();
				BtnTimer = null;
			}
		}

		private void UpdateImage()
		{
			// A state whose image is null leaves the PictureBox blank.
			switch (Status)
			{
				case SkinnedButtonStatus.UP:
					PictureBox.Image = mUpImage;
					break;
				case SkinnedButtonStatus.DOWN:
					PictureBox.Image = mDownImage;
					break;
				case SkinnedButtonStatus.PRE:
					PictureBox.Image = mPreImage;
					break;
				case SkinnedButtonStatus.PRECHECKED:
					PictureBox.Image = mPreCheckedImage;
					break;
			}
			//刷新控件显示
			Update();
		}

		/// <summary>
		/// 初始化控件，应用程序员拖拽控件到设计界面初始化事件处理
		/// </summary>
		private void SkinnedButton_Load(object sender, EventArgs args)
		{
			// In design mode neither the timer nor the mouse handlers are attached, so the
			// designer shows the static up image.
			if (this.DesignMode) return;
			BtnTimer = new Timer();
			// The cursor position is polled every 50 ms.
			BtnTimer.Interval = 50;
			BtnTimer.Tick +=new EventHandler(BtnTimer_Tick);
			BtnTimer.Start();

			this.MouseHover += new EventHandler(SkinnedButton_MouseHover);
			this.MouseLeave += new EventHandler(SkinnedButton_MouseLeave);
			// Mouse events come from the PictureBox, because it fills the control and receives the
			// clicks.
			PictureBox.MouseDown += new MouseEventHandler(SkinnedButton_MouseDown);
			PictureBox.MouseUp += new MouseEventHandler(SkinnedButton_MouseUp);
			//note: 后面的事件用于更新image
			PictureBox.Click += new EventHandler(PictureBox_Click);
			PictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		}
		/// <summary>
		/// Mouse hover the skinned button
		/// </summary>
		private void SkinnedButton_MouseHover(object sender, EventArgs args)
		{
			Status = SkinnedButtonStatus.PRE;
			if (CheckedMode && Checked)
			{
				Status = SkinnedButtonStatus.PRECHECKED;
			}
			UpdateImage();
		}
		/// <summary>
		/// Mouse leave the skinned button
		/// </summary>
		private void SkinnedButton_MouseLeave(object sender, EventArgs args)
		{
			// Outside CheckedMode a button still held down stays DOWN after the cursor leaves; in
			// CheckedMode the look follows Checked.
			if (!mBeInCheckMode)
			{
				if (IsButtonDown)
				{
					Status = SkinnedButtonStatus.DOWN;
				}
				else
				{
					Status = SkinnedButtonStatus.UP;
				}
			}
			else
			{
				if (mChecked)
				{
					Status = SkinnedButtonStatus.DOWN;
				}
				else
				{
					Status = SkinnedButtonStatus.UP;
				}
			}
			UpdateImage();
		}
		/// <summary>
		/// Mouse down the skinned button
		/// </summary>
		private void SkinnedButton_MouseDown(object sender, MouseEventArgs args)
		{
			IsButtonDown = true;
			Status = SkinnedButtonStatus.DOWN;
			UpdateImage();
		}
		/// <summary>
		/// Mouse up the skinned button
		/// </summary>
		private void SkinnedButton_MouseUp(object sender, MouseEventArgs args)
		{
			IsButtonDown = false;
			// Hovered is kept by the timer, so releasing over the control shows the hover image.
			if (Hovered)
			{
				Status = SkinnedButtonStatus.PRE;
				if (CheckedMode && Checked)
				{
					Status = SkinnedButtonStatus.PRECHECKED;
				}
			}
			else
			{
				Status = SkinnedButtonStatus.UP;
			}
			UpdateImage();
		}

		/// <summary>
		/// 计时器的回调函数,用于处理鼠标是否在控件上的判断
		/// </summary>
		private void BtnTimer_Tick(object sender, EventArgs args)
		{
			// Cursor.Position is in screen coordinates; PointToClient converts it so it can be
			// tested against a rectangle at 0,0.
			Point ptCursor = this.PointToClient(Cursor.Position);
			Rectangle rect = new Rectangle(0, 0, Width, Height);
			//以下这两个判断用于处理 鼠标由外至内 以及 鼠标由内至外 
			//引发事件的问题
			if (rect.Contains(ptCursor) && !Hovered)
			{
				//把Hovered状态设置为true，以便能够引发下次事件
				Hovered = true;
				this.OnMouseHover(EventArgs.Empty);
				return;
			}
			if (!rect.Contains(ptCursor) && Hovered )
			{
				//把Hovered状态设置为false，以便能够引发下次事件
				Hovered = false;
				this.OnMouseLeave(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Mouse click
		/// </summary>
		private void PictureBox_Click(object sender, EventArgs args)
		{
			IsButtonDown = false;
			Status = SkinnedButtonStatus.PRE;
			if (mBeInCheckMode)
			{
				// The Checked setter replaces Status with DOWN or UP. A checked button is then
				// shown as PRECHECKED, and an unchecked one stays UP.
				Checked = !mChecked;
				if(Checked)
				{
					Status = SkinnedButtonStatus.PRECHECKED;
				}
				UpdateImage();
				//note: 以下这句用于支持外面事件的触发机制
				OnClick(args);
				//note: 激发CheckedChanged事件
				OnCheckedChanged(EventArgs.Empty);
			}
			else
			{
				// Outside CheckedMode the click shows the hover image PRE.
				UpdateImage();
				//note: 以下这句用于支持外面事件的触发机制
				OnClick(args);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// The timer is disposed only on explicit disposal, when disposing is true.
			if (disposing)
			{
				DisposeComponent();
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// PictureBox
			// 
			this.PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PictureBox.Location = new System.Drawing.Point(0, 0);
			this.PictureBox.Name = "PictureBox";
			this.PictureBox.Size = new System.Drawing.Size(40, 40);
			this.PictureBox.TabIndex = 0;
			this.PictureBox.TabStop = false;
			// 
			// SkinnedButton
			// 
			this.Controls.Add(this.PictureBox);
			this.Name = "SkinnedButton";
			this.Size = new System.Drawing.Size(40, 40);
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
			this.ResumeLayout(false);
        }
        #endregion
    }
}
