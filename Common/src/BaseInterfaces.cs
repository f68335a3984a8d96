using System;
using System.Collections;
using iDAvE;

namespace Common
{
  public enum VarDataType {Int,Long,String,Float,Double,Bool};

  /// <summary>
  /// DB_SUCCESS is 0 and each failure is non-zero, so callers can test for success against zero.
  /// </summary>
  public enum DBReturnCodes
  {
    DB_SUCCESS = 0,
    DB_ERROR = 1,
    DB_RECORDNOTFOUND = 2,
    DB_RECORDEXISTS = 3,
    DB_TABLENOTFOUND = 4,
    DB_DUPLICATERECORD = 5,
    OK = DB_SUCCESS,
    DuplicateRow = DB_RECORDEXISTS
  };

  /// <summary>
  /// Carries the owning module name, the variable name and the new value, which is untyped and must
  /// be cast by the receiver.
  /// </summary>
  public delegate void VarChanged(string moduleName, string variableName, object val);

  public interface IFendeBex
  {
    Module ModuleInfo {get;}

		// member variables
		Hashtable CfgWindows{get; set;} // window data
    /// <summary>
    /// Keyed by category prefix; each value is itself a Hashtable of that category's settings.
    /// </summary>
    Hashtable CfgData { get; set; } // hashtable of category prefixes w/ hashtables of config data
    Hashtable Tables { get; set;} // hashtable of tables
    iDAvE.Module[] Modules {get;} // pool of modules able to run

    /// <summary>
    /// allows plugins to create modules directly.
    /// Since we are passing a reference of an object into the DALNOVIK enabling system,
    /// we can actually have plugins send to and retrieve information from
    /// the enabling system.  This is extremely beneficial for legacy applications
    /// or to reduce the number of XDF files that have to be created to enable
    /// functionality of a plugin
    /// </summary>
    void AddModules();
  } // end of interface
} // end of namespace
