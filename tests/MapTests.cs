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
				TileType[,] map = new TileType[4, 3];
				map[1, 1] = TileType.ROAD;
				map[2, 1] = TileType.ROAD;
				controller.SetMap(map);
				GameState state = new GameState { Robots = new List<RobotInfo>(), Lasers = new List<LaserRange>() };
				state.Robots.Add(new RobotInfo { Team = 1, TeamRole = TeamRole.TEAM_LEADER, Orientation = RidR.Orientation.EAST, Position = new Position(2, 1) });
				controller.UpdateGS(state, new List<string>());
				Application.DoEvents();

				Control mapDraw = controller.Controls.Find("mapDraw1", true)[0];
				Assert.Equal(new Size(64, 48), mapDraw.Size);
				using (Bitmap shot = new Bitmap(mapDraw.Width, mapDraw.Height))
				using (Bitmap rift = new Bitmap("Rift.png"))
				{
					mapDraw.DrawToBitmap(shot, new Rectangle(Point.Empty, mapDraw.Size));
					Color robot = shot.GetPixel(2 * 16 + 8, 1 * 16 + 8);
					Assert.True(robot.G > 200 && robot.R < 100, "team 1 is green: " + robot);
					Assert.Equal(rift.GetPixel(0, 0), shot.GetPixel(8, 8));
				}

				((NumericUpDown)controller.Controls.Find("Zoom", true)[0]).Value = 200;
				Assert.Equal(new Size(128, 96), mapDraw.Size);
			}
		}
	}
}
