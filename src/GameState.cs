/*
 * Holds one game snapshot: robot list, laser list and a move code.
 */
using RidR;
using System.Collections.Generic;
using System.Resources;

namespace RidRVisualiser
{
	public class GameState
	{
		public List<RobotInfo> Robots;
		public List<LaserRange> Lasers;
		public int MoveCode;
	}
}
