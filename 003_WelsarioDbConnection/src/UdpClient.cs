/*
 * Sends and receives single SOAP-serialized objects as UDP datagrams on a fixed multicast group
 * and a port chosen by the caller. Send opens a socket to the group and sends one datagram.
 * Receive joins the group and starts a background thread that blocks for one datagram. It then
 * polls a lock-guarded field until the timeout, leaves the group and disposes the socket. The
 * socket field is shared with that thread and replaced on each call.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;

namespace Welsario.DbConnection
{
	/// <summary>
	/// 数据报通讯客户端对象
	/// </summary>
	class UdpClient
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="port">组播通讯端口</param>
		public UdpClient(int port)
		{
			m_Port = port;
			m_Formatter.FilterLevel = TypeFilterLevel.Low;
		}

		/// <summary>
		/// 发送组播数据
		/// </summary>
		/// <param name="data">欲发送的数据</param>
		public void Send(object data)
		{
			using (System.Net.Sockets.UdpClient udpClient = m_UpdClient = new System.Net.Sockets.UdpClient(m_Address, m_Port))
			{
				using (MemoryStream ms = new MemoryStream())
				{
					// The whole serialized object must fit in one datagram, since it is sent with
					// a single Send call.
					m_Formatter.Serialize(ms, data);
					byte[] msg = new byte[ms.Length];
					ms.Position = 0;
					ms.Read(msg, 0, msg.Length);
					m_UpdClient.Send(msg, msg.Length);
				}
			}
		}

		/// <summary>
		/// 接收组播数据
		/// </summary>
		/// <returns>接收到的数据</returns>
		public object Receive()
		{
			using (System.Net.Sockets.UdpClient udpClient = m_UpdClient = new System.Net.Sockets.UdpClient(m_Port))
			{
				IPAddress ipa = IPAddress.Parse(m_Address);
				m_UpdClient.JoinMulticastGroup(ipa);

				ReceivedData = null;
				Thread thread = new Thread(ReceiveThreadStart);
				thread.Start();
				DateTime startTime = DateTime.Now;
				// The sleep is as long as the whole timeout, so the loop checks once at start,
				// sleeps 1000 ms, then exits; data arriving during the sleep is seen only
				// afterwards.
				while ((DateTime.Now - startTime).TotalMilliseconds < m_ReceiveTimeout)
				{
					if (ReceivedData != null)
						break;
					Thread.Sleep(m_ReceiveTimeout);
				}
				m_UpdClient.DropMulticastGroup(ipa);

				// The result is null if nothing was deserialized in time. Disposing the socket
				// here ends the blocking receive on the background thread.
				return ReceivedData;
			}
		}

		private void ReceiveThreadStart()
		{
			IPEndPoint ipe = null;
			try
			{
				// This blocks until a datagram arrives; errors, including the disposal by Receive,
				// are caught and leave ReceivedData null.
				using (MemoryStream ms = new MemoryStream(m_UpdClient.Receive(ref ipe)))
				{
					ReceivedData = m_Formatter.Deserialize(ms);
				}
			}
			catch
			{
			}
		}
		private object ReceivedData
		{
			// The lock makes the value written by the receive thread visible to the polling
			// thread.
			get { lock (this) return m_ReceivedData; }
			set { lock (this) m_ReceivedData = value; }
		}

		private const string m_Address = "230.0.0.1";
		private int m_Port;
		private System.Net.Sockets.UdpClient m_UpdClient;
		private SoapFormatter m_Formatter = new SoapFormatter();
		private const int m_ReceiveTimeout = 1000;

		private object m_ReceivedData;
	}
}
