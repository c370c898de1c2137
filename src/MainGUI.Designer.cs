namespace RidRVisualiser
{
    partial class MainGUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainGUI));
            this.ServerInfo = new System.Windows.Forms.Label();
            this.IP_text = new System.Windows.Forms.TextBox();
            this.connect_button = new System.Windows.Forms.Button();
            this.Status_indicator = new System.Windows.Forms.Label();
            this.RondeTijd_label = new System.Windows.Forms.Label();
            this.ZichtRadius_label = new System.Windows.Forms.Label();
            this.LaserOplaad_label = new System.Windows.Forms.Label();
            this.LaserActief_label = new System.Windows.Forms.Label();
            this.StunHerstel_label = new System.Windows.Forms.Label();
            this.Rondetijd_info = new System.Windows.Forms.Label();
            this.ZichtRadius_info = new System.Windows.Forms.Label();
            this.LaserOplaad_info = new System.Windows.Forms.Label();
            this.LaserActief_info = new System.Windows.Forms.Label();
            this.StunHerstel_info = new System.Windows.Forms.Label();
            this.MoveCode_Info = new System.Windows.Forms.Label();
            this.MoveCode_Label = new System.Windows.Forms.Label();
            this.InfoTab = new System.Windows.Forms.TabControl();
            this.Statistic_Tab = new System.Windows.Forms.TabPage();
            this.Statistics = new RidRVisualiser.StatisticView();
            this.Message_Tab = new System.Windows.Forms.TabPage();
            this.MessageList = new System.Windows.Forms.TextBox();
            this.Vertraging_Label = new System.Windows.Forms.Label();
            this.DelayBox = new System.Windows.Forms.TextBox();
            this.ms_label = new System.Windows.Forms.Label();
            this.PlayPause = new System.Windows.Forms.Button();
            this.Delayed_PB_Checkbox = new System.Windows.Forms.CheckBox();
            this.DelayedTrackbar = new System.Windows.Forms.TrackBar();
            this.FrameLabel = new System.Windows.Forms.Label();
            this.MapController = new RidRVisualiser.MapController(this.components);
            this.Progress_Tab = new System.Windows.Forms.TabPage();
            this.InfoTab.SuspendLayout();
            this.Statistic_Tab.SuspendLayout();
            this.Message_Tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayedTrackbar)).BeginInit();
            this.SuspendLayout();
            // 
            // ServerInfo
            // 
            this.ServerInfo.AutoSize = true;
            this.ServerInfo.Location = new System.Drawing.Point(12, 9);
            this.ServerInfo.Name = "ServerInfo";
            this.ServerInfo.Size = new System.Drawing.Size(91, 13);
            this.ServerInfo.TabIndex = 1;
            this.ServerInfo.Text = "IP-address Server";
            // 
            // IP_text
            // 
            this.IP_text.Location = new System.Drawing.Point(12, 25);
            this.IP_text.Name = "IP_text";
            this.IP_text.Size = new System.Drawing.Size(136, 20);
            this.IP_text.TabIndex = 2;
            this.IP_text.Text = "localhost:1234";
            this.IP_text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IP_text_KeyDown);
            // 
            // connect_button
            // 
            this.connect_button.Location = new System.Drawing.Point(12, 51);
            this.connect_button.Name = "connect_button";
            this.connect_button.Size = new System.Drawing.Size(75, 23);
            this.connect_button.TabIndex = 3;
            this.connect_button.Text = "Connect";
            this.connect_button.UseVisualStyleBackColor = true;
            this.connect_button.Click += new System.EventHandler(this.connect_button_Click);
            // 
            // Status_indicator
            // 
            this.Status_indicator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Status_indicator.Location = new System.Drawing.Point(12, 77);
            this.Status_indicator.Name = "Status_indicator";
            this.Status_indicator.Size = new System.Drawing.Size(136, 20);
            this.Status_indicator.TabIndex = 5;
            this.Status_indicator.Text = "Status: not connected";
            // 
            // RondeTijd_label
            // 
            this.RondeTijd_label.AutoSize = true;
            this.RondeTijd_label.Location = new System.Drawing.Point(20, 106);
            this.RondeTijd_label.Name = "RondeTijd_label";
            this.RondeTijd_label.Size = new System.Drawing.Size(59, 13);
            this.RondeTijd_label.TabIndex = 6;
            this.RondeTijd_label.Text = "RondeTijd:";
            // 
            // ZichtRadius_label
            // 
            this.ZichtRadius_label.AutoSize = true;
            this.ZichtRadius_label.Location = new System.Drawing.Point(12, 119);
            this.ZichtRadius_label.Name = "ZichtRadius_label";
            this.ZichtRadius_label.Size = new System.Drawing.Size(67, 13);
            this.ZichtRadius_label.TabIndex = 6;
            this.ZichtRadius_label.Text = "ZichtRadius:";
            // 
            // LaserOplaad_label
            // 
            this.LaserOplaad_label.AutoSize = true;
            this.LaserOplaad_label.Location = new System.Drawing.Point(9, 132);
            this.LaserOplaad_label.Name = "LaserOplaad_label";
            this.LaserOplaad_label.Size = new System.Drawing.Size(70, 13);
            this.LaserOplaad_label.TabIndex = 6;
            this.LaserOplaad_label.Text = "LaserOplaad:";
            // 
            // LaserActief_label
            // 
            this.LaserActief_label.AutoSize = true;
            this.LaserActief_label.Location = new System.Drawing.Point(16, 145);
            this.LaserActief_label.Name = "LaserActief_label";
            this.LaserActief_label.Size = new System.Drawing.Size(63, 13);
            this.LaserActief_label.TabIndex = 6;
            this.LaserActief_label.Text = "LaserActief:";
            // 
            // StunHerstel_label
            // 
            this.StunHerstel_label.AutoSize = true;
            this.StunHerstel_label.Location = new System.Drawing.Point(14, 158);
            this.StunHerstel_label.Name = "StunHerstel_label";
            this.StunHerstel_label.Size = new System.Drawing.Size(65, 13);
            this.StunHerstel_label.TabIndex = 6;
            this.StunHerstel_label.Text = "StunHerstel:";
            // 
            // Rondetijd_info
            // 
            this.Rondetijd_info.AutoSize = true;
            this.Rondetijd_info.Location = new System.Drawing.Point(77, 106);
            this.Rondetijd_info.Name = "Rondetijd_info";
            this.Rondetijd_info.Size = new System.Drawing.Size(10, 13);
            this.Rondetijd_info.TabIndex = 6;
            this.Rondetijd_info.Text = "-";
            // 
            // ZichtRadius_info
            // 
            this.ZichtRadius_info.AutoSize = true;
            this.ZichtRadius_info.Location = new System.Drawing.Point(77, 119);
            this.ZichtRadius_info.Name = "ZichtRadius_info";
            this.ZichtRadius_info.Size = new System.Drawing.Size(10, 13);
            this.ZichtRadius_info.TabIndex = 6;
            this.ZichtRadius_info.Text = "-";
            // 
            // LaserOplaad_info
            // 
            this.LaserOplaad_info.AutoSize = true;
            this.LaserOplaad_info.Location = new System.Drawing.Point(77, 132);
            this.LaserOplaad_info.Name = "LaserOplaad_info";
            this.LaserOplaad_info.Size = new System.Drawing.Size(10, 13);
            this.LaserOplaad_info.TabIndex = 6;
            this.LaserOplaad_info.Text = "-";
            // 
            // LaserActief_info
            // 
            this.LaserActief_info.AutoSize = true;
            this.LaserActief_info.Location = new System.Drawing.Point(77, 145);
            this.LaserActief_info.Name = "LaserActief_info";
            this.LaserActief_info.Size = new System.Drawing.Size(10, 13);
            this.LaserActief_info.TabIndex = 6;
            this.LaserActief_info.Text = "-";
            // 
            // StunHerstel_info
            // 
            this.StunHerstel_info.AutoSize = true;
            this.StunHerstel_info.Location = new System.Drawing.Point(77, 158);
            this.StunHerstel_info.Name = "StunHerstel_info";
            this.StunHerstel_info.Size = new System.Drawing.Size(10, 13);
            this.StunHerstel_info.TabIndex = 6;
            this.StunHerstel_info.Text = "-";
            // 
            // MoveCode_Info
            // 
            this.MoveCode_Info.AutoSize = true;
            this.MoveCode_Info.Location = new System.Drawing.Point(64, 3);
            this.MoveCode_Info.Name = "MoveCode_Info";
            this.MoveCode_Info.Size = new System.Drawing.Size(10, 13);
            this.MoveCode_Info.TabIndex = 9;
            this.MoveCode_Info.Text = "-";
            // 
            // MoveCode_Label
            // 
            this.MoveCode_Label.AutoSize = true;
            this.MoveCode_Label.Location = new System.Drawing.Point(1, 3);
            this.MoveCode_Label.Name = "MoveCode_Label";
            this.MoveCode_Label.Size = new System.Drawing.Size(62, 13);
            this.MoveCode_Label.TabIndex = 8;
            this.MoveCode_Label.Text = "MoveCode:";
            // 
            // InfoTab
            // 
            this.InfoTab.Controls.Add(this.Statistic_Tab);
            this.InfoTab.Controls.Add(this.Progress_Tab);
            this.InfoTab.Controls.Add(this.Message_Tab);
            this.InfoTab.Location = new System.Drawing.Point(12, 203);
            this.InfoTab.Name = "InfoTab";
            this.InfoTab.SelectedIndex = 0;
            this.InfoTab.Size = new System.Drawing.Size(227, 363);
            this.InfoTab.TabIndex = 10;
            this.InfoTab.Resize += new System.EventHandler(this.InfoTab_Resize);
            // 
            // Statistic_Tab
            // 
            this.Statistic_Tab.Controls.Add(this.Statistics);
            this.Statistic_Tab.Controls.Add(this.MoveCode_Info);
            this.Statistic_Tab.Controls.Add(this.MoveCode_Label);
            this.Statistic_Tab.Location = new System.Drawing.Point(4, 22);
            this.Statistic_Tab.Name = "Statistic_Tab";
            this.Statistic_Tab.Padding = new System.Windows.Forms.Padding(3);
            this.Statistic_Tab.Size = new System.Drawing.Size(219, 337);
            this.Statistic_Tab.TabIndex = 0;
            this.Statistic_Tab.Text = "GameInfo";
            this.Statistic_Tab.UseVisualStyleBackColor = true;
            // 
            // Statistics
            // 
            this.Statistics.Location = new System.Drawing.Point(0, 20);
            this.Statistics.Name = "Statistics";
            this.Statistics.Size = new System.Drawing.Size(220, 379);
            this.Statistics.TabIndex = 7;
            // 
            // Message_Tab
            // 
            this.Message_Tab.Controls.Add(this.MessageList);
            this.Message_Tab.Location = new System.Drawing.Point(4, 22);
            this.Message_Tab.Name = "Message_Tab";
            this.Message_Tab.Padding = new System.Windows.Forms.Padding(3);
            this.Message_Tab.Size = new System.Drawing.Size(219, 337);
            this.Message_Tab.TabIndex = 1;
            this.Message_Tab.Text = "Messages";
            this.Message_Tab.UseVisualStyleBackColor = true;
            // 
            // MessageList
            // 
            this.MessageList.BackColor = System.Drawing.SystemColors.Info;
            this.MessageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MessageList.Location = new System.Drawing.Point(0, 0);
            this.MessageList.Multiline = true;
            this.MessageList.Name = "MessageList";
            this.MessageList.ReadOnly = true;
            this.MessageList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MessageList.Size = new System.Drawing.Size(218, 399);
            this.MessageList.TabIndex = 0;
            // 
            // Vertraging_Label
            // 
            this.Vertraging_Label.AutoSize = true;
            this.Vertraging_Label.Enabled = false;
            this.Vertraging_Label.Location = new System.Drawing.Point(9, 576);
            this.Vertraging_Label.Name = "Vertraging_Label";
            this.Vertraging_Label.Size = new System.Drawing.Size(58, 13);
            this.Vertraging_Label.TabIndex = 12;
            this.Vertraging_Label.Text = "Vertraging:";
            // 
            // DelayBox
            // 
            this.DelayBox.Enabled = false;
            this.DelayBox.Location = new System.Drawing.Point(65, 573);
            this.DelayBox.Name = "DelayBox";
            this.DelayBox.Size = new System.Drawing.Size(60, 20);
            this.DelayBox.TabIndex = 13;
            this.DelayBox.Text = "0";
            this.DelayBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DelayBox.TextChanged += new System.EventHandler(this.DelayBox_TextChanged);
            this.DelayBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DelayBox_KeyDown);
            // 
            // ms_label
            // 
            this.ms_label.AutoSize = true;
            this.ms_label.Enabled = false;
            this.ms_label.Location = new System.Drawing.Point(125, 576);
            this.ms_label.Name = "ms_label";
            this.ms_label.Size = new System.Drawing.Size(20, 13);
            this.ms_label.TabIndex = 14;
            this.ms_label.Text = "ms";
            // 
            // PlayPause
            // 
            this.PlayPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlayPause.BackgroundImage")));
            this.PlayPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlayPause.Enabled = false;
            this.PlayPause.Location = new System.Drawing.Point(8, 600);
            this.PlayPause.Name = "PlayPause";
            this.PlayPause.Size = new System.Drawing.Size(34, 23);
            this.PlayPause.TabIndex = 15;
            this.PlayPause.Text = " ";
            this.PlayPause.UseVisualStyleBackColor = true;
            this.PlayPause.Click += new System.EventHandler(this.PlayPause_Click);
            // 
            // Delayed_PB_Checkbox
            // 
            this.Delayed_PB_Checkbox.AutoSize = true;
            this.Delayed_PB_Checkbox.Location = new System.Drawing.Point(12, 174);
            this.Delayed_PB_Checkbox.Name = "Delayed_PB_Checkbox";
            this.Delayed_PB_Checkbox.Size = new System.Drawing.Size(112, 17);
            this.Delayed_PB_Checkbox.TabIndex = 16;
            this.Delayed_PB_Checkbox.Text = "Delayed Playback";
            this.Delayed_PB_Checkbox.UseVisualStyleBackColor = true;
            this.Delayed_PB_Checkbox.CheckedChanged += new System.EventHandler(this.Delayed_PB_Checkbox_CheckedChanged);
            // 
            // DelayedTrackbar
            // 
            this.DelayedTrackbar.Enabled = false;
            this.DelayedTrackbar.Location = new System.Drawing.Point(41, 600);
            this.DelayedTrackbar.Maximum = 1;
            this.DelayedTrackbar.Name = "DelayedTrackbar";
            this.DelayedTrackbar.Size = new System.Drawing.Size(198, 45);
            this.DelayedTrackbar.TabIndex = 17;
            this.DelayedTrackbar.ValueChanged += new System.EventHandler(this.DelayedTrackbar_ValueChanged);
            // 
            // FrameLabel
            // 
            this.FrameLabel.Enabled = false;
            this.FrameLabel.Location = new System.Drawing.Point(118, 576);
            this.FrameLabel.Name = "FrameLabel";
            this.FrameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FrameLabel.Size = new System.Drawing.Size(118, 14);
            this.FrameLabel.TabIndex = 18;
            this.FrameLabel.Text = "0/0";
            this.FrameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MapController
            // 
            this.MapController.Location = new System.Drawing.Point(147, 5);
            this.MapController.Name = "MapController";
            this.MapController.Size = new System.Drawing.Size(699, 627);
            this.MapController.TabIndex = 0;
            // 
            // Progress_Tab
            // 
            this.Progress_Tab.Location = new System.Drawing.Point(4, 22);
            this.Progress_Tab.Name = "Progress_Tab";
            this.Progress_Tab.Padding = new System.Windows.Forms.Padding(3);
            this.Progress_Tab.Size = new System.Drawing.Size(219, 337);
            this.Progress_Tab.TabIndex = 2;
            this.Progress_Tab.Text = "Progress";
            this.Progress_Tab.UseVisualStyleBackColor = true;
            // 
            // MainGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 635);
            this.Controls.Add(this.ms_label);
            this.Controls.Add(this.DelayBox);
            this.Controls.Add(this.Vertraging_Label);
            this.Controls.Add(this.Delayed_PB_Checkbox);
            this.Controls.Add(this.FrameLabel);
            this.Controls.Add(this.PlayPause);
            this.Controls.Add(this.DelayedTrackbar);
            this.Controls.Add(this.InfoTab);
            this.Controls.Add(this.StunHerstel_info);
            this.Controls.Add(this.StunHerstel_label);
            this.Controls.Add(this.LaserActief_info);
            this.Controls.Add(this.LaserActief_label);
            this.Controls.Add(this.LaserOplaad_info);
            this.Controls.Add(this.LaserOplaad_label);
            this.Controls.Add(this.ZichtRadius_info);
            this.Controls.Add(this.ZichtRadius_label);
            this.Controls.Add(this.Rondetijd_info);
            this.Controls.Add(this.RondeTijd_label);
            this.Controls.Add(this.Status_indicator);
            this.Controls.Add(this.connect_button);
            this.Controls.Add(this.IP_text);
            this.Controls.Add(this.ServerInfo);
            this.Controls.Add(this.MapController);
            this.MinimumSize = new System.Drawing.Size(510, 300);
            this.Name = "MainGUI";
            this.Text = "Robots in de Ruimte Visualiser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainGUI_FormClosing);
            this.SizeChanged += new System.EventHandler(this.MainGUI_SizeChanged);
            this.InfoTab.ResumeLayout(false);
            this.Statistic_Tab.ResumeLayout(false);
            this.Statistic_Tab.PerformLayout();
            this.Message_Tab.ResumeLayout(false);
            this.Message_Tab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayedTrackbar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RidRVisualiser.MapController MapController;
        private System.Windows.Forms.Label ServerInfo;
        private System.Windows.Forms.TextBox IP_text;
        private System.Windows.Forms.Button connect_button;
        private System.Windows.Forms.Label Status_indicator;
        private System.Windows.Forms.Label RondeTijd_label;
        private System.Windows.Forms.Label ZichtRadius_label;
        private System.Windows.Forms.Label LaserOplaad_label;
        private System.Windows.Forms.Label LaserActief_label;
        private System.Windows.Forms.Label StunHerstel_label;
        private System.Windows.Forms.Label Rondetijd_info;
        private System.Windows.Forms.Label ZichtRadius_info;
        private System.Windows.Forms.Label LaserOplaad_info;
        private System.Windows.Forms.Label LaserActief_info;
        private System.Windows.Forms.Label StunHerstel_info;
        private StatisticView Statistics;
        private System.Windows.Forms.Label MoveCode_Info;
        private System.Windows.Forms.Label MoveCode_Label;
        private System.Windows.Forms.TabControl InfoTab;
        private System.Windows.Forms.TabPage Statistic_Tab;
        private System.Windows.Forms.TabPage Message_Tab;
        private System.Windows.Forms.TextBox MessageList;
        private System.Windows.Forms.Label Vertraging_Label;
        private System.Windows.Forms.TextBox DelayBox;
        private System.Windows.Forms.Label ms_label;
        private System.Windows.Forms.Button PlayPause;
        private System.Windows.Forms.CheckBox Delayed_PB_Checkbox;
        private System.Windows.Forms.TrackBar DelayedTrackbar;
        private System.Windows.Forms.Label FrameLabel;
        private System.Windows.Forms.TabPage Progress_Tab;
    }
}
