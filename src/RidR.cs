namespace RidR
{
	/// <summary>
	/// The MAP block lists only some tiles, so the default (first) member is what an unlisted tile
	/// stays: it draws as rift. Unknown tile letters become EMPTY and draw as floor.
	/// </summary>
	public enum TileType
	{
		RIFT,
		EMPTY,
		ROAD,
		WALL,
		CRYSTAL
	}

	/// <summary>
	/// The last digit of a robot's code. Digits above BODYGUARD keep their number and draw as
	/// bodyguards.
	/// </summary>
	public enum TeamRole
	{
		NONE = 0,
		TEAM_LEADER = 1,
		BODYGUARD = 2
	}

	/// <summary>
	/// The protocol's integers 0 to 3.
	/// </summary>
	public enum Orientation
	{
		NORTH,
		EAST,
		SOUTH,
		WEST
	}

	public class Position
	{
		public int X;
		public int Y;

		public Position(int x, int y)
		{
			X = x;
			Y = y;
		}
	}

	public class RobotInfo
	{
		public int Team;
		public TeamRole TeamRole;
		public Orientation Orientation;
		public Position Position;

		/// <summary>
		/// The team number followed by the role digit ("23"), as DISQUALIFIED and POGING lines
		/// name the robot.
		/// </summary>
		public string BotCode
		{
			get { return Team.ToString() + (int)TeamRole; }
		}
	}

	public class LaserRange
	{
		public int TeamId;
		public Position StartPoint;
		public Position EndPoint;
		public int ActiveTime;
	}
}
