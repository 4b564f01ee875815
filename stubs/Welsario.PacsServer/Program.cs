// Stand-in for a PACS the project can't hold: the command line.
//   Welsario.PacsServer.exe <folder> <port> [AE title] [--dest AE=host:port]...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Welsario.PacsServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			var positional = new List<string>();
			var destinations = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--dest" && i + 1 < args.Length)
					destinations.Add(args[++i]);
				else
					positional.Add(args[i]);
			}
			int port;
			if (positional.Count < 2 || !int.TryParse(positional[1], out port))
			{
				Console.Error.WriteLine("usage: Welsario.PacsServer.exe <folder> <port> [AE title] [--dest AE=host:port]...");
				return 2;
			}
			var pacs = new PacsStandIn(positional[0], port, positional.Count > 2 ? positional[2] : null);
			foreach (var destination in destinations)
			{
				var parts = destination.Split('=', ':');
				int destinationPort;
				if (parts.Length != 3 || !int.TryParse(parts[2], out destinationPort))
				{
					Console.Error.WriteLine("bad --dest '{0}', expected AE=host:port", destination);
					return 2;
				}
				var address = Dns.GetHostAddresses(parts[1]).First(a => a.AddressFamily == AddressFamily.InterNetwork);
				pacs.MoveDestinations[parts[0]] = new IPEndPoint(address, destinationPort);
			}
			pacs.Start();
			Console.WriteLine("PACS stand-in '{0}' on 127.0.0.1:{1} over '{2}'{3}", pacs.AETitle, pacs.Port, pacs.Folder,
				string.Concat(pacs.MoveDestinations.Select(d => string.Format(", move destination {0} = {1}", d.Key, d.Value))));
			var stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			stop.WaitOne();
			pacs.Stop();
			return 0;
		}
	}
}
