namespace DAvE3FxCore
{
	///<summary>
	/// This class contains information returned by IAF Project corresponing to
	/// the files generated. This Class can be extended depending on different
	/// Types of files that require to be generated.
	///<para>为iDAvE的FAE模块生成输出文件列表数据，其中设置的字段 iafPrjName 是项目名称</para>
	///</summary>
	public class GenOutputInfo
	{
		/// <summary>
		/// Name of the IAF project whose generated files are listed in outputLists.
		/// </summary>
		public string iafPrjName;
		
		//This is a list of file names. It is a Hashtable and Key of the Hashtable will be
		//File name but object of the Hashtable will be a File Path.
		public System.Collections.Hashtable outputLists = new System.Collections.Hashtable();
	}
}
