/*
 * Shows a borderless, taskbar-less popup list positioned directly under a parent control, acting
 * as a drop-down. Init binds it to that control, makes the control's form its owner and wires the
 * list's mouse handlers; until that succeeds, ShowList does nothing. ShowList refills the items
 * and shows the form, and SetBoundsCore overrides any requested bounds so the popup always sits
 * under the parent and is sized by item count. Hovering moves the selection and a click raises
 * DropDownItemSelected. While the form is visible, a timer takes mouse capture whenever the cursor
 * is outside; if capture is then lost with the cursor still outside, the form hides and raises
 * DropDownLeave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// Summary description for DropDownForm.
	/// </summary>
	internal class DropDownForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBox;
        /// <summary>
        /// Fires every 20 ms while the form is visible; SynchronizingObject is this form, so
        /// Elapsed runs on the UI thread and may touch Capture.
        /// </summary>
        private System.Timers.Timer timerMouseCheck;
        
		private Control parent;
		/// <summary>
		/// Set only after an owner form is found, so Init can be retried if the parent was not yet
		/// on a form.
		/// </summary>
		private bool isInit;

        public event EventHandler DropDownItemSelected;
        public event EventHandler DropDownLeave;
		public DropDownForm()
		{
			InitializeComponent();
		}

        #region IDisposable メンバ

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.listBox = new System.Windows.Forms.ListBox();
            this.timerMouseCheck = new System.Timers.Timer();
            this.timerMouseCheck.Interval = 20;
            this.timerMouseCheck.BeginInit();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.IntegralHeight = false;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(200, 232);
            this.listBox.TabIndex = 0;
            // 
            // timerMouseCheck
            // 
            this.timerMouseCheck.Elapsed += new System.Timers.ElapsedEventHandler(timerMouseCheck_Elapsed);
            this.timerMouseCheck.SynchronizingObject = this;
            // 
            // DropDownForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(200, 232);
            this.Controls.Add(this.listBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DropDownForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DropDownForm";
            this.timerMouseCheck.EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public void Init(Control parentControl) 
        {
            if (isInit)
                return;

            parent = parentControl;
            this.Owner = parent.FindForm();
            // Returns with isInit still false, which leaves ShowList inert.
            if (this.Owner == null)
                return;

            this.listBox.MouseMove += new MouseEventHandler(listBox_MouseMove);
            listBox.MouseDown += new MouseEventHandler(listBox_MouseDown);
            listBox.MouseCaptureChanged += new EventHandler(listBox_MouseCaptureChanged);
            
            isInit = true;
        }

        public bool IsInit 
        {
            get { return isInit; }
        }

        public void ShowList(object[] strList)
        {
            if (!isInit)
                return;

            listBox.BeginUpdate();
            // The previous selection is kept only while already showing; a fresh popup starts from
            // the first item instead.
            object o = (this.Visible) ? listBox.SelectedItem : null;
            listBox.Items.Clear();
            listBox.Items.AddRange(strList);
            // If o is null or absent from the new items, SelectedIndex becomes -1 and the next
            // line picks index 0.
            listBox.SelectedItem = o;
            if (listBox.SelectedIndex < 0 && listBox.Items.Count > 0)
                listBox.SelectedIndex = 0;
            this.Font = parent.Font;
            listBox.EndUpdate();

            // The zeros are placeholders, because SetBoundsCore replaces every value whenever
            // parent is set.
            this.SetBounds(0, 0, 0, 0, BoundsSpecified.All);
            Show();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (parent != null)
            {
                // Built in the coordinates of parent.Parent, which holds parent's Left and Bottom,
                // then converted to screen coordinates; parent.Parent must not be null.
                Rectangle rect = new Rectangle(parent.Left, parent.Bottom, parent.Width, this.Height);
                rect = parent.Parent.RectangleToScreen(rect);
                x = rect.Left;
                y = rect.Top;
                width = rect.Width;
                // Example: 20 items, MaxDropDownItems 16 and ItemHeight 13 give 16 * 13 + 4 = 212
                // pixels.
                height = Math.Min(listBox.Items.Count, MaxDropDownItems) * listBox.ItemHeight + 4;
            }

            base.SetBoundsCore(x, y, width, height, specified);

        }

        private int maxDropDownItems = 16;
        public int MaxDropDownItems 
        {
            get { return maxDropDownItems; }
            set 
            {
                // Accepts only values from 1 to 100.
                if ((value < 1) || (value > 100))
                    throw new ArgumentOutOfRangeException("value", "value < 1 || value > 100");
                maxDropDownItems = value;
            }
        }
        
        public string DisplayMember 
        {
            get { return listBox.DisplayMember; }
            set { listBox.DisplayMember = value; }
        }
        public string GetItemText(object item) 
        {
            return listBox.GetItemText(item);
        }

        public object SelectedItem 
        {
            get { return listBox.SelectedItem; }
            set { listBox.SelectedItem = value; }
        }
        public ListBox.ObjectCollection Items
        {
            get { return listBox.Items; }
        }

        public int SelectedIndex 
        {
            get { return listBox.SelectedIndex; }
            set { listBox.SelectedIndex = value; }
        }
        public void ScrollBy(int offset) 
        {
            listBox.TopIndex += offset;
        }
        
        public void MoveSelectionBy(int offset) 
        {
            if (listBox.Items.Count < 1)
                return;

            // Wraps around both ends: with 5 items, index 1 and offset -3, the offset becomes 2
            // and the selection lands on index 3.
            while (listBox.SelectedIndex + offset < 0)
                offset += listBox.Items.Count;
            while (listBox.SelectedIndex + offset >= listBox.Items.Count)
                offset -= listBox.Items.Count;
            listBox.SelectedIndex += offset;
        }

        private void listBox_MouseMove(object sender, MouseEventArgs e)
        {
            int index = listBox.IndexFromPoint(e.X, e.Y);
            if (index >= 0)
                listBox.SelectedIndex = index;
        }

        protected void OnDropDownItemSelected(EventArgs e)
        {
            if (DropDownItemSelected != null)
            {
                DropDownItemSelected(this, e);
            }
        }
        protected void OnDropDownLeave(EventArgs e)
        {
            if (DropDownLeave != null)
            {
                DropDownLeave(this, e);
            }
        }
        private void listBox_MouseDown(object sender, MouseEventArgs e)
        {
            int index = listBox.IndexFromPoint(e.X, e.Y);
            if (index >= 0)
            {
                listBox.SelectedIndex = index;
                OnDropDownItemSelected(EventArgs.Empty);
            }
        }

        private void listBox_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Hands activation back to the owner form whenever the popup holds focus after the
            // list's capture changes.
            if (this.ContainsFocus)
                Owner.Activate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The timer runs only while the form is shown, and hiding drops any capture the timer
            // took.
            timerMouseCheck.Enabled = Visible;
            if (!Visible)
                Capture = false;
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            base.OnMouseCaptureChanged(e);
            // Hides only when capture ends while the cursor is outside the popup.
            if ((Visible) && (OutsideControl) && (!Capture))
            {
                Hide();
                OnDropDownLeave(EventArgs.Empty);
            }
        }

        private bool OutsideControl
        {
            get
            {
                Point p = this.PointToClient(Cursor.Position);
                // The area from parent.Height above the popup's top edge, which the parent control
                // fills, still counts as inside.
                return (p.X < 0) || (p.Y < -parent.Height) || (p.X > this.Width) || (p.Y > this.Height);
            }
        }
        private void timerMouseCheck_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool outside = OutsideControl;
            // Keeps Capture equal to whether the cursor is outside, but leaves it untouched while
            // the left button is held down.
            if ((outside != Capture) && (MouseButtons != MouseButtons.Left))
                Capture = outside;
        }
    }
}
