using System;

namespace iDAvE
{
	/// <summary>
	/// Generator return status
	/// </summary>
	public enum RetStatus
	{
		/// <summary>
		/// ERROR is also the default value of GenRetValue.retVal.
		/// </summary>
		SUCCESS,
		ERROR,
		WARNING,
		OK = SUCCESS,
		Success = SUCCESS,
		RET_SUCCESS = SUCCESS,
		FAILED = ERROR,
		Failure = ERROR,
		RET_FAIL = ERROR,
		FATAL_ERROR = ERROR
	}

	/// <summary>
	/// Called when a ZENNEDEX project variable changes
	/// </summary>
	public delegate void VarChangedHdlr(IKBSProject source, string varname, object valobj);

	/// <summary>
	/// Where a database update is applied
	/// </summary>
	public enum DBUpdate
	{
		/// <summary>
		/// Local applies only in memory, DB only to the database, Both to each.
		/// </summary>
		Local,
		DB,
		Both
	}

	/// <summary>
	/// Database operations
	/// </summary>
	public enum DbOperations
	{
		INSERT,
		UPDATE,
		DELETE
	}

	/// <summary>
	/// Database validation codes
	/// </summary>
	public enum DbValidation
	{
		/// <summary>
		/// Order differs from Validation.ValidationCode, so the two must not be cast into each
		/// other.
		/// </summary>
		ERROR,
		WARNING,
		OK,
		INFORMATION,
		Error = ERROR,
		Invalid = ERROR,
		InvalidDbLength = ERROR,
		NoRow = ERROR,
		NoTable = ERROR,
		TABLE_RECORD_NOT_FOUND = ERROR,
		INVALID_TABLE_NAME = ERROR,
		ActionNotValid = INFORMATION
	}

	/// <summary>
	/// Exception raised by database operations
	/// </summary>
	public class DbException : ApplicationException
	{
		private DbValidation dbValidation;
		private string message;

		public DbException(DbValidation dbv, string mesg)
		{
			dbValidation = dbv;
			message = mesg;
		}

		/// <summary>
		/// Returns the stored text rather than the base message, which is never set by this
		/// constructor.
		/// </summary>
		public override string Message
		{
			get { return message; }
		}

		public DbValidation Validation
		{
			get { return dbValidation; }
		}
	}
}
