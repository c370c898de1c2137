/*
 * Drives MainGUI against a loopback Server: it connects through the address box, sends protocol
 * lines and pumps the message loop until the views show them. It then checks the statistics, the
 * info labels, the message log and map pixels. Together the tests cover a whole game, connection
 * errors written to the error log, and how stuns and disqualifications are shown.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RidRVisualiser.Tests
{
	public class GameTests
	{
		[Fact]
		public void SpectatorSeesAWholeGame()
		{
			using (Server server = new Server())
			using (MainGUI gui = new MainGUI())
			{
				gui.Show();
				UI.Connect(gui, server.Address);
				Assert.Equal("Status: connected", UI.Text(gui, "Status_indicator"));
				server.Send("TEAMNAME Apollo 1", "POGING 2", "TEAMNAME Borealis 2", "INFO 500 4 3 2 5",
					"MAP 3 2 2", "R 0 0", "W 1 0",
					"GAMESTATE 4 7", "ROBOT 11 0 0 1", "ROBOT 21 2 1 3", "DISQUALIFIED 21", "CRYSTAL 1 2 1",
					"POGING 11", "GAMEEND");
				// Send accepts the spectator and reads its first line before it writes, so
				// FirstLine is already set here: the GUI opens with SPECTATE.
				Assert.Equal("SPECTATE", server.FirstLine);
				ListView robots = UI.Find<ListView>(gui, "RobotStatistics");
				// The listener thread fills the views through the UI thread, so the test pumps
				// until both robot rows exist and the last POGING has been shown.
				UI.PumpUntil(() => robots.Items.Count == 2 && robots.Items[0].SubItems[2].Text == "Disqualified");

				ListView teams = UI.Find<ListView>(gui, "TeamStatistics");
				Assert.Equal(2, teams.Items.Count);
				// The last cell lists a team's crystals as ", (x, y)", so CRYSTAL 1 2 1 gives
				// Apollo ", (2, 1)" and Borealis stays empty.
				Assert.Equal(new[] { "1", "Green", "Apollo", ", (2, 1)" }, Cells(teams.Items[0]));
				Assert.Equal(new[] { "2", "Blue", "Borealis", "" }, Cells(teams.Items[1]));
				Assert.Equal(new[] { "500", "4", "3", "2", "5" }, new[] { UI.Text(gui, "Rondetijd_info"),
					UI.Text(gui, "ZichtRadius_info"), UI.Text(gui, "LaserOplaad_info"),
					UI.Text(gui, "LaserActief_info"), UI.Text(gui, "StunHerstel_info") });
				// MoveCode_Info shows the second GAMESTATE argument, here 7.
				Assert.Equal("7", UI.Text(gui, "MoveCode_Info"));
				// DISQUALIFIED 21 leaves robot 21 Stunned, while POGING 11 marks robot 11
				// Disqualified.
				Assert.Equal(new[] { "11", "0,0", "Disqualified" }, Cells(robots.Items[0]));
				Assert.Equal(new[] { "21", "2,1", "Stunned" }, Cells(robots.Items[1]));
				// The log begins with a recording header, followed by every line that was
				// received, each ending in CRLF.
				Assert.StartsWith("Started Recording\r\nTEAMNAME Apollo 1\r\nPOGING 2\r\n", UI.Text(gui, "MessageList"));
				Assert.EndsWith("POGING 11\r\nGAMEEND\r\n", UI.Text(gui, "MessageList"));

				Control mapDraw = UI.Find<Control>(gui, "mapDraw1");
				using (Bitmap shot = new Bitmap(mapDraw.Width, mapDraw.Height))
				{
					mapDraw.DrawToBitmap(shot, new Rectangle(Point.Empty, mapDraw.Size));
					// Robot 11 stands on tile (0,0), and at 100 percent a tile is 16 pixels wide,
					// so (8,8) is that tile's centre.
					Color robot = shot.GetPixel(8, 8);
					Assert.True(robot.G > 200 && robot.R < 100, "team 1 is green: " + robot);
				}

				// While connected, the connect button disconnects.
				UI.Find<Button>(gui, "connect_button").PerformClick();
				Assert.Equal("Status: not connected", UI.Text(gui, "Status_indicator"));
				// Disconnect closes the connection.
				Assert.Null(server.Receive());
			}
		}

		[Fact]
		public void BrokenServersAndAddressesAreReportedAndLogged()
		{
			using (MainGUI gui = new MainGUI())
			{
				gui.Show();
				string log = UI.ErrorLog();
				using (Server server = new Server())
				{
					UI.Connect(gui, server.Address);
					// A first line that is not TEAMNAME ends the connection; reading only the part
					// of the log past its old length ignores entries from earlier runs.
					server.Send("MAP 1 1 0");
					UI.PumpUntil(() => UI.Text(gui, "Status_indicator") == "Status: connection closed");
				}
				Assert.Contains("Server did not start with sending Teamnames", UI.ErrorLog().Substring(log.Length));

				// The button reads Connect again, and Enter in the address box connects.
				log = UI.ErrorLog();
				UI.Find<TextBox>(gui, "IP_text").Text = "localhost";
				// With "localhost" and no port, the connect fails at once, so the status is
				// checked without pumping.
				UI.Press(UI.Find<TextBox>(gui, "IP_text"), Keys.Return);
				Assert.Equal("Status: connection failed", UI.Text(gui, "Status_indicator"));
				Assert.NotEqual(log, UI.ErrorLog());

				log = UI.ErrorLog();
				using (Server server = new Server())
				{
					UI.Connect(gui, server.Address);
					// R 2 0 lies outside a 2 by 2 map, which is logged as Map Corrupt.
					server.Send("TEAMNAME Apollo 1", "INFO 1 2 3 4 5", "MAP 2 2 1", "R 2 0");
					UI.PumpUntil(() => UI.Text(gui, "Status_indicator") == "Status: connection closed");
				}
				Assert.Contains("Map Corrupt", UI.ErrorLog().Substring(log.Length));

				using (Server server = new Server())
				{
					UI.Connect(gui, server.Address);
					server.Send("TEAMNAME Apollo 1", "INFO 1 2 3 4 5", "MAP 1 1 0", "GAMESTATE 1 1");
				}
				// The server is disposed before pumping, so its lines come first and the close
				// follows them.
				UI.PumpUntil(() => UI.Text(gui, "Status_indicator") == "Status: connection closed");
				// A new recording clears the message log.
				Assert.DoesNotContain("R 2 0", UI.Text(gui, "MessageList"));
			}
		}

		[Fact]
		public void StatisticsClearStunsAndDisqualifyTeams()
		{
			using (Server server = new Server())
			using (MainGUI gui = new MainGUI())
			{
				gui.Show();
				UI.Connect(gui, server.Address);
				server.Send("TEAMNAME Cygnus 3", "INFO 1 2 3 4 5", "MAP 1 1 0",
					"GAMESTATE 4 1", "ROBOT 31 0 0 0", "ROBOT 32 0 0 0", "ROBOT 33 0 0 0", "DISQUALIFIED 32");
				ListView robots = UI.Find<ListView>(gui, "RobotStatistics");
				// DISQUALIFIED 32 marks robot 32, in row 1, as Stunned.
				UI.PumpUntil(() => robots.Items.Count == 3 && robots.Items[1].SubItems[2].Text == "Stunned");

				server.Send("GAMESTATE 3 2", "ROBOT 31 0 0 0", "ROBOT 32 0 0 0", "ROBOT 33 0 0 0");
				UI.PumpUntil(() => UI.Text(gui, "MoveCode_Info") == "2");
				// The next GAMESTATE clears the stun, and the cell becomes a single space.
				Assert.Equal(" ", robots.Items[1].SubItems[2].Text);

				// Disqualified out of the rows' order, the team is still marked after the third.
				ListView teams = UI.Find<ListView>(gui, "TeamStatistics");
				server.Send("POGING 33", "POGING 32");
				UI.PumpUntil(() => robots.Items[1].SubItems[2].Text == "Disqualified");
				// With two of the three robots out, the team cell still shows the number 3.
				Assert.Equal("3", teams.Items[0].Text);
				server.Send("POGING 31");
				UI.PumpUntil(() => teams.Items[0].Text == "Disqualified");
			}
		}

		/// <summary>
		/// Copies the text of every subitem, the item's own text included, so that a whole row
		/// compares as one array.
		/// </summary>
		private static string[] Cells(ListViewItem item)
		{
			string[] cells = new string[item.SubItems.Count];
			for (int i = 0; i < cells.Length; i++)
				cells[i] = item.SubItems[i].Text;
			return cells;
		}
	}
}
