/*
 * Defines two immutable event-argument types: one carries a target state together with a
 * CTrapHandled value, the other carries a Direction. Each sets its readonly fields once in its
 * constructor and exposes them through get-only properties.
 */
using System;

namespace ControlPanel
{
	/// <summary>
	/// This is a Event agument class used when 
	/// Target is connected or disconnected.
	/// </summary>
	public class TargetEventArgs:EventArgs
	{
		/// <summary>
		/// variable to store out Target state
		/// </summary>
		private readonly TargetState targetState;

        /// <summary>
        /// variable to hold C-Trap handle
        /// </summary>
        private readonly CTrapHandled cTrap;

		/// <summary>
		/// This property allows to access Target
		/// state from outside the Assembly
		/// </summary>
		public TargetState TgtState 
		{
			get
			{
				return targetState;
			}
		} // end of Target State

        /// <summary>
        /// This property alllows the user to Target the Handle to C-Trap
        /// </summary>
        public CTrapHandled CTrap
        {
            get
            {
                return cTrap;
            }
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="state"></param>
        public TargetEventArgs(TargetState state, CTrapHandled cTrap)
		{
			targetState = state;
            // Both values are fixed here; handlers receive them read-only through TgtState and
            // CTrap.
            this.cTrap = cTrap;
		}
	}

	/// <summary>
	/// Event argument class carrying a direction.
	/// </summary>
	public class DirEventArgs:EventArgs
	{
		/// <summary>
		/// variable to store the direction
		/// </summary>
		private readonly Direction targetDir;

		/// <summary>
		/// This property allows to access the direction
		/// </summary>
		public Direction TargetDir
		{
			get
			{
				return targetDir;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dir"></param>
		public DirEventArgs(Direction dir)
		{
			// Stored once; being readonly, the direction cannot be altered by one handler before
			// another handler sees it.
			targetDir = dir;
		}
	}
}
