// Stand-in for the Capricorn instrument: a TCP server on 127.0.0.1 that speaks the framing of the
// xdsiii stand-in (stubs/native/xdsiii.c) under AlraLio.XdsIII.InstrumentConnection (uint32 length,
// type byte, body; 'Q' request with a sequence number answered by 'R' with the same number and a
// status, 'A' command without answer, 'U' user event, 'M' unsolicited message). Lines on standard
// input control it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CapricornSimulator
{
	public class Program
	{
		private const int HEADER_SIZE = 64;
		private const int RESTART_MS = 2000;

		private static readonly object s_lock = new object();
		private static readonly CapricornInstrument s_instrument = new CapricornInstrument();
		private static readonly List<TcpClient> s_clients = new List<TcpClient>();
		/// <summary>
		/// Null while the instrument is unplugged or restarting, so connecting is refused.
		/// </summary>
		private static volatile TcpListener s_listener;
		private static int s_iPort;

		public static int Main(string[] args)
		{
			if (args.Length != 1 || !int.TryParse(args[0], out s_iPort))
			{
				Console.Error.WriteLine("usage: CapricornSimulator.exe <port>   (0 picks a free port)");
				return 2;
			}
			Listen(true);
			Console.WriteLine("listening on 127.0.0.1:{0}", s_iPort);
			Thread acceptor = new Thread(Accept);
			acceptor.IsBackground = true;
			acceptor.Start();

			string strLine;
			while ((strLine = Console.ReadLine()) != null)
			{
				if (strLine.Trim() == "quit")
				{
					return 0;
				}
				if (strLine.Trim().Length > 0)
				{
					Console.WriteLine(Control(strLine.Trim()));
				}
			}
			// Standard input closed (started in the background): serve until killed.
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>
		/// Applies one control line and returns "ok: line" or "error: reason".
		/// </summary>
		private static string Control(string strLine)
		{
			string[] words = strLine.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				lock (s_lock)
				{
					switch (words[0])
					{
						case "button":
							Push((byte) 'U', BitConverter.GetBytes(uint.Parse(words[1], CultureInfo.InvariantCulture)));
							s_instrument.PressButton(uint.Parse(words[1], CultureInfo.InvariantCulture));
							break;
						case "message":
							Push((byte) 'M', Encoding.ASCII.GetBytes(strLine.Substring(strLine.IndexOf(' ') + 1)));
							break;
						case "fail":
							s_instrument.ForcedStatus[words[1]] = uint.Parse(words[2], CultureInfo.InvariantCulture);
							break;
						case "delay":
							s_instrument.WorkingTimeMs[words[1]] = int.Parse(words[2], CultureInfo.InvariantCulture);
							break;
						case "set":
							if (!s_instrument.Properties.ContainsKey(words[1]))
							{
								return "error: no property " + words[1];
							}
							s_instrument.Properties[words[1]] = words[2];
							break;
						case "selftest":
							if (words[1].Length != 8 || words[1].Trim("0123456789".ToCharArray()).Length != 0)
							{
								return "error: selftest takes 8 digits";
							}
							s_instrument.FaultDigits = words[1];
							break;
						case "newlamp":
							s_instrument.ReplaceLamp();
							break;
						case "newhead":
							s_instrument.ReplaceHead();
							break;
						case "unplug":
							Listen(false);
							DropClients();
							break;
						case "plug":
							Listen(true);
							break;
						case "status":
							return "ok: " + s_instrument.Describe();
						default:
							return "error: unknown control " + words[0];
					}
				}
				return "ok: " + strLine;
			}
			catch (Exception e)
			{
				return "error: " + e.Message;
			}
		}

		/// <summary>
		/// Starts or stops listening on the simulator's port. Called under s_lock, or before the
		/// acceptor starts.
		/// </summary>
		private static void Listen(bool bOn)
		{
			if (bOn && s_listener == null)
			{
				TcpListener listener = new TcpListener(IPAddress.Loopback, s_iPort);
				listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				listener.Start();
				s_iPort = ((IPEndPoint) listener.LocalEndpoint).Port;
				s_listener = listener;
			}
			else if (!bOn && s_listener != null)
			{
				s_listener.Stop();
				s_listener = null;
			}
		}

		private static void Accept()
		{
			while (true)
			{
				TcpListener listener = s_listener;
				TcpClient client;
				try
				{
					if (listener == null)
					{
						Thread.Sleep(100);
						continue;
					}
					client = listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
					continue;
				}
				catch (InvalidOperationException)
				{
					Thread.Sleep(100);
					continue;
				}
				lock (s_lock)
				{
					client.NoDelay = true;
					s_clients.Add(client);
				}
				Console.WriteLine("connected {0}", client.Client.RemoteEndPoint);
				Thread serve = new Thread(delegate() { Serve(client); });
				serve.IsBackground = true;
				serve.Start();
			}
		}

		/// <summary>
		/// Answers the requests of one client in order until it goes away.
		/// </summary>
		private static void Serve(TcpClient client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				byte[] byFrame;
				while ((byFrame = ReadFrame(stream)) != null)
				{
					bool bRequest = byFrame[0] == (byte) 'Q';
					if (!bRequest && byFrame[0] != (byte) 'A')
					{
						continue;
					}
					int iStart = bRequest ? 5 : 1;
					byte[] byCommand = new byte[byFrame.Length - iStart];
					Array.Copy(byFrame, iStart, byCommand, 0, byCommand.Length);
					string strName;
					byte[] byPayload;
					SplitCommand(byCommand, out strName, out byPayload);

					Reply reply;
					lock (s_lock)
					{
						reply = s_instrument.Execute(strName, byPayload);
					}
					Console.WriteLine("{0} {1} ({2} bytes) -> status {3}, {4} bytes{5}", bRequest ? "request" : "command", strName, byPayload.Length,
						reply.Status, reply.Data.Length, reply.Restart ? ", restarting" : "");
					Thread.Sleep(reply.DelayMs);
					if (bRequest)
					{
						byte[] byBody = new byte[8 + reply.Data.Length];
						Array.Copy(byFrame, 1, byBody, 0, 4);
						BitConverter.GetBytes(reply.Status).CopyTo(byBody, 4);
						reply.Data.CopyTo(byBody, 8);
						Write(client, (byte) 'R', byBody);
					}
					if (reply.Restart)
					{
						Thread.Sleep(100);
						lock (s_lock)
						{
							Listen(false);
							DropClients();
						}
						Console.WriteLine("restarting");
						Thread.Sleep(RESTART_MS);
						lock (s_lock)
						{
							Listen(true);
						}
					}
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
			}
			lock (s_lock)
			{
				s_clients.Remove(client);
			}
			client.Close();
			Console.WriteLine("disconnected");
		}

		/// <summary>
		/// A command is the ASCII name NUL-padded to 64 bytes, then its payload; terminal text
		/// ("SV", "0100ST") comes without padding.
		/// </summary>
		private static void SplitCommand(byte[] byCommand, out string strName, out byte[] byPayload)
		{
			int iNul = Array.IndexOf(byCommand, (byte) 0);
			int iNameLength = iNul >= 0 ? iNul : byCommand.Length;
			strName = Encoding.ASCII.GetString(byCommand, 0, iNameLength).Trim();
			int iPayloadStart = iNul >= 0 && iNul < HEADER_SIZE ? Math.Min(HEADER_SIZE, byCommand.Length) : byCommand.Length;
			byPayload = new byte[byCommand.Length - iPayloadStart];
			Array.Copy(byCommand, iPayloadStart, byPayload, 0, byPayload.Length);
		}

		private static byte[] ReadFrame(Stream stream)
		{
			byte[] byLength = ReadFully(stream, 4);
			if (byLength == null)
			{
				return null;
			}
			int iLength = BitConverter.ToInt32(byLength, 0);
			return iLength > 0 ? ReadFully(stream, iLength) : null;
		}

		private static byte[] ReadFully(Stream stream, int iCount)
		{
			byte[] byBuffer = new byte[iCount];
			int iRead = 0;
			while (iRead < iCount)
			{
				int iGot = stream.Read(byBuffer, iRead, iCount - iRead);
				if (iGot <= 0)
				{
					return null;
				}
				iRead += iGot;
			}
			return byBuffer;
		}

		private static void Write(TcpClient client, byte byType, byte[] byBody)
		{
			byte[] byFrame = new byte[5 + byBody.Length];
			BitConverter.GetBytes(1 + byBody.Length).CopyTo(byFrame, 0);
			byFrame[4] = byType;
			byBody.CopyTo(byFrame, 5);
			lock (client)
			{
				client.GetStream().Write(byFrame, 0, byFrame.Length);
			}
		}

		/// <summary>
		/// Sends an event frame to every connected client. Called under s_lock.
		/// </summary>
		private static void Push(byte byType, byte[] byBody)
		{
			foreach (TcpClient client in s_clients)
			{
				try
				{
					Write(client, byType, byBody);
				}
				catch (IOException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		/// <summary>
		/// Closes every connection. Called under s_lock.
		/// </summary>
		private static void DropClients()
		{
			foreach (TcpClient client in s_clients)
			{
				client.Close();
			}
			s_clients.Clear();
		}
	}
}
