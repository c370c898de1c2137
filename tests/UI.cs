using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms wants its controls made and pumped on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RidRVisualiser.Tests
{
	/// <summary>
	/// Finds MainGUI's controls by name, presses keys and pumps the message loop.
	/// </summary>
	static class UI
	{
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		public static string Text(Control parent, string name)
		{
			return Find<Control>(parent, name).Text;
		}

		public static void Press(Control control, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(control, new object[] { new KeyEventArgs(key) });
		}

		public static void PumpUntil(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < 10000)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Application.DoEvents();
			Assert.True(done(), "timed out");
		}

		public static void Connect(MainGUI gui, string address)
		{
			Find<TextBox>(gui, "IP_text").Text = address;
			Find<Button>(gui, "connect_button").PerformClick();
		}

		public static string ErrorLog()
		{
			return File.Exists("RidRV_Error.log") ? File.ReadAllText("RidRV_Error.log") : "";
		}
	}

	/// <summary>
	/// A game server on 127.0.0.1 for one spectator, to which the test sends lines as it goes.
	/// </summary>
	class Server : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private TcpClient spectator;
		private StreamReader input;
		private StreamWriter output;
		public string FirstLine;

		public Server()
		{
			listener.Start();
		}

		public string Address
		{
			get { return "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public void Send(params string[] lines)
		{
			if (spectator == null)
			{
				spectator = listener.AcceptTcpClient();
				input = new StreamReader(spectator.GetStream());
				FirstLine = input.ReadLine();
				output = new StreamWriter(spectator.GetStream());
				output.AutoFlush = true;
			}
			foreach (string line in lines)
				output.WriteLine(line);
		}

		/// <summary>
		/// The spectator's next line, null once it has closed the connection; fails after 5 s.
		/// </summary>
		public string Receive()
		{
			spectator.ReceiveTimeout = 5000;
			return input.ReadLine();
		}

		public void Dispose()
		{
			if (spectator != null)
				spectator.Close();
			listener.Stop();
		}
	}
}
