/*
 * Holds one configuration variable each, as a typed value under a name with a flag, a data type
 * and an order number. ProjVar carries the shared fields and parse helpers that use
 * invariant-culture rules. Each subclass stores its value in a public val field. It overrides
 * SetVal to parse text into that field and GetVal to return it boxed. CfgWindow finds these
 * objects in a module's ProjVarList, checks their runtime type and writes val directly.
 */
using System;
using System.Globalization;
namespace Common
{
	public class ProjVar
	{
		#region end_flags
		/// <summary>
		/// Flags used for the any variables in Non-EDL section
		/// specially for those which needs to be updated in the
		/// project file
		/// FLAG not specified indicates a read-write variable
		/// </summary>
		public const string FLAGND = "ND";
		public const string FLAGRO = "RO";
		public const string FLAGCG = "CG";
		#endregion

		public string Name;
		/// <summary>
		/// FLAGND is the default only with the parameterless constructor; the full constructor
		/// stores whatever flag it is given, and CfgWindow.SetFlag can overwrite it later.
		/// </summary>
		public string Flag = ProjVar.FLAGND;
		public VarDataType DataType = VarDataType.Int;
		public short varOrder = -1;

		public ProjVar() { }


		/// <summary>
		/// NumberStyles.Number allows signs, whitespace, group separators and a decimal point but
		/// no exponent, so "1e3" throws FormatException here while the float and double helpers
		/// accept it.
		/// </summary>
		public decimal ParseDecimalInvariant (string value)
		{
			return decimal.Parse(value, NumberStyles.Number,
					NumberFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// With invariant info '.' is the decimal point and ',' the group separator, so "1,234.5"
		/// parses to 1234.5; CfgWindow.SetV turns commas into dots before calling this.
		/// </summary>
		public float ParseFloatInvariant(string value)
		{
			return float.Parse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent,
				NumberFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// Returns false and sets outVal to 0 instead of throwing; CfgWindow.ValidateMinMax uses
		/// the false result to restore the text box and report a non-numeric entry.
		/// </summary>
		public bool ParseFloatInvariant(string value, out float outVal)
		{
			return float.TryParse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent,
				NumberFormatInfo.InvariantInfo, out outVal);
		}

		public double ParseDoubleInvariant(string value)
		{
			return double.Parse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent, 
				NumberFormatInfo.InvariantInfo);
		}

		public bool ParseDoubleInvariant(string value, out double outVal)
		{
			return double.TryParse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent, 
				NumberFormatInfo.InvariantInfo, out outVal);
		}

		public ProjVar(string name, VarDataType dataType, string flag, short varOrder)
		{
			this.Name = name;
			this.DataType = dataType;
			this.Flag = flag;
			this.varOrder = varOrder;
		}

		/// <summary>
		/// The base versions do nothing on set and return null on get, so only the typed subclasses
		/// hold a value.
		/// </summary>
		public virtual void SetVal(string name, string val)
		{
		}
		public virtual Object GetVal()
		{
			return null;
		}
	}

	public class VarInt : ProjVar
	{
		public int val;

		public VarInt(string name, VarDataType dataType, int val, string flag, short varOrder)
			: base(name, dataType, flag, varOrder)
		{
			this.val = val;
		}

		public override void SetVal(string name, string val)
		{
			// int.Parse uses the current culture and integer style, so "1.5" or "1,000" throws
			// FormatException.
			this.val = int.Parse(val);
		}
		public override object GetVal()
		{
			return (object)val;
		}
	}

	public class VarLong : ProjVar
	{
		public long val;

		public VarLong(string name, VarDataType dataType, long val, string flag, short varOrder)
			: base(name, dataType, flag, varOrder)
		{
			this.val = val;
		}

		public override void SetVal(string name, string val)
		{
			this.val = long.Parse(val);
		}
		public override object GetVal()
		{
			return (object)val;
		}
	}

	public class VarFloat : ProjVar
	{
		public float val;

		/// <summary>
		/// The default arrives as text and is parsed at construction, so a malformed default throws
		/// FormatException before the object exists.
		/// </summary>
		public VarFloat(string name, VarDataType dataType, string val, string flag, short varOrder)
			: base(name, dataType, flag, varOrder)
		{
			this.val = ParseFloatInvariant(val);
		}

		public override void SetVal(string name, string val)
		{
			this.val = ParseFloatInvariant(val);
		}
		public override object GetVal()
		{
			return (object)val;
		}
	}

	public class VarString : ProjVar
	{
		public string val;

		public VarString(string name, VarDataType dataType, string val, string flag, short varOrder)
			: base(name, dataType, flag, varOrder)
		{
			this.val = val;
		}

		public override void SetVal(string name, string val)
		{
			this.val = val;
		}
		public override object GetVal()
		{
			return (object)val;
		}
	}

	public class VarDouble : ProjVar
	{
		public double val;

		public VarDouble(string name, VarDataType dataType, string val, string flag, short varOrder)
			: base(name, dataType, flag, varOrder)
		{
			this.val = ParseDoubleInvariant(val);
		}

		public override void SetVal(string name, string val)
		{
			this.val = ParseDoubleInvariant(val);
		}
		public override object GetVal()
		{
			return (object)val;
		}
	}
	public class VarBool : ProjVar
	{
		public bool val;

		public VarBool(string name, VarDataType dataType, bool val, string flag, short varOrder)
			: base(name, dataType, flag, varOrder)
		{
			this.val = val;
		}

		public override void SetVal(string name, string val)
		{
			// bool.Parse accepts "true" or "false" in any case, with surrounding whitespace, but
			// "1" or "yes" throws FormatException.
			this.val = bool.Parse(val);
		}
		public override object GetVal()
		{
			return (object)val;
		}

	}
}
