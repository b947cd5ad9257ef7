/*
 * Holds one command as five public fields, PU, X, Y, Back and Waypoint, which the constructor sets
 * together without any checks.
 */
namespace Torriro.CutEngine.UI
{
	public class CMCCommand
	{
		#region Public Members

		public bool PU;
		public int X;
		public int Y;
		public bool Back;
		public int Waypoint;

		public CMCCommand(bool pu, int x, int y, bool back, int waypoint)
		{
			this.PU = pu;
			this.X = x;
			this.Y = y;
			this.Back = back;
			this.Waypoint = waypoint;
		}

		#endregion
	}
}
