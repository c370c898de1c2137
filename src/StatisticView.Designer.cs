namespace RidRVisualiser
{
	partial class StatisticView
	{
		private System.Windows.Forms.ListView TeamStatistics;
		private System.Windows.Forms.ColumnHeader TeamNrHeader;
		private System.Windows.Forms.ColumnHeader TeamNameHeader;
		private System.Windows.Forms.ColumnHeader CrystalTaggedHeader;
		private System.Windows.Forms.ListView RobotStatistics;
		private System.Windows.Forms.ColumnHeader RobotCodeHeader;
		private System.Windows.Forms.ColumnHeader RobotPositionHeader;
		private System.Windows.Forms.ColumnHeader StunnedHeader;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ColumnHeader ColorHeader;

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
			this.TeamStatistics = new System.Windows.Forms.ListView();
			this.TeamNrHeader = new System.Windows.Forms.ColumnHeader();
			this.ColorHeader = new System.Windows.Forms.ColumnHeader();
			this.TeamNameHeader = new System.Windows.Forms.ColumnHeader();
			this.CrystalTaggedHeader = new System.Windows.Forms.ColumnHeader();
			this.RobotStatistics = new System.Windows.Forms.ListView();
			this.RobotCodeHeader = new System.Windows.Forms.ColumnHeader();
			this.RobotPositionHeader = new System.Windows.Forms.ColumnHeader();
			this.StunnedHeader = new System.Windows.Forms.ColumnHeader();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// TeamStatistics
			// 
			this.TeamStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.TeamNrHeader,
				this.ColorHeader,
				this.TeamNameHeader,
				this.CrystalTaggedHeader});
			this.TeamStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TeamStatistics.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.TeamStatistics.Location = new System.Drawing.Point(0, 0);
			this.TeamStatistics.Name = "TeamStatistics";
			this.TeamStatistics.Size = new System.Drawing.Size(174, 183);
			this.TeamStatistics.TabIndex = 0;
			this.TeamStatistics.UseCompatibleStateImageBehavior = false;
			this.TeamStatistics.View = System.Windows.Forms.View.Details;
			// 
			// TeamNrHeader
			// 
			this.TeamNrHeader.Text = "Team nr";
			this.TeamNrHeader.Width = 45;
			// 
			// ColorHeader
			// 
			this.ColorHeader.Text = "Color";
			this.ColorHeader.Width = 37;
			// 
			// TeamNameHeader
			// 
			this.TeamNameHeader.Text = "TeamName";
			this.TeamNameHeader.Width = 62;
			// 
			// CrystalTaggedHeader
			// 
			this.CrystalTaggedHeader.Text = "Crystals Tagged";
			this.CrystalTaggedHeader.Width = 61;
			// 
			// RobotStatistics
			// 
			this.RobotStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.RobotCodeHeader,
				this.RobotPositionHeader,
				this.StunnedHeader});
			this.RobotStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RobotStatistics.GridLines = true;
			this.RobotStatistics.Location = new System.Drawing.Point(0, 0);
			this.RobotStatistics.Name = "RobotStatistics";
			this.RobotStatistics.Size = new System.Drawing.Size(174, 179);
			this.RobotStatistics.TabIndex = 0;
			this.RobotStatistics.UseCompatibleStateImageBehavior = false;
			this.RobotStatistics.View = System.Windows.Forms.View.Details;
			// 
			// RobotCodeHeader
			// 
			this.RobotCodeHeader.Text = "RobotCode";
			this.RobotCodeHeader.Width = 68;
			// 
			// RobotPositionHeader
			// 
			this.RobotPositionHeader.Text = "Position";
			this.RobotPositionHeader.Width = 62;
			// 
			// StunnedHeader
			// 
			this.StunnedHeader.Text = "Stunned?";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.TeamStatistics);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.RobotStatistics);
			this.splitContainer1.Size = new System.Drawing.Size(174, 366);
			this.splitContainer1.SplitterDistance = 183;
			this.splitContainer1.TabIndex = 1;
			// 
			// StatisticView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "StatisticView";
			this.Size = new System.Drawing.Size(174, 366);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
