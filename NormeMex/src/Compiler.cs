namespace NormeMex
{
	/// <summary>
	/// This structure defines a compiler for the IDE. It's just a pair of name and installation path. 
	/// </summary>
	public class Compiler
	{
		/// <summary>
		/// Paired with installedPath, which is set by the constructor and declared below it;
		/// callers read both fields directly.
		/// </summary>
		public string compilerName;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="paraName">
		/// The compiler's name
		/// </param>
		/// <param name="paraPath">
		/// The compiler's installation path.
		/// </param>
		public Compiler(string paraName,string paraPath)
		{
			compilerName = paraName;
			installedPath = paraPath;
		}

		public string installedPath;
	}
}
