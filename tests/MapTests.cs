/*
 * Builds map controls directly inside a form and checks their size and pixels. At 100 percent zoom
 * tiles are 16 pixels, tiles left unset draw from the rift image, and robots take their team
 * colour. Changing the zoom box rescales the drawing control, and the demo state shows four team
 * colours and two lasers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RidR;
using Xunit;

namespace RidRVisualiser.Tests
{
	public class MapTests
	{
		[Fact]
		public void MapDrawsTilesAndRobotsAndFollowsTheZoom()
		{
			using (Form form = new Form())
			{
				MapController controller = new MapController(new Container());
				form.Controls.Add(controller);
				form.Show();
				// The array is indexed [x, y], so this map is 4 wide and 3 high; each tile not set
				// here keeps RIFT, the default.
				TileType[,] map = new TileType[4, 3];
				map[1, 1] = TileType.ROAD;
				map[2, 1] = TileType.ROAD;
				controller.SetMap(map);
				GameState state = new GameState { Robots = new List<RobotInfo>(), Lasers = new List<LaserRange>() };
				state.Robots.Add(new RobotInfo { Team = 1, TeamRole = TeamRole.TEAM_LEADER, Orientation = RidR.Orientation.EAST, Position = new Position(2, 1) });
				controller.UpdateGS(state, new List<string>());
				// Both calls were made on the UI thread, so nothing was queued; DoEvents lets
				// layout and painting settle.
				Application.DoEvents();

				Control mapDraw = controller.Controls.Find("mapDraw1", true)[0];
				// 4 by 3 tiles at 16 pixels each give 64 by 48.
				Assert.Equal(new Size(64, 48), mapDraw.Size);
				using (Bitmap shot = new Bitmap(mapDraw.Width, mapDraw.Height))
				using (Bitmap rift = new Bitmap("Rift.png"))
				{
					mapDraw.DrawToBitmap(shot, new Rectangle(Point.Empty, mapDraw.Size));
					// The robot is on (2,1), whose centre is (2*16+8, 1*16+8) = (40, 24).
					Color robot = shot.GetPixel(2 * 16 + 8, 1 * 16 + 8);
					Assert.True(robot.G > 200 && robot.R < 100, "team 1 is green: " + robot);
					// Tile (0,0) was never set, so it stays RIFT and is drawn from Rift.png.
					Assert.Equal(rift.GetPixel(0, 0), shot.GetPixel(8, 8));
				}

				((NumericUpDown)controller.Controls.Find("Zoom", true)[0]).Value = 200;
				// At 200 percent the same map doubles to 128 by 96.
				Assert.Equal(new Size(128, 96), mapDraw.Size);
			}
		}

		[Fact]
		public void DemoGameStateShowsEveryTeamAndBothLasers()
		{
			using (Form form = new Form())
			{
				MapDraw mapDraw = new MapDraw();
				form.Controls.Add(mapDraw);
				form.Show();
				// SetMap returns the drawing size for the map, and the test applies it to the
				// control itself.
				mapDraw.Size = mapDraw.SetMap(new TileType[8, 6]);
				// At 200 percent tiles are 32 pixels, so (48,48) is the centre of tile (1,1),
				// (80,80) of tile (2,2), and so on.
				mapDraw.SetZoom(200);
				mapDraw.DemoGameState();
				using (Bitmap shot = new Bitmap(mapDraw.Width, mapDraw.Height))
				{
					mapDraw.DrawToBitmap(shot, new Rectangle(Point.Empty, mapDraw.Size));
					Color[] colours = { shot.GetPixel(48, 48), shot.GetPixel(80, 80), shot.GetPixel(112, 112), shot.GetPixel(144, 144) };
					Assert.True(colours[0].R > 200 && colours[0].G < 100, "team 0 is red: " + colours[0]);
					Assert.True(colours[1].G > 200 && colours[1].R < 100, "team 1 is green: " + colours[1]);
					Assert.True(colours[2].B > 200 && colours[2].R < 100, "team 2 is blue: " + colours[2]);
					Assert.True(colours[3].R > 200 && colours[3].G > 200 && colours[3].B < 100, "team 3 is yellow: " + colours[3]);
					// The centre of tile (5,2) is (5*32+16, 2*32+16) = (176, 80).
					Color laser = shot.GetPixel(5 * 32 + 16, 2 * 32 + 16);
					Assert.True(laser.G > laser.R && laser.G > laser.B, "team 1's laser: " + laser);
					laser = shot.GetPixel(3 * 32 + 16, 5 * 32 + 16);
					Assert.True(laser.B > laser.R && laser.B > laser.G, "team 2's laser: " + laser);
				}
			}
		}
	}
}
