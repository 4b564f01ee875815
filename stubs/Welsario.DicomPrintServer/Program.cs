// Stand-in for a DICOM print server the project can't hold: the command line.
//   Welsario.DicomPrintServer.exe <outfolder> <port> [AE title]
using System;
using System.Threading;

namespace Welsario.DicomPrintServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			int port;
			if (args.Length < 2 || !int.TryParse(args[1], out port))
			{
				Console.Error.WriteLine("usage: Welsario.DicomPrintServer.exe <outfolder> <port> [AE title]");
				return 2;
			}
			var server = new PrintServerStandIn(args[0], port, args.Length > 2 ? args[2] : null);
			server.Start();
			Console.WriteLine("DICOM print stand-in '{0}' on 127.0.0.1:{1}, writing to '{2}'", server.AETitle, server.Port, server.OutputFolder);
			var stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
