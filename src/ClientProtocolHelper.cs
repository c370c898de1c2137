using System.Collections.Generic;

namespace RidR.Protocol
{
	/// <summary>
	/// The first word of a line the server sends.
	/// </summary>
	public enum ServerMessageType
	{
		TEAMNAME,
		POGING,
		INFO,
		MAP,
		GAMESTATE,
		ROBOT,
		LASERRANGE,
		DISQUALIFIED,
		CRYSTAL,
		GAMEEND
	}

	public static class ClientProtocolHelper
	{
		/// <summary>
		/// How many arguments each message carries at least.
		/// </summary>
		private static readonly Dictionary<string, int> ArgumentCount = new Dictionary<string, int>
		{
			{ "TEAMNAME", 2 }, { "POGING", 1 }, { "INFO", 5 }, { "MAP", 3 }, { "GAMESTATE", 2 },
			{ "ROBOT", 4 }, { "LASERRANGE", 6 }, { "DISQUALIFIED", 1 }, { "CRYSTAL", 3 }, { "GAMEEND", 0 }
		};

		/// <summary>
		/// Splits the line on white space; args are the words after the first. An unknown first
		/// word gives success false and a value outside ServerMessageType. A null line throws, which
		/// ends the listener at the end of the stream.
		/// </summary>
		public static ServerMessageType GetMessageType(string line, out string[] args, out bool success)
		{
			string[] words = line.Split();
			args = new string[words.Length - 1];
			System.Array.Copy(words, 1, args, 0, args.Length);
			int count;
			success = ArgumentCount.TryGetValue(words[0], out count);
			if (!success)
				return (ServerMessageType)(-1);
			success = args.Length >= count;
			return (ServerMessageType)System.Enum.Parse(typeof(ServerMessageType), words[0]);
		}
	}
}
