using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RidR;

namespace RidRVisualiser
{
	public class MapDrawContainer : UserControl
	{
		#region Interleaved class variables

		/// <summary>
		/// Holds the unscaled map size in pixels, which is multiplied by the zoom to size the inner
		/// control so the container can scroll.
		/// </summary>
		Size maxMap = new Size(2,2);
		#endregion
		#region Form Code
		private System.ComponentModel.IContainer components = null;
		private MapDraw mapDraw1;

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
			this.mapDraw1 = new RidRVisualiser.MapDraw();
			this.SuspendLayout();
			// 
			// mapDraw1
			// 
			this.mapDraw1.Location = new System.Drawing.Point(0, 0);
			this.mapDraw1.Name = "mapDraw1";
			this.mapDraw1.Size = new System.Drawing.Size(150, 150);
			this.mapDraw1.TabIndex = 0;
			// 
			// ScrollingMapDraw
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.mapDraw1);
			this.Name = "ScrollingMapDraw";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		#region Interleaved class code
		public MapDrawContainer()
		{
			InitializeComponent();
		}
		public void SetMap(TileType[,] map)
		{
			maxMap = mapDraw1.SetMap(map);
		}
		#endregion

		public void SetZoom(float percent)
		{
			mapDraw1.SetZoom(percent);
			// SetZoom must run first because the size is computed from the new scale.
			mapDraw1.Size = new Size((int)(maxMap.Width * mapDraw1.GetScale()),
				(int)(maxMap.Height * mapDraw1.GetScale()));
		}

		internal void InvalidateAll()
		{
			mapDraw1.Invalidate();
			this.Invalidate();
		}

		public void UpdateGS(GameState g, List<string> hits)
		{
			mapDraw1.UpdateGS(g, hits);
		}
	}
}
