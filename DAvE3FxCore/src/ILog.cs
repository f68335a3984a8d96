namespace DAvE3FxCore
{
	/// <summary>
	/// Interface of log class
	/// </summary>
	public interface ILog
	{
		/// <summary>
		/// Create a log file.
		/// </summary>
		void CreateLogFile(string fileName);

		/// <summary>
		/// Show the logs.
		/// Not being used now.
		/// </summary>
		void ShowLogs();

		/// <summary>
		/// Function to add a event to log.
		/// </summary>
		void AddEvent(string eventName, string eventDesc);
	}
}
