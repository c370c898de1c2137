/*
 * Checks MainGUI's title, the size and place of the play button image, and how the panels follow a
 * resize.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RidRVisualiser.Tests
{
	public class WindowTests
	{
		[Fact]
		public void StartShowsTheTitleAndThePlayImageWithTheControlsInTheWindow()
		{
			// The constructor that takes a string uses it as the window title.
			using (MainGUI gui = new MainGUI())
			using (MainGUI named = new MainGUI("Game 2"))
			{
				gui.Show();
				Assert.Equal("Robots in de Ruimte Visualiser", gui.Text);
				Assert.Equal("Game 2", named.Text);
				Button playPause = UI.Find<Button>(gui, "PlayPause");
				Assert.Equal(new Size(16, 16), playPause.BackgroundImage.Size);
				Assert.True(gui.ClientRectangle.Contains(playPause.Bounds), "Play/Pause in the window: " + playPause.Bounds);
			}
		}

		[Fact]
		public void ResizingKeepsTheMapTabsAndPlaybackControlsInPlace()
		{
			using (MainGUI gui = new MainGUI())
			{
				gui.Show();
				// Growing the form by 100 by 80 should move or stretch each control by its
				// distance to the bottom and right edges.
				gui.Size = new Size(gui.Width + 100, gui.Height + 80);
				Application.DoEvents();
				Control map = UI.Find<Control>(gui, "MapController");
				// The map keeps a 20-pixel margin on the right and 40 at the bottom.
				Assert.Equal(new Size(gui.Width - map.Left - 20, gui.Height - map.Top - 40), map.Size);
				Control tabs = UI.Find<Control>(gui, "InfoTab");
				// InfoTab ends 103 pixels above the form's bottom, and Statistics ends 24 pixels
				// inside the tab.
				Assert.Equal(gui.Height - tabs.Top - 103, tabs.Height);
				Assert.Equal(tabs.Height - UI.Find<Control>(gui, "Statistics").Top - 24, UI.Find<Control>(gui, "Statistics").Height);
				// PlayPause and the trackbar stay 73 pixels above the form's bottom, and the delay
				// box 100.
				Assert.Equal(gui.Height - 73, UI.Find<Control>(gui, "PlayPause").Top);
				Assert.Equal(gui.Height - 73, UI.Find<Control>(gui, "DelayedTrackbar").Top);
				Assert.Equal(gui.Height - 100, UI.Find<Control>(gui, "DelayBox").Top);
			}
		}
	}
}
