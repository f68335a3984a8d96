namespace DAvE3FxCore
{
	public struct GlobVar
	{
		public string varGlobName;
		public string moduleName;
		public string varLocalName;
		/// <summary>
		/// Compared against "OUT" and "IN"; any other value is ignored by GroupZENNEDEX.
		/// </summary>
		public string type;
		/// <summary>
		/// Only used for OUT variables: when true, InitSync copies the value to the sinks.
		/// </summary>
		public bool init;
	}
}
