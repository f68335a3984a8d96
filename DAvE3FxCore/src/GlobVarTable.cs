namespace DAvE3FxCore
{
	public struct GlobVarTable
	{
		/// <summary>
		/// May be null; GroupZENNEDEX then builds empty maps.
		/// </summary>
		public GlobVar[] vars;
	}
}
