namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for DATA.
	/// </summary>
	public class DATA
	{
		/// <summary>
		/// One sample carries three values, one per plotted trace.
		/// </summary>
		public double data0;
		public double data1;
		public double data2;
		public bool isReceived = false;

		public DATA()
		{
		}
	}
}
