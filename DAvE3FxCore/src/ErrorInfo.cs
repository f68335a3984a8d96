using System;

namespace DAvE3FxCore
{
	/// <summary>
	/// Class ErrorInfo contains the Error info which if displayed in Error
	/// Browser.
	/// </summary>
	public class ErrorInfo
	{
		//Error Id. This is incremented for every error occured.
		private uint errorId;

		/// <summary>
		/// Assigned from ErrorHandler's static counter, which ClearError resets to 1.
		/// </summary>
		public uint ErrorId
		{
			get
			{
				return this.errorId;
			}
			set
			{
				this.errorId = value;
			}
		}

		//Error Name
		private string errorName;
		public string ErrorName
		{
			get
			{
				return this.errorName;
			}
			set
			{
				this.errorName = value;
			}
		}

		//Error Description.
		private string errorDesc;

		/// <summary>
		/// Either the localized resource text looked up by the key passed in, or that key itself
		/// when there is no resource.
		/// </summary>
		public string ErrorDesc
		{
			get
			{
				return this.errorDesc;
			}
			set
			{
				this.errorDesc = value;
			}
		}

		//Error source
		private string errorSource;
		public string ErrorSource
		{
			get
			{
				return this.errorSource;
			}
			set
			{
				this.errorSource = value;
			}
		}

		//Error Type (Fatal / Warning)
		private Severity errorType;
		/// <summary>
		/// Fatal is 0, so a new ErrorInfo defaults to Fatal.
		/// </summary>
		public Severity ErrorType
		{
			get
			{
				return this.errorType;
			}
			set
			{
				this.errorType = value;
			}
		}

		//Time Stamp Showing when Error had occured.
		private System.DateTime timeStamp;
		/// <summary>
		/// Local time taken when the error is shown.
		/// </summary>
		public System.DateTime TimeStamp
		{
			get
			{
				return this.timeStamp;
			}
			set
			{
				this.timeStamp = value;
			}
		}
	}
}
