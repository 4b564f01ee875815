/*
 * Shows the print queue of one chosen DICOM printer in a grid and lets the user cancel a job or
 * set it back to waiting. The printer list is read once from RisInstance.PrintFilmRis, and the
 * chosen printer's Guid is saved in DICOMPrinterSettings so it is preselected next time.
 * UpdateQueue fetches the jobs of the selected printer and assigns them to Queue. The Queue setter
 * merges them into the binding source by Guid, so existing rows are replaced in place instead of
 * the grid being rebuilt. A timer, the load event, a printer change and each status change all
 * refresh through UpdateQueue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.FilmMaker.PrintQueueController
{
	public class PrintQueueForm : Form, IContextMenuStripsContainer
	{
		/// <summary>
		/// Filled once in the constructor and not reloaded by the timer.
		/// </summary>
		private readonly DicomPrinter[] printers;
		private IContainer components;
		private ComboBox comboBox_Printer;
		private Label label_Printer;
		private DataGridView dataGridView_Queue;
		private BindingSource printQueueBindingSource;
		private ContextMenuStrip contextMenuStrip_Printing;
		private ToolStripMenuItem ToolStripMenuItem_CancelPrinting;
		private DataGridViewTextBoxColumn QueueDateTime;
		private DataGridViewTextBoxColumn Copies;
		private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn StatusTime;
		private DataGridViewTextBoxColumn StatusText;
		private ToolStripMenuItem ToolStripMenuItem_Retry;
		private Button button_CancelPrinting;
		private Button button_Retry;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so the binding source can be changed
		/// directly.
		/// </summary>
		private readonly Timer updateTimer = new Timer();
		/// <summary>
		/// Starts as an empty array so the Queue getter never returns null.
		/// </summary>
		private PrintQueue[] queue = new PrintQueue[0];

		public PrintQueueForm()
		{
			InitializeComponent();

			if (SerializableSettings<UISettings>.Instance.UseDarkScheme)
			{
				new BackColorOperator(this);
			}
			
			// 10000 ms, so the grid is refreshed every ten seconds while the form exists.
			updateTimer.Interval = 10000;
			updateTimer.Tick += updateTimer_Tick;
			updateTimer.Start();

			printers = RisInstance.PrintFilmRis.GetPrinters();
			foreach (DicomPrinter printer in printers)
			{
				comboBox_Printer.Items.Add(printer);
				// Setting SelectedItem raises SelectedIndexChanged, which is already wired, so the
				// Guid is saved again and the queue is loaded here; if no Guid matches, nothing is
				// selected and the grid stays empty.
				if (printer.Guid == SerializableSettings<DICOMPrinterSettings>.Instance.PrinterGuid)
				{
					comboBox_Printer.SelectedItem = printer;
				}
			}

			// The timer is not in components, so Dispose(bool) does not release it and this
			// handler does.
			Disposed += PrintQueueForm_Disposed;

			UpdateQueue();
		}

		public PrintQueue[] Queue
		{
			get { return queue; }
			private set
			{
				// Null goes back through the setter as an empty array, so the removal pass below
				// still clears every row.
				if (value == null)
				{
					Queue = new PrintQueue[0];
					return;
				}

				queue = value;

				//Remove jobs, not in the list
				List<PrintQueue> removedQueue = new List<PrintQueue>();
				foreach (PrintQueue printJob in printQueueBindingSource)
				{
					PrintQueue queueTempS = printJob;
					if (Array.Find(queue, q1 => (q1.Guid == queueTempS.Guid)) == null)
					{
						removedQueue.Add(printJob);
					}
				}

				foreach (PrintQueue printJob in removedQueue)
				{
					printQueueBindingSource.Remove(printJob);
				}

				//Update jobs, already in the list
				foreach (PrintQueue printJob in queue)
				{
					bool find = false;
					// The loop does not stop at a match, so every row with that Guid is replaced;
					// a fetched job already at index 2 replaces row 2, and a job with an unseen
					// Guid is appended at the end.
					for (int i = 0; i < printQueueBindingSource.Count; i++)
					{
						if (printJob.Guid == ((PrintQueue)printQueueBindingSource[i]).Guid)
						{
							printQueueBindingSource[i] = printJob;
							find = true;
						}
					}

					//Add jobs, not in the list
					if (!find)
					{
						printQueueBindingSource.Add(printJob);
					}
				}
			}
		}

		void PrintQueueForm_Disposed(object sender, EventArgs e)
		{
			updateTimer.Dispose();
		}

		void updateTimer_Tick(object sender, EventArgs e)
		{
			UpdateQueue();
		}

		/// <summary>
		/// Refreshing on load makes the grid match the server when the form appears, even if it was
		/// built earlier.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			UpdateQueue();
			base.OnLoad(e);
		}

		void UpdateQueue()
		{
			DicomPrinter printer = comboBox_Printer.SelectedItem as DicomPrinter;
			// With no printer selected the queue is set to empty, which clears the grid.
			Queue = printer != null ? RisInstance.PrintFilmRis.GetPrintQueue(printer.Guid) : new PrintQueue[0];
		}

		private void comboBox_Printer_SelectedIndexChanged(object sender, EventArgs e)
		{
			DicomPrinter printer = comboBox_Printer.SelectedItem as DicomPrinter;
			if (printer != null)
			{
				// Saved at once, so the choice survives closing the form.
				SerializableSettings<DICOMPrinterSettings>.Instance.PrinterGuid = printer.Guid;
				SerializableSettings<DICOMPrinterSettings>.Instance.Save();
			}

			UpdateQueue();
		}

		/// <summary>
		/// MultiSelect is false, so there is at most one selected row; the reload shows the new
		/// status without waiting for the next tick.
		/// </summary>
		private void ToolStripMenuItem_CancelPrinting_Click(object sender, EventArgs e)
		{
			if (dataGridView_Queue.SelectedRows.Count > 0)
			{
				PrintQueue printQueue = dataGridView_Queue.SelectedRows[0].DataBoundItem as PrintQueue;
				if (printQueue != null)
				{
					RisInstance.PrintFilmRis.SetPrintingStatus(printQueue.Guid, PrintStatus.Canceled);
					UpdateQueue();
				}
			}
		}

		/// <summary>
		/// Same action as button_Retry_Click: the job goes back to Waiting.
		/// </summary>
		void ToolStripMenuItem_Retry_Click(object sender, EventArgs e)
		{
			if (dataGridView_Queue.SelectedRows.Count > 0)
			{
				PrintQueue printQueue = dataGridView_Queue.SelectedRows[0].DataBoundItem as PrintQueue;
				if (printQueue != null)
				{
					RisInstance.PrintFilmRis.SetPrintingStatus(printQueue.Guid, PrintStatus.Waiting);
					UpdateQueue();

				}
			}
		}

		private void dataGridView_Queue_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo hitTestInfo = dataGridView_Queue.HitTest(e.X, e.Y);
				if (hitTestInfo.RowIndex >= 0)
				{
					// With full-row selection, setting CurrentCell moves the selection to the
					// clicked row, so the menu acts on the row under the cursor; the index check
					// below skips the menu if the selection did not follow.
					dataGridView_Queue.CurrentCell = dataGridView_Queue.Rows[hitTestInfo.RowIndex].Cells[0];
					if (dataGridView_Queue.SelectedRows.Count > 0 && dataGridView_Queue.SelectedRows[0].Index == hitTestInfo.RowIndex)
					{
						PrintQueue printQueue = dataGridView_Queue.SelectedRows[0].DataBoundItem as PrintQueue;
						if (printQueue != null)
						{
							switch (printQueue.Status)
							{
								case PrintStatus.Canceled:
									ToolStripMenuItem_Retry.Enabled = false;
									break;
								default:
									ToolStripMenuItem_Retry.Enabled = true;
									break;
							}

							// The menu opens only for Waiting or Printing jobs. Other statuses
							// get no menu.
							switch (printQueue.Status)
							{
								case PrintStatus.Waiting:
								case PrintStatus.Printing:
									contextMenuStrip_Printing.Show(dataGridView_Queue, e.Location);
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Exposes the one context menu through IContextMenuStripsContainer.
		/// </summary>
		public IEnumerable<ContextMenuStrip> ContextMenuStrips
		{
			get
			{
				yield return contextMenuStrip_Printing;
			}
		}

		private void button_Retry_Click(object sender, EventArgs e)
		{
			if (dataGridView_Queue.SelectedRows.Count > 0)
			{
				PrintQueue printQueue = dataGridView_Queue.SelectedRows[0].DataBoundItem as PrintQueue;
				if (printQueue != null)
				{
					RisInstance.PrintFilmRis.SetPrintingStatus(printQueue.Guid, PrintStatus.Waiting);
					UpdateQueue();
				}
			}
		}

		/// <summary>
		/// Same action as the Cancel menu item.
		/// </summary>
		private void button_CancelPrinting_Click(object sender, EventArgs e)
		{
			if (dataGridView_Queue.SelectedRows.Count > 0)
			{
				PrintQueue printQueue = dataGridView_Queue.SelectedRows[0].DataBoundItem as PrintQueue;
				if (printQueue != null)
				{
					RisInstance.PrintFilmRis.SetPrintingStatus(printQueue.Guid, PrintStatus.Canceled);
					UpdateQueue();
				}
			}
		}

		private void dataGridView_Queue_SelectionChanged(object sender, EventArgs e)
		{
			UpdateButtonsState();
		}

		/// <summary>
		/// Both buttons are enabled for any status but Canceled. With no selected row both are
		/// disabled. A row without a PrintQueue leaves them unchanged.
		/// </summary>
		void UpdateButtonsState()
		{
			if (dataGridView_Queue.SelectedRows.Count > 0)
			{
				PrintQueue printQueue = dataGridView_Queue.SelectedRows[0].DataBoundItem as PrintQueue;
				if (printQueue != null)
				{
					if(printQueue.Status == PrintStatus.Canceled)
					{
						button_Retry.Enabled = false;
						button_CancelPrinting.Enabled = false;
					}
					else
					{
						button_Retry.Enabled = true;
						button_CancelPrinting.Enabled = true;
					}
				}
			}
			else
			{
				button_CancelPrinting.Enabled = button_Retry.Enabled = false;
			}
		}

		/// <summary>
		/// components owns the binding source and the context menu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, sizes and positions come from resources; AutoGenerateColumns is false, so only
		/// the five columns bound by DataPropertyName to PrintQueue properties are shown.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintQueueForm));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			comboBox_Printer = new ComboBox();
			label_Printer = new Label();
			dataGridView_Queue = new DataGridView();
			QueueDateTime = new DataGridViewTextBoxColumn();
			Copies = new DataGridViewTextBoxColumn();
			statusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			StatusTime = new DataGridViewTextBoxColumn();
			StatusText = new DataGridViewTextBoxColumn();
			printQueueBindingSource = new BindingSource(components);
			contextMenuStrip_Printing = new ContextMenuStrip(components);
			ToolStripMenuItem_CancelPrinting = new ToolStripMenuItem();
			ToolStripMenuItem_Retry = new ToolStripMenuItem();
			button_CancelPrinting = new Button();
			button_Retry = new Button();
			((ISupportInitialize)dataGridView_Queue).BeginInit();
			((ISupportInitialize)printQueueBindingSource).BeginInit();
			contextMenuStrip_Printing.SuspendLayout();
			SuspendLayout();
			// 
			// comboBox_Printer
			// 
			comboBox_Printer.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_Printer.FormattingEnabled = true;
			resources.ApplyResources(comboBox_Printer, "comboBox_Printer");
			comboBox_Printer.Name = "comboBox_Printer";
			comboBox_Printer.SelectedIndexChanged += comboBox_Printer_SelectedIndexChanged;
			// 
			// label_Printer
			// 
			resources.ApplyResources(label_Printer, "label_Printer");
			label_Printer.Name = "label_Printer";
			// 
			// dataGridView_Queue
			// 
			dataGridView_Queue.AllowUserToAddRows = false;
			dataGridView_Queue.AllowUserToDeleteRows = false;
			dataGridView_Queue.AllowUserToResizeRows = false;
			resources.ApplyResources(dataGridView_Queue, "dataGridView_Queue");
			dataGridView_Queue.AutoGenerateColumns = false;
			dataGridView_Queue.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView_Queue.Columns.AddRange(new DataGridViewColumn[] { QueueDateTime, Copies, statusDataGridViewTextBoxColumn, StatusTime, StatusText });
			dataGridView_Queue.DataSource = printQueueBindingSource;
			dataGridView_Queue.MultiSelect = false;
			dataGridView_Queue.Name = "dataGridView_Queue";
			dataGridView_Queue.ReadOnly = true;
			dataGridView_Queue.RowHeadersVisible = false;
			dataGridView_Queue.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView_Queue.MouseUp += dataGridView_Queue_MouseUp;
			dataGridView_Queue.SelectionChanged += dataGridView_Queue_SelectionChanged;
			// 
			// QueueDateTime
			// 
			QueueDateTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			QueueDateTime.DataPropertyName = "QueueDateTime";
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			QueueDateTime.DefaultCellStyle = dataGridViewCellStyle1;
			QueueDateTime.FillWeight = 30f;
			resources.ApplyResources(QueueDateTime, "QueueDateTime");
			QueueDateTime.Name = "QueueDateTime";
			QueueDateTime.ReadOnly = true;
			// 
			// Copies
			// 
			Copies.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Copies.DataPropertyName = "Copies";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			Copies.DefaultCellStyle = dataGridViewCellStyle2;
			Copies.FillWeight = 25f;
			resources.ApplyResources(Copies, "Copies");
			Copies.Name = "Copies";
			Copies.ReadOnly = true;
			// 
			// statusDataGridViewTextBoxColumn
			// 
			statusDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			statusDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			statusDataGridViewTextBoxColumn.FillWeight = 30f;
			resources.ApplyResources(statusDataGridViewTextBoxColumn, "statusDataGridViewTextBoxColumn");
			statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
			statusDataGridViewTextBoxColumn.ReadOnly = true;
			statusDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
			// 
			// StatusTime
			// 
			StatusTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			StatusTime.DataPropertyName = "StatusTime";
			StatusTime.FillWeight = 40f;
			resources.ApplyResources(StatusTime, "StatusTime");
			StatusTime.Name = "StatusTime";
			StatusTime.ReadOnly = true;
			// 
			// StatusText
			// 
			StatusText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			StatusText.DataPropertyName = "StatusText";
			resources.ApplyResources(StatusText, "StatusText");
			StatusText.Name = "StatusText";
			StatusText.ReadOnly = true;
			// 
			// printQueueBindingSource
			// 
			printQueueBindingSource.DataSource = typeof(PrintQueue);
			// 
			// contextMenuStrip_Printing
			// 
			contextMenuStrip_Printing.Items.AddRange(new ToolStripItem[] { ToolStripMenuItem_CancelPrinting, ToolStripMenuItem_Retry });
			contextMenuStrip_Printing.Name = "contextMenuStrip_Printing";
			resources.ApplyResources(contextMenuStrip_Printing, "contextMenuStrip_Printing");
			// 
			// ToolStripMenuItem_CancelPrinting
			// 
			ToolStripMenuItem_CancelPrinting.Name = "ToolStripMenuItem_CancelPrinting";
			resources.ApplyResources(ToolStripMenuItem_CancelPrinting, "ToolStripMenuItem_CancelPrinting");
			ToolStripMenuItem_CancelPrinting.Click += ToolStripMenuItem_CancelPrinting_Click;
			// 
			// ToolStripMenuItem_Retry
			// 
			ToolStripMenuItem_Retry.Name = "ToolStripMenuItem_Retry";
			resources.ApplyResources(ToolStripMenuItem_Retry, "ToolStripMenuItem_Retry");
			ToolStripMenuItem_Retry.Click += ToolStripMenuItem_Retry_Click;
			// 
			// button_CancelPrinting
			// 
			resources.ApplyResources(button_CancelPrinting, "button_CancelPrinting");
			button_CancelPrinting.Name = "button_CancelPrinting";
			button_CancelPrinting.UseVisualStyleBackColor = true;
			button_CancelPrinting.Click += button_CancelPrinting_Click;
			// 
			// button_Retry
			// 
			resources.ApplyResources(button_Retry, "button_Retry");
			button_Retry.Name = "button_Retry";
			button_Retry.UseVisualStyleBackColor = true;
			button_Retry.Click += button_Retry_Click;
			// 
			// PrintQueueForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(dataGridView_Queue);
			Controls.Add(button_Retry);
			Controls.Add(label_Printer);
			Controls.Add(button_CancelPrinting);
			Controls.Add(comboBox_Printer);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Name = "PrintQueueForm";
			ShowInTaskbar = false;
			((ISupportInitialize)dataGridView_Queue).EndInit();
			((ISupportInitialize)printQueueBindingSource).EndInit();
			contextMenuStrip_Printing.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
