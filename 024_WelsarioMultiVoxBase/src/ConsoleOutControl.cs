/*
 * A read-only, vertically scrolling text box that shows console output. It starts with the text
 * ConsoleWriter has already buffered, then appends each message ConsoleWriter raises through
 * LineOutput, doing all UI work through MainContext.
 */
using System;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base
{
	public class ConsoleOutControl : TextBox
	{
		private bool disposed;
		public ConsoleOutControl()
		{
			ReadOnly = true;
			Multiline = true;
			ScrollBars = ScrollBars.Vertical;

			ConsoleWriter.Instance.LineOutput += Instance_LineOutput;
			// Buffered lines carry date, time and severity columns, while lines appended later
			// carry only the message.
			this.Text = ConsoleWriter.Instance.ConsoleOut.ToString();
			MultiVoxInstance.MainContext.Post(
				a =>
				{
					if (this.Text.Length > 0)
					{
						this.Select(this.Text.Length - 1, 0);
						this.ScrollToCaret();
					}
				},
				null);
		}

		private void Instance_LineOutput(object sender, ConsoleWriter.LineEventArgs e)
		{
			MultiVoxInstance.MainContext.Post(
				a =>
					{
						// LineOutput can fire from any thread, and a posted callback may run after
						// Dispose, so the flag stops writes to a disposed control.
						if (!disposed)
						{
							this.AppendText(e.Line + Environment.NewLine);
							this.Select(this.Text.Length - 1, 0);
							ScrollToCaret();
						}
					},
				null);
		}

		protected override void Dispose(bool disposing)
		{
			disposed = true;
			ConsoleWriter.Instance.LineOutput -= Instance_LineOutput;

			base.Dispose(disposing);
		}
	}
}
