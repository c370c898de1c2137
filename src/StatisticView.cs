/*
 * Shows two list views fed by game events. Team rows hold the team number, colour name, team name
 * and crystal positions; robot rows are keyed by robot code and hold position and status.
 * UpdateGS, Reset, Disqualify and the private AddTeam and CrystalChange re-post themselves through
 * BeginInvoke when called off the UI thread, while the internal AddTeam and Crystal always post.
 * Posting is asynchronous, so callers return before the lists change, and the control's handle
 * must already exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RidR;

namespace RidRVisualiser
{
	public partial class StatisticView : UserControl
	{
		public StatisticView()
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		public void UpdateGS(GameState GS, List<String> hits)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Updater(this.UpdateGS), GS, hits);
			}
			else
			{
				// GS and hits must be non-null. A robot already listed is found by exact code text
				// and updated in place; otherwise a row is appended.
				foreach (RobotInfo r in GS.Robots)
				{
					ListViewItem l = null;
					bool found = false;
					for (int i = 0; i < RobotStatistics.Items.Count && !found; i++)
					{
						found = r.BotCode.Equals(RobotStatistics.Items[i].Text);
						if (found) l = RobotStatistics.Items[i];
					}
					if (found)
					{
						l.SubItems[1].Text = (r.Position.X) + "," + (r.Position.Y);
						// Disqualified stays once set; any other status is cleared on each update
						// and set to Stunned if the code appears in hits.
						if (l.SubItems[2].Text != "Disqualified")
						{
							l.SubItems[2].Text = " ";
							if (hits.Contains(r.BotCode)) l.SubItems[2].Text = "Stunned";
						}
					}
					else
					{
						l = new ListViewItem(r.BotCode);
						l.SubItems.Add((r.Position.X) + "," + (r.Position.Y));
						if (hits.Contains(r.BotCode)) l.SubItems.Add("Stunned");
						else l.SubItems.Add("");
						RobotStatistics.Items.Add(l);
					}
				}

				RobotStatistics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
				TeamStatistics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
		}

		public void ChangeVisibility(bool visible)
		{
			this.Visible = visible;
		}

		private delegate void Updater(GameState GS, List<String> hits);

		internal void AddTeam(string Teamname, string TeamNumber)
		{
			ListViewItem l = new ListViewItem(TeamNumber);
			switch (TeamNumber)
			{
				// Team 4 shares red with team 0, as MapDraw picks colours by team number modulo 4.
				case "0":
				case "4":
					l.SubItems.Add("Red"); break;
				case "1":
					l.SubItems.Add("Green"); break;
				case "2":
					l.SubItems.Add("Blue"); break;
				case "3":
					l.SubItems.Add("Yellow"); break;
			}
			l.SubItems.Add(Teamname);
			l.SubItems.Add("");
			// Always posted, even on the UI thread, so the row appears after the current message
			// finishes.
			this.BeginInvoke(new ListViewAdd(this.AddTeam), l);
		}

		private void AddTeam(ListViewItem l)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ListViewAdd(this.AddTeam), l);
			}
			else
			{
				TeamStatistics.Items.Add(l);
				TeamStatistics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
		}

		private delegate void ListViewAdd(ListViewItem l);

		internal void Crystal(string Team, string posX, string posY)
		{
			this.BeginInvoke(new ListViewChange3(this.CrystalChange), Team, posX, posY);
		}

		private void CrystalChange(string Team, string posX, string posY)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ListViewChange3(CrystalChange), Team, posX, posY);
			}
			else
			{
				for (int i = 0; i < TeamStatistics.Items.Count; i++)
				{
					// Matches the team number column exactly, so a team whose number was replaced
					// by Disqualified no longer collects crystals.
					if (Team.Equals(TeamStatistics.Items[i].Text))
					{
						ListViewItem.ListViewSubItem temp = TeamStatistics.Items[i].SubItems[3];
						// Each crystal is appended; from an empty cell, crystals at (3, 4) then
						// (5, 1) give ", (3, 4), (5, 1)".
						temp.Text = temp.Text + ", (" + posX + ", " + posY + ")";
					}
				}
			}
		}

		private delegate void ListViewChange3(string Team, string posX, string posY);

		internal void Reset()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new simpleAction(this.Reset));
			}
			else
			{
				TeamStatistics.Items.Clear();
				RobotStatistics.Items.Clear();
			}
		}

		private delegate void simpleAction();
		
		internal void Disqualify(string Team)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Disable(this.Disqualify), Team);
			}
			else
			{
				int hitrobot = 0;
				// Every row is scanned, so the team's disqualified robots are all counted.
				for (int i = 0; i < RobotStatistics.Items.Count; i++)
				{
					// Team must have at least two characters. Rows sharing its first character are
					// counted if they are disqualified, but only those also sharing its second
					// character are marked here; Team "12" marks codes starting with 12.
					if (Team[0].Equals(RobotStatistics.Items[i].Text[0]))
					{
						if (Team[1].Equals(RobotStatistics.Items[i].Text[1]))
						{
							RobotStatistics.Items[i].SubItems[2].Text = "Disqualified";
							RobotStatistics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
						}
						if (RobotStatistics.Items[i].SubItems[2].Text == "Disqualified") hitrobot++;
					}
				}
				// When exactly three such rows are disqualified, the team row whose number starts
				// with the same character has its number replaced by Disqualified.
				if (hitrobot == 3)
					for (int i = 0; i < TeamStatistics.Items.Count; i++)
						if (Team[0].Equals(TeamStatistics.Items[i].Text[0]))
						{
							TeamStatistics.Items[i].SubItems[0].Text = "Disqualified";
							TeamStatistics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
						}
			}
		}

		private delegate void Disable(string s);
	}
}
