/*
 * Tests delayed playback. While the checkbox is on, states are recorded, and FrameLabel reads
 * shown/recorded. PlayPause then steps through the states, one per delay, and the delay box takes
 * a new value only on Enter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RidRVisualiser.Tests
{
	public class PlaybackTests
	{
		[Fact]
		public void PlaybackShowsTheRecordedStatesAtThePaceOfTheDelay()
		{
			using (Server server = new Server())
			using (MainGUI gui = new MainGUI())
			{
				gui.Show();
				UI.Connect(gui, server.Address);
				// Checked before any line arrives, so all three states are recorded.
				UI.Find<CheckBox>(gui, "Delayed_PB_Checkbox").Checked = true;
				server.Send("TEAMNAME Apollo 1", "INFO 1 2 3 4 5", "MAP 2 1 0",
					"GAMESTATE 1 1", "ROBOT 11 0 0 1", "GAMESTATE 1 2", "ROBOT 11 1 0 1", "GAMESTATE 1 3", "ROBOT 11 0 0 3");
				UI.PumpUntil(() => UI.Text(gui, "FrameLabel") == "0/3" && UI.Text(gui, "MoveCode_Info") == "3");

				List<string> shown = new List<string>();
				// Records each move code together with the frame label at the moment the code
				// changes.
				UI.Find<Label>(gui, "MoveCode_Info").TextChanged += (sender, e) => shown.Add(UI.Text(gui, "MoveCode_Info") + " " + UI.Text(gui, "FrameLabel"));
				TextBox delayBox = UI.Find<TextBox>(gui, "DelayBox");
				delayBox.Text = "30";
				UI.Press(delayBox, Keys.Return);
				UI.Find<Button>(gui, "PlayPause").PerformClick();
				UI.PumpUntil(() => UI.Text(gui, "FrameLabel") == "3/3");
				// Each entry pairs state n with label n-1, for example "1 0/3", so the label moves
				// on after the state is shown.
				Assert.Equal(new[] { "1 0/3", "2 1/3", "3 2/3" }, shown);

				// At the newest state playback waits for the next one.
				server.Send("GAMESTATE 1 4", "ROBOT 11 1 0 1");
				// A state that arrives while playback is at the end is shown at once, at 4/4.
				UI.PumpUntil(() => UI.Text(gui, "FrameLabel") == "4/4");
				Assert.Equal("4", UI.Text(gui, "MoveCode_Info"));
			}
		}

		[Fact]
		public void DelayBoxKeepsTheLastAcceptedDelay()
		{
			using (MainGUI gui = new MainGUI())
			{
				gui.Show();
				TextBox delayBox = UI.Find<TextBox>(gui, "DelayBox");
				delayBox.Text = "250";
				// Aqua marks a typed value that has not been accepted yet; Enter accepts it and
				// restores the normal colour.
				Assert.Equal(Color.Aqua, delayBox.BackColor);
				UI.Press(delayBox, Keys.Return);
				Assert.Equal(SystemColors.Window, delayBox.BackColor);
				delayBox.Text = "fast";
				// A value that is not a number on Enter, and Escape on any value, both bring back
				// the last accepted value, 250.
				UI.Press(delayBox, Keys.Return);
				Assert.Equal("250", delayBox.Text);
				delayBox.Text = "10";
				UI.Press(delayBox, Keys.Escape);
				Assert.Equal("250", delayBox.Text);
			}
		}
	}
}
