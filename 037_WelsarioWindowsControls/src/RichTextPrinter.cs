/*
 * Prints a queue of RTF fragments through a PrintDocument by letting a hidden rich text box lay
 * out and render them with the native EM_FORMATRANGE message. Callers clear the queue with
 * BeginRtf, add fragments with AddRtf and assign Document; that document's print events then drive
 * the work. Each section is loaded into the box in turn. Every PrintPage call renders from the
 * current character offset, and pages before a requested range are measured without being drawn.
 * The component re-raises BeginPrint, PrintPage and EndPrint to its own subscribers.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Collections.Generic;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// Used to print a RichTextBox and calculate the number of pages required.
	/// </summary>
	[ToolboxBitmap(typeof(RichTextPrinter), "ToolboxBitmaps.RichTextPrinter.bmp")]
	public class RichTextPrinter : Component
	{
		#region NativeMethods

		[StructLayout(LayoutKind.Sequential)]
		private struct CHARRANGE
		{
			public int cpMin;
			public int cpMax;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		} 

		/// <summary>
		/// Field order must match the native layout because the struct is marshalled as is into
		/// unmanaged memory; rc is the printable area and rcPage the whole page, both in twips.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct FORMATRANGE
		{
			public IntPtr hdc;
			public IntPtr hdcTarget;
			public RECT rc;
			public RECT rcPage;
			public CHARRANGE chrg;
		}

		private const UInt32 WM_USER = 0x0400;
		private const UInt32 EM_FORMATRANGE = WM_USER + 57;

		[DllImport("kernel32.dll")]
		static extern UInt32 LoadLibrary(string fileName);

		[DllImport("user32.dll")]
		static extern int SendMessage(IntPtr hWnd, UInt32 msg, int wParam, IntPtr lParam);

		        #endregion

		#region Fields

		private PrintDocument m_Document;
		/// <summary>
		/// Each inner list is one section whose fragments print back to back; the next section
		/// starts on a fresh page.
		/// </summary>
		private List<List<string>> m_Sections = new List<List<string>>();
		private RichTextBox5 m_RichTextBox = new RichTextBox5();
		/// <summary>
		/// Print cursor: offset into the loaded section, pages handled so far, and the loaded
		/// section index, which is -1 before the first.
		/// </summary>
		private int m_CharNumber;
		private int m_PageNumber;
		private int m_SectionNumber;
		private IContainer components;

		#endregion

				#region constructor

		public RichTextPrinter()
		{
			InitializeComponent();
		}

		public RichTextPrinter(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		#endregion

		#region members

		/// <summary>
		/// This is called when a document is about to be printed.
		/// </summary>
		public void BeginRtf()
		{
			m_Sections.Clear();
		}

		/// <summary>
		/// This is called to add an RTF document to the document queue.
		/// </summary>
		public void AddRtf(string rtf, bool pageBreak)
		{
			if (rtf == null)
			{
				throw new ArgumentNullException("rtf");
			}

			// The first fragment always opens a section, because there is no section to append it
			// to.
			if (m_Sections.Count == 0 || pageBreak == true)
			{
				m_Sections.Add(new List<string>());
			}

			m_Sections[m_Sections.Count - 1].Add(rtf);
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets and sets the PrintDocument to use for printing. You must instaniate PrintDocument and set 
		/// any printing options. The PrintPage event is left unused.
		/// </summary>
		public PrintDocument Document
		{
			get 
			{
				return m_Document;
			}
			set 
			{
				// Handlers move from the old document to the new one, so a replaced document no
				// longer drives this printer.
				if (m_Document != null) 
				{
					m_Document.BeginPrint -= m_Document_BeginPrint;
					m_Document.PrintPage -= m_Document_PrintPage;
					m_Document.EndPrint -= m_Document_EndPrint;
				}

				m_Document = value;

				if (m_Document != null) 
				{
					m_Document.BeginPrint += m_Document_BeginPrint;
					m_Document.PrintPage += m_Document_PrintPage;
					m_Document.EndPrint += m_Document_EndPrint;
				}

			}
		}

		#endregion

		#region private methods

		private void InitializeComponent()
		{
			components = new Container();
		}

		private bool NextSection()
		{
			// Returns false after the last section, leaving the box unchanged. Each fragment is
			// appended by putting an empty selection at the end and setting SelectedRtf.
			if (m_SectionNumber < m_Sections.Count - 1)
			{
				m_CharNumber = 0;
				m_SectionNumber++;
				m_RichTextBox.Clear();
				foreach (string rtf in m_Sections[m_SectionNumber]) 
				{
					m_RichTextBox.SelectionLength = 0;
					m_RichTextBox.SelectionStart = m_RichTextBox.TextLength;
					m_RichTextBox.SelectedRtf = rtf;
				}
				return true;
			}
			return false;
		}

		#endregion

		#region printing events

		private void m_Document_BeginPrint(object sender, PrintEventArgs e)
		{
			OnBeginPrint(e);

			m_CharNumber = 0;
			m_PageNumber = 0;
			// Starting at -1 lets NextSection load section 0. With an empty queue nothing is
			// loaded, and the box stays empty.
			m_SectionNumber = -1;
			m_RichTextBox.Clear();
			NextSection();
		}

		private void m_Document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// skip pages that are before the range
			if (m_Document.PrinterSettings.PrintRange == PrintRange.SomePages)
			{
				// Example: FromPage 3 measures pages 0 and 1 without drawing them, then renders
				// page 2, the third page.
				while (m_PageNumber < m_Document.PrinterSettings.FromPage - 1)
				{
					m_CharNumber = FormatRange(e.Graphics, e.MarginBounds, e.PageBounds, m_CharNumber, m_RichTextBox.TextLength, true);
					if (m_CharNumber == m_RichTextBox.TextLength) 
					{
						NextSection();
					}
					m_PageNumber++;
				}
			}

			// print the desired page
			m_CharNumber = FormatRange(e.Graphics, e.MarginBounds, e.PageBounds, m_CharNumber, m_RichTextBox.TextLength, false);
			m_PageNumber++;

			// determine if theres more pages
			bool pastRange = m_Document.PrinterSettings.PrintRange == PrintRange.SomePages && m_PageNumber > m_Document.PrinterSettings.ToPage - 1;
			// Because || short-circuits, NextSection runs only when the current section is
			// finished. Example: with ToPage 3, after the third page m_PageNumber is 3 > 2, so
			// printing stops.
			e.HasMorePages = (m_CharNumber < m_RichTextBox.TextLength || NextSection()) && pastRange == false;

			// Subscribers get new args holding the zero-based index of the page just rendered;
			// anything they set on those args is not copied back.
			OnPrintPage(new PrintPageEventArgs(e.Graphics, e.MarginBounds, e.PageBounds, e.PageSettings, m_PageNumber - 1));
		}

		private void m_Document_EndPrint(object sender, PrintEventArgs e)
		{
			FormatRangeDone();
			OnEndPrint(e);
		}

		private int FormatRange(Graphics g, Rectangle marginBounds, Rectangle pageBounds, int charFrom, int charTo, bool measureOnly)
		{
			IntPtr hdc = g.GetHdc();

			FORMATRANGE formatRange = new FORMATRANGE();
			formatRange.hdc = hdc;
			formatRange.hdcTarget = hdc;
			formatRange.rc.left = HundredthInchToTwips(marginBounds.Left);
			formatRange.rc.top = HundredthInchToTwips(marginBounds.Top);
			formatRange.rc.right = HundredthInchToTwips(marginBounds.Right);
			formatRange.rc.bottom = HundredthInchToTwips(marginBounds.Bottom);
			formatRange.rcPage.left = HundredthInchToTwips(pageBounds.Left);
			formatRange.rcPage.top = HundredthInchToTwips(pageBounds.Top);
			formatRange.rcPage.right = HundredthInchToTwips(pageBounds.Right);
			formatRange.rcPage.bottom = HundredthInchToTwips(pageBounds.Bottom);
			formatRange.chrg.cpMin = charFrom;
			formatRange.chrg.cpMax = charTo;

			// With wParam 0 the range is only measured. The result is the index of the first
			// character that did not fit, which becomes the next start offset.
			int wParam = (measureOnly) ? 0 :1;

			// Allocate the native struct on the heap
			IntPtr lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(formatRange));
			Marshal.StructureToPtr(formatRange, lParam, false);

			int charsDone = SendMessage(m_RichTextBox.Handle, EM_FORMATRANGE, wParam, lParam);
			Marshal.FreeCoTaskMem(lParam);

			g.ReleaseHdc(hdc);

			return charsDone;
		}

		private static int HundredthInchToTwips(int x)
		{
			// PrintDocument bounds are in hundredths of an inch, and twips are 1440 per inch: 100
			// becomes 1440 and 850 becomes 12240.
			return (int)(x * 14.4);
		}

		private void FormatRangeDone()
		{
			// A null lParam tells the control to release the formatting data cached by earlier
			// EM_FORMATRANGE calls.
			SendMessage(m_RichTextBox.Handle, EM_FORMATRANGE, 0, new IntPtr(0));
		}

		#endregion

		#region events

		[Category("Misc")]
		[Description("Occurs when the document is about to be printed.")]
		public event EventHandler<PrintEventArgs> BeginPrint;

		[Category("Misc")]
		[Description("Occurs after the document has been printed.")]
		public event EventHandler<PrintEventArgs> EndPrint;

		[Category("Misc")]
		[Description("Occurs once for each page to be printed.")]
		public event EventHandler<PrintPageEventArgs> PrintPage;

		#endregion

		#region ineritance methods

		protected virtual void OnBeginPrint(PrintEventArgs e)
		{
			if (BeginPrint != null)
			{
				BeginPrint(this, e);
			}
		}

		protected virtual void OnEndPrint(PrintEventArgs e)
		{
			if (EndPrint != null)
			{
				EndPrint(this, e);
			}
		}

		protected virtual void OnPrintPage(PrintPageEventArgs e)
		{
			if (PrintPage != null)
			{
				PrintPage(this, e);
			}
		}

		#endregion

		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
