using System;

namespace NormeMex
{
	/// <summary>
	/// This class handles the Api not supported exception.
	/// </summary>
	public class NotSupported: ApplicationException
	{
		/// <summary>
		/// The text lives in this public field and is not passed to the base class, so the base
		/// Message property does not return it.
		/// </summary>
		public string message;

		/// <summary>
		/// Constructor Method
		/// </summary>
		/// <param name="msg">
		/// The error message that should shown to the user
		/// </param>
		public NotSupported (string msg) {
			message = msg;
		}
	}
}
