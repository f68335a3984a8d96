using System;
using System.Collections;
using System.Resources;
using System.Reflection;

namespace DAvE3FxCore
{
	///<summary>
	/// error handler class.
	/// This class handles the Error coming from the different NDIS.
	///</summary>
	public class ErrorHandler:IErrorHandler
	{
		/// <summary>
		/// Shared by all handlers; starts at 1 and is reset by ClearError.
		/// </summary>
		static private uint errId = 1;

		//Resource Manager used for ErrorMessages.
		private ResourceManager	resources = null;

		private ArrayList	errList = new ArrayList();
		
		//Defines a delegate used for displaying Error.
		public delegate void DisplayError(ErrorInfo errInfo);

		/// <summary>
		/// When this is null, ShowError drops the error without numbering or storing it.
		/// </summary>
		public DisplayError errDispDelegate = null;
		//Constructor Of the class.
		public ErrorHandler()
		{
			// The calling assembly is the one that constructs this handler, so it must contain the
			// resource named here.
			resources = new ResourceManager("DAvE3FxCore.ResourceFiles.Strings",
				Assembly.GetCallingAssembly());
		}

		#region					IErrorHandler Functions
		//Called when Error occurs.
		///<summary>
		/// 报告出错信息;
		/// 通过控制台显示
		///</summary>
		///<param name="errSrc">出错信息的来源; 模块名: 模块代码</param>
		///<param name="errName">错误短名称</param>
		///<param name="errDesc">错误描述</param>
		///<param name="errType">错误的严重程度</param>
		public void ShowError(string errSrc,string errName,string errDesc,Severity errType)
		{
			//if delegate is present first display the Error.
			if(this.errDispDelegate != null)
			{
				ErrorInfo	errInfo = new ErrorInfo();
				errInfo.ErrorId = errId;
				errId++;
				errInfo.ErrorSource = errSrc;
				errInfo.ErrorName = errName;
				// errDesc is treated first as a resource key; free text with no matching resource
				// is shown as it is.
				errInfo.ErrorDesc = (string)resources.GetObject(errDesc);
				if(errInfo.ErrorDesc == null)
					errInfo.ErrorDesc = errDesc;
				errInfo.ErrorType = errType;
				errInfo.TimeStamp = System.DateTime.Now;

				// error list 上限控制
				if( this.errList.Count > 1000 )
				{
					// Drops the oldest entry once the count passes 1000, so the list holds at most
					// 1001 errors.
					this.errList.RemoveAt(0);
				}
				
				this.errList.Add(errInfo);

				//Call delegate
				this.errDispDelegate(errInfo);
			}
		}

		//Clear the Error saved
		public void ClearError()
		{
			try
			{
				// Resets the shared counter for every ErrorHandler instance, not just this one.
				errId = 1;
				errList.Clear();
			}
			catch{}
		}

		#endregion
	}
}
