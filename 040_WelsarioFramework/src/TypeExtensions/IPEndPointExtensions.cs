/*
 * Parses "address:port" text into an IPEndPoint in three ways. TryParse returns false on failure,
 * ParseValidate returns the failure as an exception without throwing it, and Parse throws what
 * ParseValidate returns. Both parsers check the same things in the same order.
 */
using System;
using System.Net;

namespace Welsario.Framework.TypeExtensions
{
    public static class IPEndPointExtensions
    {
		public static bool TryParse(string addressPortString, out IPEndPoint ipEndpoint)
		{
			ipEndpoint = null;

			// Exactly one colon is allowed. Addresses that contain colons themselves, such as IPv6
			// literals, split into more than two parts and fail.
			var splits = addressPortString.Split(':');

			if (splits.Length != 2)
				return false;

			IPAddress ip;
			if (!IPAddress.TryParse(splits[0], out ip))
				return false;

			int port;
			if (!int.TryParse(splits[1], out port))
				return false;

			// Ports must fit in 0–65535, since int parsing alone would accept 70000.
			if (port < 0 || port > ushort.MaxValue)
				return false;

			ipEndpoint = new IPEndPoint(ip, port);
			return true;
		}

		public static Exception ParseValidate(string addressPortString, out IPEndPoint ipEndpoint)
		{
			ipEndpoint = null;

			var splits = addressPortString.Split(':');

			if (splits.Length != 2)
				return new ArgumentException(string.Format("Неверный формат для IPEndPoint. Должен иметь вид '<ip address>:<ip port>'. Передано '{0}'.", addressPortString));

			IPAddress ip;
			if (!IPAddress.TryParse(splits[0], out ip))
				return new ArgumentException(string.Format("Неверный формат для IPEndPoint. Ошибка при разборе IP адреса. Передано '{0}'.", addressPortString));

			int port;
			if (!int.TryParse(splits[1], out port))
				return new ArgumentException(string.Format("Неверный формат для IPEndPoint. Ошибка при разборе IP порта. Передано '{0}'.", addressPortString));

			if (port < 0 || port > ushort.MaxValue)
				return new ArgumentException(string.Format("Неверный формат для IPEndPoint. Порт вне допустимого диаппазона. Передано '{0}'.", addressPortString));

			ipEndpoint = new IPEndPoint(ip, port);
			return null;
		}

		public static IPEndPoint Parse(string addressPortString)
		{
			IPEndPoint endPoint = null;
			var e = ParseValidate(addressPortString, out endPoint);
			if (e != null)
				throw e;
			return endPoint;
		}
    }
}
