namespace DAvE3FxCore
{
	/// <summary>
	/// Fatal is 0, the default value of the enum.
	/// </summary>
	public enum Severity{Fatal=0,Warning=1}

	/// <summary>
	/// Interface of the Error Handling.
	/// </summary>
	public interface IErrorHandler
	{
		///<summary>
		/// 报告出错信息;
		/// 通过控制台显示
		///</summary>
		///<param name="errSrc">出错信息的来源; 模块名: 模块代码</param>
		///<param name="errName">错误短名称</param>
		///<param name="errDesc">错误描述</param>
		///<param name="errType">错误的严重程度</param>
		void ShowError(string errSrc,string errName,string errDesc,Severity errType);
	}
}
