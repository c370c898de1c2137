/*
 * Connects to a game server as a spectator over TCP, records the game states it sends, and shows
 * them either live or with delayed playback. A connect click opens the socket and starts Listen on
 * a background thread. Listen sends SPECTATE and reads team names, five game settings, the map,
 * and then one GAMESTATE block after another, echoing every line it reads to the message tab. Each
 * state and its disqualified list are appended to two parallel lists under both locks; the
 * UI-thread playback timer reads them at the trackbar's position. Control updates from the
 * listener go through Invoke/BeginInvoke helpers keyed by field-name strings, and the
 * keepListening flag is how the UI thread stops the listener.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using RidR;
using Orientation = RidR.Orientation;
using RidR.Protocol;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;

namespace RidRVisualiser
{
    public partial class MainGUI : Form
    {
        /// <summary>
        /// Shared by the UI thread and the listener thread: set on connect; cleared on disconnect,
        /// on closing, or on a listener error. Listen's loop runs while it is true, and its catch
        /// reads it to tell a requested stop from a failure.
        /// </summary>
        private bool keepListening;

        /// <summary>
        /// Runs Listen; the UI thread aborts it on Disconnect.
        /// </summary>
        private Thread Listener;
        /// <summary>
        /// Read by the listener thread and closed from the UI thread; closing it is what ends a
        /// blocked read.
        /// </summary>
        private TcpClient client;

        /// <summary>
        /// The five INFO settings, filled from INFO arguments 0 to 4 in this order by
        /// ChangeInfoParameter.
        /// </summary>
        private int Rondetijd;
        private int ZichtRadius;
        private int LaserOplaad;
        private int LaserActief;
        private int StunHerstel;

        /// <summary>
        /// Playback interval in milliseconds. Only Enter in DelayBox with a parsable integer
        /// changes it, and the timer picks it up only on the next PlayPause click.
        /// </summary>
        private static int delay;

        /// <summary>
        /// Wherever the state and disqualified locks are nested, the state lock is taken first, so
        /// the listener and the timer cannot deadlock on them.
        /// </summary>
        private object GameStateListLocker;
        private object CrystalListLocker;
        private object DisqualifiedListLocker;

        // Every GAMESTATE of the recording and its hits, for delayed playback.
        private List<GameState> GameStateList;
        /// <summary>
        /// Index-parallel to GameStateList: entry i holds the names disqualified in state i. Both
        /// lists are appended and cleared together, so their counts match.
        /// </summary>
        private List<List<string>> DisqualifiedList;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so its handler may touch controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer PlaybackTimer;

        /// <summary>
        /// True while playback is running; Listen then stops pushing live states to the views.
        /// </summary>
        bool DelayedPlaying;

        public MainGUI()
        {
            Initialize();
            InitializeComponent();
            // Lays the controls out for the designed size once, before any resize event arrives.
            MainGUI_SizeChanged(this, EventArgs.Empty);
        }

        public MainGUI(String header)
        {
            Initialize();
            InitializeComponent();
            MainGUI_SizeChanged(this, EventArgs.Empty);
            // Set after InitializeComponent so it replaces the designer's title.
            this.Text = header;
        }

        /// <summary>
        /// Creates the locks, lists and timer that the handlers use; it runs before
        /// InitializeComponent so they exist before any handler can fire.
        /// </summary>
        private void Initialize()
        {
            GameStateListLocker = new Object();
            CrystalListLocker = new Object();
            DisqualifiedListLocker = new Object();
            GameStateList = new List<GameState>();
            DisqualifiedList = new List<List<string>>();
            PlaybackTimer = new System.Windows.Forms.Timer();
            PlaybackTimer.Tick += new EventHandler(PlaybackTimer_Tick);

            keepListening = false;
            DelayedPlaying = false;
        }

        private void connect_button_Click(object sender, EventArgs e)
        {
            // A second click while connected works as Disconnect. The flag is cleared before the
            // abort and the close so Listen treats the resulting exception as expected; closing
            // the socket also ends a read the listener is blocked in.
            if (keepListening)
            {
                keepListening = false;
                connect_button.Text = "Connect";
                if (Listener != null) Listener.Abort();
                client.Close();
                Status_indicator.Text = "Status: not connected";
                return;
            }
            
            try
            {
                // Set before the thread starts so Listen's loop runs; the catch below resets it if
                // the connect fails.
                keepListening = true;
                connect_button.Text = "Disconnect";

                // Splits the address into host and port: "localhost:1234" gives host "localhost"
                // and port 1234. Text without a colon makes ip[1] throw, which the catch turns
                // into "connection failed".
                string[] ip = IP_text.Text.Split(':');
                client = new TcpClient(ip[0], int.Parse(ip[1]));

                Listener = new Thread(Listen);
                Listener.Start();

                Status_indicator.Text = "Status: connected";
            }
            catch (Exception error)
            {
                keepListening = false;
                // The second argument appends to the log file in the working directory instead of
                // overwriting it.
                StreamWriter errorlog = new StreamWriter("RidRV_Error.log",true);
                errorlog.WriteLine(error);

                connect_button.Text = "Connect";
                Status_indicator.Text = "Status: connection failed";

                errorlog.Close();
            }
        }

        /// <summary>
        /// Runs on the listener thread. The order of reads is fixed: teams, INFO, MAP, then
        /// GAMESTATE blocks until GAMEEND, until the flag is cleared, or until an exception. Any
        /// protocol step that does not match throws, and the catch decides whether to log it.
        /// </summary>
        private void Listen()
        {
            string[] args;
            bool success;

            try
            {
                StreamReader clientIn = new StreamReader(client.GetStream());
                StreamWriter output = new StreamWriter(client.GetStream());
                output.AutoFlush = true;
                output.WriteLine("SPECTATE");
                ServerMessageType message;

                String fromServer = null;

                // Clears the views of any previous game before the new recording starts.
                Statistics.Reset();
                MapController.UpdateGS(null, null);
                this.BeginInvoke(new ChangeText(ChangeTextField), "MoveCode_Info", "-");

                this.BeginInvoke(new ChangeText(ChangeTextField), "MessageList", "Started Recording\r\n");
                // Emptying both lists restarts frame numbering, so old frames cannot be played in
                // the new game.
                lock (GameStateListLocker) lock (DisqualifiedListLocker)
                {
                    GameStateList.Clear();
                    DisqualifiedList.Clear();
                }
                // With the lists empty, this pulls the trackbar maximum back to 0.
                ShowFrame();
                
                bool newhead = false;
                // Reads at most four team lines. A POGING line undoes the increment, so it does
                // not use up a team slot: the sequence POGING, TEAMNAME, TEAMNAME, INFO adds two
                // teams and leaves i at 2 when INFO breaks the loop.
                for (int i = 0; i < 4; i++)
                {
                    fromServer = RecordMessage(ref clientIn);
                    message = ClientProtocolHelper.GetMessageType(fromServer, out args, out success);

                    if (message == ServerMessageType.POGING)
                    {
                        i--;
                        continue;
                    }
                    else if (message == ServerMessageType.INFO) break;
                    else
                    {
                        // Anything other than POGING, INFO or a well-formed TEAMNAME before the
                        // settings aborts the connection.
                        if (!success || message != ServerMessageType.TEAMNAME) throw new Exception("Server did not start with sending Teamnames");
                        Statistics.AddTeam(args[0], args[1]);
                        // After four teams the INFO line has not been read yet. The flag tells the
                        // code after the loop to fetch it. An early INFO break leaves it already
                        // in fromServer.
                        if (i == 3) newhead = true;
                    }
                }

                // If the loop broke on INFO, fromServer still holds that line and is parsed again
                // here instead of being read twice.
                if (newhead) fromServer = RecordMessage(ref clientIn);
                message = ClientProtocolHelper.GetMessageType(fromServer, out args, out success);
                if (!success || message != ServerMessageType.INFO) throw new Exception("Server did not continue with sending info");

                for (int i = 0; i < 5; i++)
                {
                    // Invoke waits for the UI thread, so all five settings are shown before the
                    // map is read. Fewer than five INFO arguments makes args[i] throw.
                    this.Invoke(new ChangeParam(ChangeInfoParameter), i, int.Parse(args[i]));
                }

                fromServer = RecordMessage(ref clientIn);
                message = ClientProtocolHelper.GetMessageType(fromServer, out args, out success);
                if (!success || message != ServerMessageType.MAP) throw new Exception("Server did not continue with sending map");
                //Map
                TileType[,] map;
                // Reads as many further lines as the MAP header announces; a malformed tile
                // surfaces as "Map Corrupt".
                ReadMapCommand(args, ref clientIn, out map);
                MapController.SetMap(map);

                while (keepListening) //Keep listening unless connection is closed;
                {
                    fromServer = RecordMessage(ref clientIn);
                    message = ClientProtocolHelper.GetMessageType(fromServer, out args, out success);

                    // Takes the second whitespace-separated word of the raw line, not args, as the
                    // name to disqualify.
                    if (message == ServerMessageType.POGING) Statistics.Disqualify(fromServer.Split()[1]);

                    if (message == ServerMessageType.GAMESTATE)
                    {
                        GameState gamestate = new GameState();
                        // args[0] is the number of detail lines that follow and args[1] is the
                        // move code. Detail lines of any other type are skipped but still count
                        // toward that number.
                        gamestate.MoveCode = int.Parse(args[1]);
                        gamestate.Robots = new List<RobotInfo>();
                        gamestate.Lasers = new List<LaserRange>();
                        List<string> Disqualified = new List<string>();

                        int nGameInfoLines = int.Parse(args[0]);
                        for (int i = 0; i < nGameInfoLines; i++)
                        {
                            fromServer = RecordMessage(ref clientIn);
                            message = ClientProtocolHelper.GetMessageType(fromServer, out args, out success);
                            switch (message)
                            {
                                case ServerMessageType.ROBOT:
                                    RobotInfo r = new RobotInfo();
                                    // Team and role are packed into one number: 23 gives team 2
                                    // and role 3.
                                    int teamAndRole = int.Parse(args[0]);
                                    r.Team = teamAndRole / 10;
                                    r.TeamRole = (TeamRole)(teamAndRole % 10);
                                    r.Orientation = (Orientation)int.Parse(args[3]);
                                    r.Position = new Position(int.Parse(args[1]), int.Parse(args[2]));
                                    gamestate.Robots.Add(r);
                                    break;
                                case ServerMessageType.LASERRANGE:
                                    LaserRange lr = new LaserRange();
                                    lr.TeamId = int.Parse(args[0]);
                                    // The start point takes args[1] and args[3], and the end point
                                    // takes args[2] and args[4]: arguments "1 2 5 3 3 4" give a
                                    // start built from (2,3), an end built from (5,3), team 1 and
                                    // active time 4.
                                    lr.StartPoint = new Position(int.Parse(args[1]), int.Parse(args[3]));
                                    lr.EndPoint = new Position(int.Parse(args[2]), int.Parse(args[4]));
                                    lr.ActiveTime = int.Parse(args[5]);
                                    gamestate.Lasers.Add(lr);
                                    break;
                                case ServerMessageType.DISQUALIFIED:
                                    Disqualified.Add(args[0]);
                                    break;
                                case ServerMessageType.CRYSTAL:
                                    // Crystal events go straight to the statistics and are not
                                    // recorded, so delayed playback does not replay them, and they
                                    // are applied even while playback is running.
                                    Statistics.Crystal(args[0],args[1],args[2]);
                                    break;
                            }
                        }
                        // Both appends happen under both locks, so the timer never sees a state
                        // without its disqualified list.
                        lock (GameStateListLocker) lock (DisqualifiedListLocker)
                        {
                            GameStateList.Add(gamestate);
                            DisqualifiedList.Add(Disqualified);
                        }
                        // Raises the trackbar maximum so the new state can be reached.
                        ShowFrame();
                        // While delayed playback is playing, the live state is not shown; the
                        // playback timer shows the recorded states in turn.
                        if (!DelayedPlaying)
                        {
                            Statistics.UpdateGS(gamestate, Disqualified);
                            MapController.UpdateGS(gamestate, Disqualified);  
                            this.BeginInvoke(new ChangeText(ChangeTextField), "MoveCode_Info", gamestate.MoveCode.ToString());
                        }
                    }
                    else if (message == ServerMessageType.GAMEEND) break;
                }
            }
            catch (Exception error)
            {
                // Skips logging only when an I/O error or a thread abort arrives after
                // keepListening was cleared, which is what Disconnect and closing the form cause.
                // Every other exception is logged and resets the button and status.
                if (!(((error is System.IO.IOException) || (error is System.Threading.ThreadAbortException)) && !keepListening))
                {
                    StreamWriter errorlog = new StreamWriter("RidRV_Error.log", true);
                    errorlog.WriteLine(error);
                    errorlog.Close();

                    // The next click connects again instead of working as Disconnect.
                    keepListening = false;
                    // Invoke waits for the UI thread, so the button and status are reset before
                    // the thread ends.
                    this.Invoke(new ChangeText(ChangeTextField), "connect_button", "Connect");
                    this.Invoke(new ChangeText(ChangeTextField), "Status_indicator", "Status: connection closed");
                }
            }
        }

        /// <summary>
        /// Reads one line, blocking, and queues it to be appended to the message tab without
        /// waiting for the UI.
        /// </summary>
        string RecordMessage(ref StreamReader clientIn)
        {
            string serverOut = clientIn.ReadLine();
            this.BeginInvoke(new ChangeText(AddtoMessage), "MessageList", serverOut);
            return serverOut;
        }

        /// <summary>
        /// Appends the text plus CRLF; only the "MessageList" field is handled, and any other name
        /// is ignored. Off the UI thread it re-posts itself.
        /// </summary>
        void AddtoMessage(string field, string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ChangeText(AddtoMessage), field, text);
                return;
            }
            switch (field)
            {
                case "MessageList":
                    MessageList.AppendText(text + "\r\n");
                    break;
            }
        }

        private delegate void ChangeParam(int param, int value);
        /// <summary>
        /// Maps setting index 0 to 4 onto the five settings fields and their labels; any other
        /// index does nothing. Off the UI thread it re-posts itself.
        /// </summary>
        void ChangeInfoParameter(int param, int value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ChangeParam(ChangeInfoParameter), param, value);
                return;
            }
            switch (param)
            {
                case 0:
                    Rondetijd = value;
                    Rondetijd_info.Text = Rondetijd.ToString();
                    break;
                case 1:
                    ZichtRadius = value;
                    ZichtRadius_info.Text = ZichtRadius.ToString();
                    break;
                case 2:
                    LaserOplaad = value;
                    LaserOplaad_info.Text = LaserOplaad.ToString();
                    break;
                case 3:
                    LaserActief = value;
                    LaserActief_info.Text = LaserActief.ToString();
                    break;
                case 4:
                    StunHerstel = value;
                    StunHerstel_info.Text = StunHerstel.ToString();
                    break;
            }
        }

        private delegate void ChangeText(string field, string text);
        /// <summary>
        /// Sets one of four named controls; an unknown name does nothing. For "MessageList" it
        /// replaces the whole text, whereas AddtoMessage appends.
        /// </summary>
        void ChangeTextField(string field, string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ChangeText(ChangeTextField), field, text);
                return;
            }
            switch (field)
            {
                case "connect_button":
                    connect_button.Text = text;
                    break;
                case "Status_indicator":
                    Status_indicator.Text = text;
                    break;
                case "MoveCode_Info":
                    MoveCode_Info.Text = text;
                    break;
                case "MessageList":
                    MessageList.Text = text;
                    break;
            }
        }

        private delegate void simpleAction();
        /// <summary>
        /// The trackbar's maximum follows the number of recorded states, and the frame label
        /// shows the trackbar's position against it.
        /// </summary>
        void ShowFrame()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new simpleAction(ShowFrame));
                return;
            }
            // A TrackBar pulls its Value down to a new Maximum that is smaller, so clearing the
            // lists also resets the position to 0.
            lock (GameStateListLocker) DelayedTrackbar.Maximum = GameStateList.Count;
            FrameLabel.Text = DelayedTrackbar.Value + "/" + DelayedTrackbar.Maximum;
        }

        /// <summary>
        /// Shows the recorded state at the trackbar's position and moves the trackbar on. At the
        /// newest state it waits for the next one to be recorded.
        /// </summary>
        private void PlaybackTimer_Tick(object sender, EventArgs e)
        {
            lock (GameStateListLocker) lock (DisqualifiedListLocker)
            {
                int frame = DelayedTrackbar.Value;
                // With 5 states recorded and the trackbar at 5, the tick returns without moving,
                // and later ticks retry until state 5 arrives.
                if (frame >= GameStateList.Count) return;
                Statistics.UpdateGS(GameStateList[frame], DisqualifiedList[frame]);
                MapController.UpdateGS(GameStateList[frame], DisqualifiedList[frame]);
                MoveCode_Info.Text = GameStateList[frame].MoveCode.ToString();
                // The maximum is brought up to the recording first, so the new value fits.
                ShowFrame();
                // Setting Value raises ValueChanged, which refreshes the frame label again.
                DelayedTrackbar.Value = frame + 1;
            }
        }

        /// <summary>
        /// A dragged trackbar position becomes the next frame the timer plays.
        /// </summary>
        private void DelayedTrackbar_ValueChanged(object sender, EventArgs e)
        {
            ShowFrame();
        }

        void IP_text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter acts like the button, so while connected it disconnects.
                connect_button_Click(sender, e);
            }
        }

        /// <summary>
        /// args[0] and args[1] size the grid and args[2] gives the number of tile lines. Each tile
        /// line holds a letter and two indices: "W 3 4" sets map[3,4] to WALL. Letters other than
        /// R, W and C give EMPTY, and cells that no line names keep default(TileType).
        /// </summary>
        public void ReadMapCommand(string[] args, ref StreamReader clientIn, out TileType[,] map)
        {
            try
            {
                int xsize = int.Parse(args[0]);
                int ysize = int.Parse(args[1]);
                int ntiles = int.Parse(args[2]);

                map = new TileType[xsize, ysize];

                for (int i = 0; i < ntiles; i++)
                {
                    string[] tiledef = RecordMessage(ref clientIn).Split();
                    TileType t;
                    switch (tiledef[0])
                    {
                        case "R":
                            t = TileType.ROAD;
                            break;
                        case "W":
                            t = TileType.WALL;
                            break;
                        case "C":
                            t = TileType.CRYSTAL;
                            break;
                        default:
                            t = TileType.EMPTY;
                            break;
                    }
                    int x = int.Parse(tiledef[1]);
                    int y = int.Parse(tiledef[2]);
                    map[x, y] = t;
                }
            }
            catch
            {
                // Any parse, index or range error while reading the map is rethrown as this single
                // message, which Listen logs.
                throw new Exception("Map Corrupt");
            }
        }

        private void DelayBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int v;
                if (int.TryParse(DelayBox.Text, out v)) delay = v;
                else DelayBox.Text = delay.ToString();
                // The window colour marks the text as matching the committed delay.
                DelayBox.BackColor = SystemColors.Window;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape discards the edit and shows the committed delay again.
                DelayBox.Text = delay.ToString();
                DelayBox.BackColor = SystemColors.Window;
            }
        }
        private void DelayBox_TextChanged(object sender, EventArgs e)
        {
            // Aqua marks text that has not yet been committed with Enter.
            DelayBox.BackColor = Color.Aqua;
        }
        /// <summary>
        /// Checking enables the playback controls. Unchecking also stops the timer and clears
        /// DelayedPlaying, so live states reach the views again. The icon is reloaded from play.png
        /// in the working directory.
        /// </summary>
        private void Delayed_PB_Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (Delayed_PB_Checkbox.Checked)
            {
                Vertraging_Label.Enabled = true;
                DelayBox.Enabled = true;
                ms_label.Enabled = true;
                FrameLabel.Enabled = true;
                PlayPause.Enabled = true;
                DelayedTrackbar.Enabled = true;
                return;
            }
            Vertraging_Label.Enabled = false;
            DelayBox.Enabled = false;
            ms_label.Enabled = false;
            FrameLabel.Enabled = false;
            PlayPause.Enabled = false;
            DelayedTrackbar.Enabled = false;
            PlayPause.BackgroundImage.Dispose();
            PlayPause.BackgroundImage = new Bitmap("play.png");
            DelayedPlaying = false;
            PlaybackTimer.Stop();
        }

        private void PlayPause_Click(object sender, EventArgs e)
        {
            // The old icon is disposed before it is replaced, so each click releases the bitmap it
            // swaps out.
            PlayPause.BackgroundImage.Dispose();
            if (!DelayedPlaying)
            {
                PlayPause.BackgroundImage = new Bitmap("pause.png");
                DelayedPlaying = true;
            }
            else
            {
                PlayPause.BackgroundImage = new Bitmap("play.png");
                DelayedPlaying = false;
            }
            // A timer's interval is at least 1 ms.
            PlaybackTimer.Interval = Math.Max(1, delay);
            // Starts or stops ticking to match the new state, and each start uses the current
            // delay.
            PlaybackTimer.Enabled = DelayedPlaying;
        }

        /// <summary>
        /// Keeps the map filling the form with margins of 20 and 40, and pins the playback row to
        /// the bottom edge. It works from the outer Size: with a height of 635, DelayBox moves to Y
        /// 535 and PlayPause to Y 562.
        /// </summary>
        private void MainGUI_SizeChanged(object sender, EventArgs e)
        {
            int width = this.Size.Width - MapController.Location.X;
            int height = this.Size.Height - MapController.Location.Y;
            int InfoTab_height = this.Size.Height - InfoTab.Location.Y;
            MapController.Size = new Size(width-20, height-40);
            // With a height of 635 and the tab at Y 203, the tab becomes 635 - 203 - 103 = 329
            // tall, which leaves room below it for the playback row.
            InfoTab.Size = new Size(InfoTab.Size.Width,InfoTab_height-103);

            Vertraging_Label.Location = new Point(Vertraging_Label.Location.X, this.Size.Height - 97);
            DelayBox.Location = new Point(DelayBox.Location.X, this.Size.Height - 100);
            ms_label.Location = new Point(ms_label.Location.X, this.Size.Height - 97);
            FrameLabel.Location = new Point(FrameLabel.Location.X, this.Size.Height - 97);
            PlayPause.Location = new Point(PlayPause.Location.X, this.Size.Height - 73);
            DelayedTrackbar.Location = new Point(DelayedTrackbar.Location.X, this.Size.Height - 73);
        }

        /// <summary>
        /// Each tab page's content fills the tab's height minus 24 for the tab headers; this runs
        /// whenever MainGUI_SizeChanged resizes the tab.
        /// </summary>
        private void InfoTab_Resize(object sender, EventArgs e)
        {
            int StatisticsHeight = InfoTab.Size.Height - Statistics.Location.Y;
            Statistics.Size = new Size(Statistics.Size.Width, StatisticsHeight-24);
            int MessageHeight = InfoTab.Size.Height - MessageList.Location.Y;
            MessageList.Size = new Size(MessageList.Size.Width, MessageHeight - 24);
        }

        private void MainGUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is cleared before the close, so the listener's resulting exception is not
            // logged. client is null if no connection was ever attempted.
            keepListening = false;
            if (client != null) client.Close();
        }
    }
}
