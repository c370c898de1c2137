/*
 * Wraps the map drawing container together with a zoom box in percent (25 to 800, in steps of 25),
 * and passes each zoom change to the container as a float. SetMap and UpdateGS re-post themselves
 * with BeginInvoke when called off the UI thread, so they return before the control has changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RidR;

namespace RidRVisualiser
{
	/// <summary>
	/// Holds the scrolling map and a zoom control in percent. The listener thread calls SetMap and
	/// UpdateGS, which are moved onto the UI thread.
	/// </summary>
	public class MapController : UserControl
	{
		#region Form Code
		private MapDrawContainer mapDrawContainer1;
		private NumericUpDown Zoom;

		/// <summary>
		/// The 24-pixel top padding leaves room for the 20-pixel-high zoom box at (0,0), so the map
		/// container, which fills the rest, sits below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.mapDrawContainer1 = new RidRVisualiser.MapDrawContainer();
			this.Zoom = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.Zoom)).BeginInit();
			this.SuspendLayout();
			// 
			// mapDrawContainer1
			// 
			this.mapDrawContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mapDrawContainer1.Name = "mapDrawContainer1";
			this.mapDrawContainer1.TabIndex = 1;
			// 
			// Zoom
			// 
			this.Zoom.Location = new System.Drawing.Point(0, 0);
			this.Zoom.Size = new System.Drawing.Size(60, 20);
			this.Zoom.Increment = 25;
			this.Zoom.Minimum = 25;
			this.Zoom.Maximum = 800;
			this.Zoom.Value = 100;
			this.Zoom.Name = "Zoom";
			this.Zoom.TabIndex = 0;
			this.Zoom.ValueChanged += new System.EventHandler(this.Zoom_ValueChanged);
			// 
			// MapController
			// 
			this.Controls.Add(this.mapDrawContainer1);
			this.Controls.Add(this.Zoom);
			this.Name = "MapController";
			this.Padding = new System.Windows.Forms.Padding(0, 24, 0, 0);
			((System.ComponentModel.ISupportInitialize)(this.Zoom)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public MapController(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			// Passing the starting value of 100 here sets the container's zoom before any map
			// arrives.
			mapDrawContainer1.SetZoom((float)Zoom.Value);
		}

		private void Zoom_ValueChanged(object sender, System.EventArgs e)
		{
			mapDrawContainer1.SetZoom((float)Zoom.Value);
		}

		private delegate void MapSetter(TileType[,] map);

		public void SetMap(TileType[,] map)
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke queues this same method on the UI thread and returns at once, so the
				// listener is not held up; the queued call then takes the else branch.
				this.BeginInvoke(new MapSetter(this.SetMap), map);
			}
			else
			{
				mapDrawContainer1.SetMap(map);
				// The inner control is sized from the map, so the zoom is applied again.
				mapDrawContainer1.SetZoom((float)Zoom.Value);
			}
		}

		private delegate void Updater(GameState g, List<string> hits);

		public void UpdateGS(GameState g, List<string> hits)
		{
			if (this.InvokeRequired)
			{
				// Queued like SetMap, so the updates reach the map in the order in which they were
				// posted.
				this.BeginInvoke(new Updater(this.UpdateGS), g, hits);
			}
			else
			{
				mapDrawContainer1.UpdateGS(g, hits);
			}
		}
	}
}
