/*
 * Records and reports errors. ShowError builds an ErrorInfo whose id comes from a counter shared
 * by all handlers, treats the description as a resource key and falls back to the given text,
 * stamps the local time, appends the record to this handler's bounded list, then passes it to the
 * display delegate. With no delegate attached nothing is recorded and the id does not advance, so
 * errDispDelegate must be assigned first. ClearError restarts the shared counter and empties this
 * handler's list.
 */
using System;
using System.Collections;
using System.Resources;
using System.Reflection;

namespace DAvEDriveFxCore
{
	public class ErrorInfo
	{
		private uint errorId;
		public uint ErrorId
		{
			get
			{
				return (errorId);
			}
			set
			{
				errorId = value;
			}
		}

		private string errorName;
		public string ErrorName
		{
			get
			{
				return(errorName);
			}
			set
			{
				errorName = value;
			}
		}

		private string errorDesc;
		public string ErrorDesc
		{
			get
			{
				return(errorDesc);
			}
			set
			{
				errorDesc = value;
			}
		}

		private string errorSource;
		public string ErrorSource
		{
			get
			{
				return(errorSource);
			}
			set
			{
				errorSource = value;
			}
		}

		private Severity errorType;
		public Severity ErrorType
		{
			get
			{
				return(errorType);
			}
			set
			{
				errorType = value;
			}
		}

		private DateTime timeStamp;
		public DateTime TimeStamp
		{
			set
			{
				timeStamp = value;
			}
			get
			{
				return(timeStamp);
			}
		}
	
	} // class error

	public class ErrorHandler : IErrorHandler
	{
		/// <summary>
		/// Static, so ids increase across every handler instance, and ClearError on any one handler
		/// restarts numbering for all.
		/// </summary>
		private static uint errId = 1;
		private ResourceManager resources;

		public ErrorHandler()
		{
			// Strings are looked up in the assembly that called this constructor, so the resource
			// file must be embedded there.
			resources = new ResourceManager("DAvEDriveFxCore.ResourceFiles.Strings", Assembly.GetCallingAssembly());
		}

		public delegate void DisplayError(ErrorInfo errInfo);
		public DisplayError errDispDelegate;

		ArrayList errList = new ArrayList();

		public void ShowError(string errSrc, string errName, string errDesc,
			Severity errType)
		{
			if (this.errDispDelegate != null)
			{
				//
				// Error Object manipulations
				//
				ErrorInfo tmpErr = new ErrorInfo();
				tmpErr.ErrorId = errId++;
				tmpErr.ErrorSource = errSrc;
				tmpErr.ErrorName = errName;

				//
				// find the localized Error String 
				// based on the errDesc (which is Resource Key)
				//
				tmpErr.ErrorDesc = (string) resources.GetObject(errDesc);

				// string not found in resource file.
				// it must be English !
				if (tmpErr.ErrorDesc == null)
				{
					tmpErr.ErrorDesc = errDesc;
				}

				tmpErr.ErrorType = errType;
				tmpErr.TimeStamp = DateTime.Now;
				
				// FIFO
				if (this.errList.Count > 1000)
				{
					// The check runs before Add, so the list holds at most 1001 entries: at 1001
					// one is dropped and one is added.
					this.errList.RemoveAt(0);
				}
				
				// add error object to its "this.errList"
				this.errList.Add(tmpErr);

				// call the delegate to display error
				this.errDispDelegate(tmpErr);
			}
		}

		public void ShowError(string errSrc, string errName, string errDesc)
		{
			ShowError(errSrc, errName, errDesc, Severity.Error);
		}

		public void ClearError()
		{
			try
			{
				// reset "errId"
				errId = 1;
				errList.Clear();
			}
			catch
			{
			}
		}
	}
}
