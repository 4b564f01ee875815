/*
 * Shows a consultation's message journal in a read-only rich text box and lets the user post text
 * or a picture to it. The constructor registers the user as a participant, then starts a
 * three-second timer that compares the newest message ID on the server with the last one held
 * locally and calls UpdateMessages when they differ. LoadMessages appends only messages not yet
 * shown. It colours the author line blue for the current employee and red for others, and pastes a
 * shrunken snapshot for a message with no text. Both send paths post to the server and then call
 * UpdateMessages at once.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Welsario.MultiVox.Base;
using System.Reactive;
using System.Reactive.Linq;
using System.Linq;
using System.IO;
using System.Drawing;
using Welsario.MultiVox.Context;
using System.Threading;

namespace Welsario.MultiVox.BaseControllers.Consultations
{
	public partial class JournalForm : Form
	{
		private IDisposable timerMonitor;
		private IDisposable updateMessagesMonitor;
		/// <summary>
		/// Messages already rendered, in the order they were appended. LoadMessages checks it to
		/// skip duplicates, and CheckLastMessage compares the server's newest ID with its last
		/// entry.
		/// </summary>
		private readonly List<ConsultMessage> messages = new List<ConsultMessage>();

		public JournalForm(Guid consultationID, Guid userID)
		{
			this.userID = userID;
			this.consultationID = consultationID;		
			this.InitializeComponent();
			RisInstance.Consult.Participate(consultationID, userID);
			this.FormClosed += this.JournalForm_FormClosed;
			// SynchronizationContext.Current is captured on the UI thread, so each tick runs
			// CheckLastMessage where the controls may be touched. The first tick comes after three
			// seconds.
			this.timerMonitor = Observable.Timer(TimeSpan.FromSeconds(3), TimeSpan.FromSeconds(3)).ObserveOn(SynchronizationContext.Current).Subscribe(w => this.CheckLastMessage());
			this.UpdateMessages();
			this.UpdateSendButtonState();
		}

		private readonly Guid userID;
		private readonly Guid consultationID;
		public Guid ConsultationID { get { return consultationID; } }

		private void LoadMessages(ConsultMessage[] smessages)
		{
            var employeeID = Welsario.MultiVox.Context.Context.GetContext().Employee;
			foreach(var message in smessages)
			{
				// Linear scan by ID, so a message returned again by a later fetch is not appended
				// a second time.
				if(messages.Where(w => w.ID == message.ID).Count() == 0)
				{
					messages.Add(message);
                    this.richTextBox_Document.SelectionColor = message.User.ID == employeeID ? Color.Blue : Color.Red;
					// Marking TimestampUTC as UTC makes ToLocalTime actually shift it. The format
					// {1:g} gives the short date and time.
					this.richTextBox_Document.AppendText(Environment.NewLine + string.Format("{0} ({1:g})", message.User.FullName, DateTime.SpecifyKind(message.TimestampUTC, DateTimeKind.Utc).ToLocalTime()) + Environment.NewLine);
					if(message.Message != null)
					{
						this.richTextBox_Document.SelectionColor = Color.Black;
						this.richTextBox_Document.AppendText(message.Message + Environment.NewLine);
					} else
					{
						try
						{
							// A message without text is treated as an image. Any failure while
							// fetching or decoding it is swallowed, and only the header line
							// stays.
							using (MemoryStream memstream = new MemoryStream(RisInstance.Consult.GetMessageSnapshot(message.ID).Image))
							{
								Image image = Image.FromStream(memstream);
								if (image.Width > 256 || image.Height > 256)
								{
									image = DownSizeImage(image);
								}
								// The picture is inserted by putting it on the clipboard and
								// pasting, which replaces the user's clipboard contents. The box
								// is writable only during the paste.
								Clipboard.SetImage(image);
								this.richTextBox_Document.ReadOnly = false;
								this.richTextBox_Document.Paste();
								this.richTextBox_Document.ReadOnly = true;
								this.richTextBox_Document.AppendText(Environment.NewLine);
							}
						} catch {}
					}
					this.richTextBox_Document.ScrollToCaret();
				}
			}
		}

		/// <summary>
		/// Halves both sides until neither exceeds 256, which keeps the aspect ratio. For example,
		/// 1000x600 becomes 500x300, then 250x150.
		/// </summary>
		private Image DownSizeImage(Image image)
		{
			int width = image.Width;
			int height = image.Height;
			while (width > 256 || height > 256)
			{
				width /= 2;
				height /= 2;
			}

			return new Bitmap(image, new System.Drawing.Size(width, height));
		}

		private void CheckLastMessage()
		{
			Guid last = RisInstance.Consult.GetLastMessageID(this.ConsultationID);
			// With nothing loaded, LastOrDefault yields Guid.Empty, so any non-empty ID from the
			// server triggers a reload.
			if(messages.Select(w => w.ID).LastOrDefault() != last)
			{
				UpdateMessages();
			}
		}

		private void JournalForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.updateMessagesMonitor.Dispose();
			timerMonitor.Dispose();
		}

		private void textBox_InputText_TextChanged(object sender, EventArgs e)
		{
			this.UpdateSendButtonState();
		}

		private void UpdateSendButtonState()
		{
			this.button_Send.Enabled = this.textBox_InputText.Text.Length > 0;
		}

		private void button_Send_Click(object sender, EventArgs e)
		{
			RisInstance.Consult.AddMessage(this.userID, Guid.NewGuid(), this.consultationID, this.textBox_InputText.Text, null, null);
			this.UpdateMessages();
			this.textBox_InputText.Text = "";
		}

		private void textBox_InputText_KeyDown(object sender, KeyEventArgs e)
		{
			// Exactly Ctrl+Enter sends. Ctrl+Shift+Enter and plain Enter fall through to the
			// multi-line box, and SuppressKeyPress keeps the newline out of the text.
			if(e.KeyCode == Keys.Enter && ModifierKeys == Keys.Control && this.button_Send.Enabled)
			{
				this.button_Send.PerformClick();
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void button_SendImage_Click(object sender, EventArgs e)
		{
			using(OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "PNG, JPEG (*.png;*.jpg)|*.png;*.jpg;*.jpeg" ;
				if(dlg.ShowDialog(this) == DialogResult.OK)
				{
					var fi = new FileInfo(dlg.FileName);
					// Files over 1,000,000 bytes are refused before any reading.
					if(fi.Length > 1000000)
					{
						MessageBox.Show("Размер файла должен быть меньше 1 Мб");
						return;
					}
					byte[] data = new byte[fi.Length];
					int i = 0;
					using(var fs = fi.OpenRead())
					{
						// Read may return fewer bytes than requested, so it loops until the buffer
						// is full.
						while(i != data.Length)
						{
							i += fs.Read(data, i, data.Length - i);
						}
					}
					try
					{
						// Decoding only checks that the bytes form an image. The result is
						// discarded, and the raw file bytes are sent.
						Image.FromStream(new MemoryStream(data));
					} catch
					{
						MessageBox.Show("Неверный формат изображения. Поддерживаются только JPG и PNG изображения.");
						return;
					}
					RisInstance.Consult.AddMessage(this.userID, Guid.NewGuid(), this.ConsultationID, null, data, null);
					this.UpdateMessages();
				}
			}
		}

		private System.ComponentModel.IContainer components;
		private RichTextBox richTextBox_Document;
		private SplitContainer splitContainer_Main;
		private TextBox textBox_InputText;
		private Button button_SendImage;
		private Button button_Send;
		private ToolTip toolTip_Main;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
			this.splitContainer_Main = new SplitContainer();
			this.richTextBox_Document = new RichTextBox();
			this.button_SendImage = new Button();
			this.button_Send = new Button();
			this.textBox_InputText = new TextBox();
			this.toolTip_Main = new ToolTip(this.components);
			this.splitContainer_Main.Panel1.SuspendLayout();
			this.splitContainer_Main.Panel2.SuspendLayout();
			this.splitContainer_Main.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer_Main
			// 
			resources.ApplyResources(this.splitContainer_Main, "splitContainer_Main");
			this.splitContainer_Main.Name = "splitContainer_Main";
			// 
			// splitContainer_Main.Panel1
			// 
			this.splitContainer_Main.Panel1.Controls.Add(this.richTextBox_Document);
			// 
			// splitContainer_Main.Panel2
			// 
			this.splitContainer_Main.Panel2.Controls.Add(this.button_SendImage);
			this.splitContainer_Main.Panel2.Controls.Add(this.button_Send);
			this.splitContainer_Main.Panel2.Controls.Add(this.textBox_InputText);
			// 
			// richTextBox_Document
			// 
			resources.ApplyResources(this.richTextBox_Document, "richTextBox_Document");
			this.richTextBox_Document.Name = "richTextBox_Document";
			this.richTextBox_Document.ReadOnly = true;
			// 
			// button_SendImage
			// 
			resources.ApplyResources(this.button_SendImage, "button_SendImage");
			this.button_SendImage.Image = Welsario.MultiVox.BaseControllers.Properties.Resources.folder_up;
			this.button_SendImage.Name = "button_SendImage";
			this.toolTip_Main.SetToolTip(this.button_SendImage, resources.GetString("button_SendImage.ToolTip"));
			this.button_SendImage.UseVisualStyleBackColor = true;
			this.button_SendImage.Click += new EventHandler(this.button_SendImage_Click);
			// 
			// button_Send
			// 
			resources.ApplyResources(this.button_Send, "button_Send");
			this.button_Send.Name = "button_Send";
			this.button_Send.UseVisualStyleBackColor = true;
			this.button_Send.Click += new EventHandler(this.button_Send_Click);
			// 
			// textBox_InputText
			// 
			this.textBox_InputText.AcceptsReturn = true;
			this.textBox_InputText.AcceptsTab = true;
			resources.ApplyResources(this.textBox_InputText, "textBox_InputText");
			this.textBox_InputText.Name = "textBox_InputText";
			this.textBox_InputText.TextChanged += new EventHandler(this.textBox_InputText_TextChanged);
			this.textBox_InputText.KeyDown += new KeyEventHandler(this.textBox_InputText_KeyDown);
			// 
			// JournalForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer_Main);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "JournalForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.splitContainer_Main.Panel1.ResumeLayout(false);
			this.splitContainer_Main.Panel2.ResumeLayout(false);
			this.splitContainer_Main.Panel2.PerformLayout();
			this.splitContainer_Main.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
