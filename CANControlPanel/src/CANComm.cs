using System.Windows.Forms;

namespace CANControlPanel
{
	/// <summary>
	/// Summary description for CANComm.
	/// </summary>
	public class CANComm
	{
        /// <summary>
        /// Holds no state; all bus traffic goes through the static CANCommAPI members.
        /// </summary>
        public CANComm() { }
	}
}
