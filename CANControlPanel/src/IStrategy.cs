using System.Windows.Forms;

namespace CANControlPanel
{
	/// <summary>
	/// All the Control strategies should implement this interface
	/// so as to make the library calls and callback functions
	/// The DirectionChanged and State change function also helps 
	/// thenew control strategy implement its own implementation of these	
	/// </summary>
	public delegate void GenericDelegate(bool flag);
	/// <summary>
	/// The host calls Initialize first with the parent window. CallBackFunction then receives every
	/// CAN frame, and SetParams sends values to the target.
	/// </summary>
	public interface IStrategy
	{
		#region	Standard Methods that every control strategy should implement

		/// <summary>
		/// initialization for the control strategy. This also may include 
		/// setting up the data structures necessarry for the operation 
		/// of the particular control strategy
		/// </summary>
		/// <param name="init">Parent window</param>
		bool Initialize(object init);

		object GetParams();

		/// <summary>
		/// Returns false and sends nothing if any value cannot be parsed.
		/// </summary>
		bool SetParams(object dataVals);

		void CallBackFunction(CAN_DATA_FRAME data);

		/// <summary>
		/// To take care of state changes, when the target state changes
		/// the application should call the methods for the control strategy
		/// with appropirate arguments
		/// </summary>
		void OnStateChange(TargetState state, CTrapHandled cTrap);

		/// <summary>
		/// To take care of the situation when the direction changes,
		/// the application should call the approriate methods for the control
		/// strategy with needed arguments
		/// </summary>
		void DirectionChanged(Direction direction);

		#endregion
	}
}
