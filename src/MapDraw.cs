/*
 * Renders a tile map with robots and laser beams as a zoomable WinForms control. SetMap stores the
 * grid, and BuildBackground turns it into a tile bitmap of 32 pixels per cell, along with four
 * team-coloured copies of each robot and laser sprite made by Recolor. UpdateGS or DemoGameState
 * supply a GameState. On the next paint, OnPaint copies the tile bitmap, stamps the robots and
 * beams onto that copy, and caches it until a different state object arrives. Every paint
 * stretches the cached image by the zoom factor set through SetZoom.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RidR;
using Orientation = RidR.Orientation;

namespace RidRVisualiser
{
	public class MapDraw : UserControl
	{
		/// <summary>
		/// At 100 percent zoom each 32-pixel tile is drawn 16 pixels wide.
		/// </summary>
		private const float baseScale = 0.50f;
		/// <summary>
		/// Current draw factor, set only by SetZoom; it starts at 0, so the map is drawn zero-sized
		/// until SetZoom runs.
		/// </summary>
		private float scale;
		#region Map structures.
		/// <summary>
		/// Tile grid indexed [x, y]: the first dimension is the column, the second the row.
		/// </summary>
		TileType[,] Map;
		Bitmap Background;
		/// <summary>
		/// Copy of Background with the robots and lasers of oldGameState drawn on it; null until a
		/// state is first painted.
		/// </summary>
		Bitmap GameStateBackground;
		/// <summary>
		/// Each sprite array holds four tinted copies, indexed by team number modulo 4.
		/// </summary>
		Bitmap[] RobotLeaders;
		Bitmap[] RobotBodyGuards;
		Bitmap[] LaserStarts;
		Bitmap[] LaserMids;
		Bitmap[] LaserEnds;
		GameState currentState;
		/// <summary>
		/// The state last drawn into GameStateBackground; OnPaint compares it by reference with
		/// currentState to decide whether to redraw.
		/// </summary>
		GameState oldGameState;
		#endregion

		#region Form addition
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		public MapDraw()
		{
			InitializeComponent();
			// ResizeRedraw makes every resize repaint the whole control, and double buffering
			// hides the intermediate drawing.
			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw, true);
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#region Interleaved class stuff
		/// <summary>
		/// Needs Map set first, as SetMap does; it loads the PNG sprites by relative path, so they
		/// must sit in the working directory.
		/// </summary>
		void BuildBackground()
		{
			#region Initialisation of robot images
			// The sprites of an earlier map are released before they are replaced.
			if (RobotLeaders != null)
				foreach (Bitmap[] sprites in new Bitmap[][] { RobotLeaders, RobotBodyGuards, LaserStarts, LaserMids, LaserEnds })
					foreach (Bitmap sprite in sprites)
						sprite.Dispose();
			RobotLeaders = new Bitmap[4];
			RobotBodyGuards = new Bitmap[4];
			LaserStarts = new Bitmap[4];
			LaserMids = new Bitmap[4];
			LaserEnds = new Bitmap[4];
			Bitmap Robot = new Bitmap("Robot.png");
			Bitmap RobotBG = new Bitmap("RobotBG2.png");
			Bitmap LaserStart = new Bitmap("LaserStart2.png");
			Bitmap LaserMid = new Bitmap("LaserMid2.png");
			Bitmap LaserEnd = new Bitmap("LaserEnd2.png");
			// Team colours in index order; StatisticView labels teams 0 to 3 as Red, Green, Blue
			// and Yellow, so this order must stay in step with it.
			Color[] BotColors = new Color[]{
				Color.FromArgb(0xFF,0x00,0x2F),
				Color.FromArgb(0x00,0xFF,0x1A),
				Color.FromArgb(0x00,0x77,0xFF),
				Color.FromArgb(0xFF,0xE6,0x00)
			};
			for (int i = 0; i < 4; i++)
			{
				// Robot sprites tint only grey pixels, so their coloured details keep their
				// colour, while laser sprites tint every visible pixel.
				RobotLeaders[i] = Recolor(Robot, BotColors[i]);
				RobotBodyGuards[i] = Recolor(RobotBG, BotColors[i]);
				LaserStarts[i] = Recolor(LaserStart, BotColors[i], true);
				LaserMids[i] = Recolor(LaserMid, BotColors[i],true);
				LaserEnds[i] = Recolor(LaserEnd, BotColors[i],true);
			}
			// Recolor works on copies, so the loaded source images can be released here.
			Robot.Dispose();
			RobotBG.Dispose();
			LaserStart.Dispose();
			LaserMid.Dispose();
			LaserEnd.Dispose();
			#endregion
			#region Initialisation of Background
			Bitmap Floor = new Bitmap("Floor.png");
			Bitmap Rift = new Bitmap("Rift.png");
			Bitmap Wall = new Bitmap("Wall.png");
			Bitmap Crystal = new Bitmap("Crystal.png");
			// Each tile becomes a 32 by 32 pixel block; a 10 by 8 map gives a 320 by 256 bitmap.
			int Width = Map.GetLength(0);
			int Height = Map.GetLength(1);
			if (Background != null)
				Background.Dispose();
			Background = new Bitmap(Width * 32, Height * 32);
			// Matching the tile DPI keeps DrawImage(image, x, y) from rescaling the 32-pixel tiles
			// when their resolution differs from the bitmap's.
			Background.SetResolution(Floor.HorizontalResolution,Floor.VerticalResolution);
			using (Graphics g = Graphics.FromImage(Background))
			{
				for (int i = 0; i < Width; i++)
				{
					for (int j = 0; j < Height; j++)
					{
						// Any tile other than RIFT or WALL, CRYSTAL included, gets floor
						// underneath; a crystal is then drawn over that floor.
						Bitmap Temp = Floor;
						if (Map[i, j] == TileType.RIFT)
							Temp = Rift;
						else if (Map[i, j] == TileType.WALL)
							Temp = Wall;
						g.DrawImage(Temp, i * 32, j * 32);
						if (Map[i, j] == TileType.CRYSTAL)
							g.DrawImage(Crystal, i * 32, j * 32);
					}
				}
			}
			Floor.Dispose();
			Rift.Dispose();
			Wall.Dispose();
			Crystal.Dispose();
			#endregion
		}
		/// <summary>
		/// Rebuilds the overlay image only when a new state object has arrived, then draws
		/// whichever image exists, stretched by scale.
		/// </summary>
		protected override void OnPaint(PaintEventArgs paintEvnt)
		{
			base.OnPaint(paintEvnt);
			Graphics graph = paintEvnt.Graphics;
			if (Background != null)
			{
				// Reference comparison: changing the lists inside an already drawn GameState does
				// not trigger a redraw; a new GameState object must be passed.
				if (currentState != null && currentState != oldGameState)
				{
					if (GameStateBackground != null)
						GameStateBackground.Dispose();
					// Overlays go on a copy, so Background keeps only tiles for the next state.
					GameStateBackground = new Bitmap(Background);
					GameStateBackground.SetResolution(Background.HorizontalResolution, Background.VerticalResolution);

					using (Graphics g = Graphics.FromImage(GameStateBackground))
					{
						foreach (RobotInfo robot in currentState.Robots)
							using (Bitmap rotatedImage = new Bitmap(RobotLeaders[0].Width, RobotLeaders[0].Height))
							{
								rotatedImage.SetResolution(RobotLeaders[0].HorizontalResolution, RobotLeaders[0].VerticalResolution);
								Graphics rotator = Graphics.FromImage(rotatedImage);

								// TEAM_LEADER gets the leader sprite; BODYGUARD, NONE and any
								// other role get the bodyguard sprite.
								Bitmap temp;
								if (robot.TeamRole == TeamRole.TEAM_LEADER)
									temp = RobotLeaders[robot.Team % 4];
								else
									temp = RobotBodyGuards[robot.Team % 4];

								rotator.DrawImage(temp, 0, 0);
								rotator.Dispose();

								// Sprites face east, so EAST needs no turn; RotateFlip turns
								// clockwise, so 270 degrees points north and 90 points south.
								if (robot.Orientation == Orientation.NORTH)
									rotatedImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
								if (robot.Orientation == Orientation.WEST)
									rotatedImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
								if (robot.Orientation == Orientation.SOUTH)
									rotatedImage.RotateFlip(RotateFlipType.Rotate90FlipNone);

								// A robot at cell (4, 4) lands at pixel (128, 128) of the unscaled
								// image.
								g.DrawImage(rotatedImage, 32 * robot.Position.X, 32 * robot.Position.Y);
							}
						// Beams are drawn after robots, so they lie on top of any robot on the
						// same cells.
						foreach (LaserRange laser in currentState.Lasers)
						{
							// The sprites are copied before rotating, so the shared team sprites
							// stay east-facing for later beams.
							using (Bitmap LaserStart_t = new Bitmap(LaserStarts[laser.TeamId % 4]))
							using (Bitmap LaserMid_t = new Bitmap(LaserMids[laser.TeamId % 4]))
							using (Bitmap LaserEnd_t = new Bitmap(LaserEnds[laser.TeamId % 4]))
							{
								LaserStart_t.SetResolution(LaserStarts[0].HorizontalResolution, LaserStarts[0].VerticalResolution);
								LaserMid_t.SetResolution(LaserMids[0].HorizontalResolution, LaserMids[0].VerticalResolution);
								LaserEnd_t.SetResolution(LaserEnds[0].HorizontalResolution, LaserEnds[0].VerticalResolution);
								// Rotate--------------
								int Start_X = laser.StartPoint.X;
								// Start and end are swapped where needed so both mid loops count
								// upward; the sprites are rotated to face the beam's direction
								// instead.
								int End_X = laser.EndPoint.X;
								int Start_Y = laser.StartPoint.Y;
								int End_Y = laser.EndPoint.Y;
								// A beam running up, toward smaller Y, turns its sprites to face
								// north.
								if (laser.StartPoint.Y > laser.EndPoint.Y)
								{
									Start_Y = End_Y;
									End_Y = laser.StartPoint.Y;
									LaserStart_t.RotateFlip(RotateFlipType.Rotate270FlipNone);
									LaserMid_t.RotateFlip(RotateFlipType.Rotate270FlipNone);
									LaserEnd_t.RotateFlip(RotateFlipType.Rotate270FlipNone);
								}
								// A beam running left turns its sprites to face west.
								if (laser.StartPoint.X > laser.EndPoint.X)
								{
									Start_X = End_X;
									End_X = laser.StartPoint.X;
									LaserStart_t.RotateFlip(RotateFlipType.Rotate180FlipNone);
									LaserMid_t.RotateFlip(RotateFlipType.Rotate180FlipNone);
									LaserEnd_t.RotateFlip(RotateFlipType.Rotate180FlipNone);
								}
								// A beam running down turns its sprites to face south; a rightward
								// beam keeps the east-facing sprites.
								if (laser.StartPoint.Y < laser.EndPoint.Y)
								{
									LaserStart_t.RotateFlip(RotateFlipType.Rotate90FlipNone);
									LaserMid_t.RotateFlip(RotateFlipType.Rotate90FlipNone);
									LaserEnd_t.RotateFlip(RotateFlipType.Rotate90FlipNone);
								}
								// Draw---------------------
								g.DrawImage(LaserStart_t, 32 * laser.StartPoint.X, 32 * laser.StartPoint.Y);
								// Beams are straight: the horizontal loop draws on the end row and
								// the vertical loop on the start column, and one of them has no
								// steps. For (3, 2) to (7, 2), mids go at x = 4, 5 and 6; for (3,
								// 4) to (3, 5), neither loop draws.
								for (int i = Start_X + 1; i < End_X; i++)
									g.DrawImage(LaserMid_t, 32 * i, 32 * laser.EndPoint.Y);
								for (int i = Start_Y + 1; i < End_Y; i++)
									g.DrawImage(LaserMid_t, 32 * laser.StartPoint.X, 32 * i);
								// The start and end caps use the original points, not the swapped
								// ones, so each cap sits at its own end of the beam.
								g.DrawImage(LaserEnd_t, 32 * laser.EndPoint.X, 32 * laser.EndPoint.Y);
							}
						}
						// Marks this state as drawn, so later paints reuse the cached image.
						oldGameState = currentState;
					}
				}
				// Before any state has been painted, only the bare tile map is shown.
				if (GameStateBackground == null)
					graph.DrawImage(Background, 0, 0, (int)(scale * Background.Size.Width), (int)(scale * Background.Size.Height));
				else
					graph.DrawImage(GameStateBackground, 0, 0, (int)(scale * GameStateBackground.Size.Width), (int)(scale * GameStateBackground.Size.Height));
			}
		}
		/// <summary>
		/// Fills currentState with four robots, one per team colour and orientation, plus one
		/// horizontal and one vertical beam; it does not invalidate, so the caller must trigger a
		/// repaint.
		/// </summary>
		public void DemoGameState()
		{
			currentState = new GameState();
			currentState.Robots = new List<RobotInfo>();
			currentState.Lasers = new List<LaserRange>();
			currentState.Robots.Add(new RobotInfo { Team = 0, TeamRole = TeamRole.TEAM_LEADER, Orientation = Orientation.NORTH, Position = new Position(1, 1) });
			currentState.Robots.Add(new RobotInfo { Team = 1, TeamRole=TeamRole.BODYGUARD, Orientation = Orientation.EAST, Position = new Position(2, 2) });
			currentState.Robots.Add(new RobotInfo { Team = 2, TeamRole = TeamRole.NONE, Orientation = Orientation.SOUTH, Position = new Position(3, 3) });
			currentState.Robots.Add(new RobotInfo { Team = 3, TeamRole = TeamRole.TEAM_LEADER, Orientation = Orientation.WEST, Position = new Position(4, 4) });
			currentState.Lasers.Add(new LaserRange { StartPoint = new Position(3, 2), EndPoint = new Position(7, 2),TeamId=1 });
			currentState.Lasers.Add(new LaserRange { StartPoint = new Position(3, 4), EndPoint = new Position(3, 5),TeamId=2 });
		}
		public void SetZoom(float percent)
		{
			// For example, 100 gives 0.5 and 200 gives 1.0, the sprites' own size.
			scale = percent / 100 * baseScale;
			this.Invalidate();
		}
		public float GetScale()
		{
			return scale;
		}
		/// <summary>
		/// Builds and displays the background of the map and
		/// returns the size of the drawed map in pixels.
		/// </summary>
		/// <param name="map">the map to draw on the background</param>
		/// <returns></returns>
		public Size SetMap(TileType[,] map)
		{
			Map = map;
			BuildBackground();
			if (Background != null)
			{
				// The returned size is unscaled; MapDrawContainer multiplies it by GetScale to
				// size the control.
				this.Invalidate();
				return Background.Size;
			}
			return new Size(2, 2);
		}
		#endregion
		#region Graphics-related code
		/// <summary>
		/// Recolors all the pixels of the image to with the specified color.
		/// </summary>
		/// <param name="image">the bitmap to recolor</param>
		/// <param name="c">the new color of the bitmap</param>
		/// <param name="colorall">if colorall is true it will apply the color to color pixels, else it
		/// will only apply the color if the pixel is grey</param>
		/// <returns>A recolorded bitmap</returns>
		public static Bitmap Recolor(Bitmap image, Color c, bool colorall = false)
		{
			// Works on a copy, leaving the input bitmap unchanged; the caller owns and disposes
			// the result.
			Bitmap image2 = new Bitmap(image);
			image2.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			for (int i = 0; i < image2.Size.Width; i++)
				for (int j = 0; j < image2.Size.Height; j++)
				{
					Color p = image2.GetPixel(i, j);
					// && binds tighter than ||: fully transparent pixels are always skipped, and
					// coloured pixels are skipped only when colorall is false.
					if (p.A == 0 || (p.R != p.G || p.G != p.B) && !colorall)
						continue;
					// GetHue gives degrees from 0 to 360, scaled here to the 0 to 1 range
					// HSB_to_RGB expects. Hue and saturation come from the target colour,
					// brightness and alpha from the pixel, so shading survives.
					float hue = c.GetHue() / 360;
					float sat = c.GetSaturation();
					float bri = p.GetBrightness();
					Color Pixel = HSB_to_RGB(hue, sat, bri, p.A);
					image2.SetPixel(i, j, Pixel);
				}
			return image2;
		}
		/// <summary>
		/// Converts a hue saturation brightness representation of
		/// a color to its RGB representation.
		/// </summary>
		/// <param name="h">the hue</param>
		/// <param name="s">the saturation</param>
		/// <param name="br">the brightness</param>
		/// <returns>the RGB color</returns>
		public static Color HSB_to_RGB(float h, float s, float br, int alpha)
		{
			double r = 0;
			double g = 0;
			double b = 0;

			// Zero lightness is black whatever the hue; zero saturation is grey at the given
			// lightness.
			if (br == 0)
				r = g = b = 0;
			else if (s == 0)
				r = g = b = br;
			else
			{
				// This is the HSL conversion, so br is lightness, the measure Color.GetBrightness
				// returns. Worked case: h = 0, s = 1, br = 0.5 gives temp2 = 1 and temp1 = 0. The
				// R, G and B offsets 1/3, 0 and 2/3 (after wrapping) select temp2, temp1 and
				// temp1, so the result is (255, 0, 0).
				double temp2 = ((br <= 0.5) ? br * (1.0 + s) : br + s - br * s);
				double temp1 = 2 * br - temp2;

				// Red, green and blue sample the hue a third of a turn apart.
				double[] temp = new double[] { h + 1.0 / 3, h, h - 1.0 / 3 };
				double[] Colours = new double[3];

				for (int i = 0; i < 3; i++)
				{
					// Wraps the offsets back into 0 to 1, so -1/3 becomes 2/3.
					if (temp[i] < 0)
						temp[i] += 1.0f;
					if (temp[i] > 1)
						temp[i] -= 1.0f;

					if (6 * temp[i] < 1)
						Colours[i] = temp1 + (temp2 - temp1) * temp[i] * 6.0f;
					else if (2 * temp[i] < 1)
						Colours[i] = temp2;
					else if (3 * temp[i] < 2)
						Colours[i] = (temp1 + (temp2 - temp1) * ((2.0 / 3) - temp[i]) * 6.0f);
					else
						Colours[i] = temp1;
				}
				r = Colours[0];
				g = Colours[1];
				b = Colours[2];
			}
			// Channels are truncated, so 0.5 gives 127 rather than 128.
			return Color.FromArgb(alpha, (int)(255 * r), (int)(255 * g), (int)(255 * b));
		}
		#endregion

		/// <summary>
		/// Passing null for both arguments releases both bitmaps and forgets both states, so
		/// nothing is drawn until SetMap builds a new background. Otherwise hits is not used here,
		/// and g just becomes the state for the next paint.
		/// </summary>
		internal void UpdateGS(GameState g, List<string> hits)
		{
			if (g == null && hits == null)
			{
				if (Background != null)
					Background.Dispose();
				if (GameStateBackground != null)
					GameStateBackground.Dispose();
				Background = null;
				GameStateBackground = null;
				currentState = null;
				oldGameState = null;
			}
			currentState = g;
			this.Invalidate();
		}
	}
}
