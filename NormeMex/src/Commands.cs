namespace NormeMex
{
	/// <summary>
	/// This structure defines a command for the IDE. It's just a pair of name and command line. 
	/// </summary>
	public class Commands
	{
		/// <summary>
		/// A display name paired with the command line text below it; both are public fields that
		/// callers can change freely.
		/// </summary>
		public string cmdName;
		public string command;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="paraName">
		/// The command's name
		/// </param>
		/// <param name="paraCmd">
		/// The command line.
		/// </param>
		public Commands(string paraName, string paraCmd)
		{
			cmdName = paraName;
			command = paraCmd;
		}
	}
}
