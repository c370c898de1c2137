// A plain stand-in for the game server, which is not part of this project: it replays a recorded
// game from a transcript file to each spectator that connects, listening on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RidRVisualiser.Stubs
{
	static class GameServer
	{
		/// <summary>
		/// GameServer transcript [port, default 1234] [ms before each GAMESTATE, default 500]
		/// </summary>
		static void Main(string[] args)
		{
			string[] transcript = File.ReadAllLines(args[0]);
			int port = args.Length > 1 ? int.Parse(args[1]) : 1234;
			int wait = args.Length > 2 ? int.Parse(args[2]) : 500;

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("Replaying " + args[0] + " on 127.0.0.1:" + port);
			while (true)
			{
				using (TcpClient spectator = listener.AcceptTcpClient())
				{
					try
					{
						StreamReader input = new StreamReader(spectator.GetStream());
						StreamWriter output = new StreamWriter(spectator.GetStream());
						output.AutoFlush = true;
						Console.WriteLine("Spectator says: " + input.ReadLine());
						foreach (string line in transcript)
						{
							if (line.StartsWith("GAMESTATE"))
								Thread.Sleep(wait);
							output.WriteLine(line);
						}
						Console.WriteLine("Game sent, connection closed");
					}
					catch (IOException error)
					{
						Console.WriteLine("Spectator left: " + error.Message);
					}
				}
			}
		}
	}
}
