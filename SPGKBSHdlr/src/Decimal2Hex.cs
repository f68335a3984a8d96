/*
 * Custom spreadsheet functions for SpreadsheetGear workbooks. They convert between decimal,
 * hexadecimal and binary, reverse text, test whether text is hex, integer or binary, and help with
 * bit strings: grouping characters, keeping the rightmost digits, and counting a trailing run.
 * Each class derives from SpreadsheetGear's Function and passes its formula name, volatility and
 * result type to the base constructor. Its constructor is private, so the static readonly
 * singleton is the only instance. Evaluate reads positional arguments, converts them and writes
 * Text, Logical or Number on the result. Many of the classes catch conversion failures and report
 * a fallback instead of throwing.
 */
using System;
using SpreadsheetGear;
using Microsoft.Win32;
using System.Globalization;

namespace SPGKBSHdlr
{
  public class Decimal2Hex : SpreadsheetGear.CustomFunctions.Function
        {
            /// <summary>
            /// Registers as DEC2HEX with Invariant volatility and a text result, so the hex digits
            /// come back as a string rather than a number.
            /// </summary>
            private Decimal2Hex() : base ("DEC2HEX", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Text)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                // The cast truncates toward zero. Negative inputs format as 32-bit two's
                // complement, so -1 becomes "FFFFFFFF".
                int from = (int)arguments.GetNumber(0);
                string to = string.Format("{0:X}",from);
                if (arguments.Count > 1)
                {
                    int places = (int)arguments.GetNumber(1);
                    // The optional second argument is a minimum width. For example, 255 with 4
                    // places gives "00FF". A width at or below the digit count leaves the text
                    // unchanged.
                    to = to.PadLeft(places, '0');
                }
                result.Text = to;                
            }

            public static readonly Decimal2Hex Decimal2HexSingleton = new Decimal2Hex(); 
        }
        public class Hex2Decimal : SpreadsheetGear.CustomFunctions.Function
        {
            private Hex2Decimal()
                :
                base  ("HEX2DEC", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Text)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                uint to = 0;
                try
                {
                    string from = arguments.GetText(0);
                    // Base-16 parsing accepts an optional 0x prefix. "FF" gives 255, and more than
                    // eight significant hex digits overflow a uint.
                    to = Convert.ToUInt32(from, 16);
                }
                catch
                {
                    result.Text = "Overflow";
                    return;
                }
                result.Text = to.ToString();
            }
            public static readonly Hex2Decimal Hex2DecimalSingleton = new Hex2Decimal(); 
        }

        public class Bin2Decimal : SpreadsheetGear.CustomFunctions.Function
        {
            private Bin2Decimal()
                :
                base("BIN2DEC", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Text)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                uint to = 0;
                try
                {
                    string from = arguments.GetText(0);
                    // Base-2 parsing: "1010" gives 10. More than 32 significant digits overflow.
                    to = Convert.ToUInt32(from, 2);
                }
                catch
                {
                    result.Text = "Overflow";
                    return;
                }
                result.Text = to.ToString();
            }

            public static readonly Bin2Decimal Bin2DecimalSingleton = new Bin2Decimal(); 
        }

         public class Decimal2Bin : SpreadsheetGear.CustomFunctions.Function
        {
            private Decimal2Bin() : base ("DEC2BIN", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Text)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                string to = string.Empty;
                try
                {
                    // The number is truncated to int and then widened, so a negative value
                    // sign-extends to 64 bits. -1 becomes sixty-four 1 characters.
                    Int64 from = (int)arguments.GetNumber(0);
                    to = Convert.ToString(from, 2);
                    if (arguments.Count > 1)
                    {
                        int places = (int)arguments.GetNumber(1);
                        // For example, 5 with 8 places gives "00000101".
                        to = to.PadLeft(places, '0');
                    }
                }
                catch
                {
                    result.Text = "Invalid";
                    return;
                }
                result.Text = to;
            }
            public static readonly Decimal2Bin Decimal2BinSingleton = new Decimal2Bin(); 
        }
        public class StringReverse : SpreadsheetGear.CustomFunctions.Function
        {
            private StringReverse()
                :base ("StringReverse", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Text)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                string to = string.Empty;
                try
                {
                    to = arguments.GetText(0);
                    // Reverses the character order, so "abc" becomes "cba".
                    to = Microsoft.VisualBasic.Strings.StrReverse(to);
                }
                catch
                {
                    result.Text = "Invalid";
                }
                result.Text = to;
            }
            public static readonly StringReverse StringReverseSingleton = new StringReverse(); 
        }

        public class IsHex : SpreadsheetGear.CustomFunctions.Function
        {
            private IsHex()
                : base("IsHex", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Logical)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                string from = arguments.GetText(0);
                int Size = 0;
                if (arguments.Count > 1)
                {
                    // Size 0, or a missing second argument, turns the length check off.
                    Size = (int)arguments.GetNumber(1);                
                }
                bool to = true;
                try
                {
                            // HexNumber allows surrounding whitespace but no 0x prefix or sign.
                            // Text longer than eight significant digits throws OverflowException,
                            // and empty text throws FormatException; the catch turns both into
                            // false.
                            int hexval = int.Parse(from, System.Globalization.NumberStyles.HexNumber);
                            // Reformatting drops leading zeros, so the length check uses the
                            // canonical form. "00FF" becomes "FF" (length 2), and with Size 4 the
                            // result is false.
                            from = String.Format("{0:X}", hexval);
                            if ((Size > 0) && (Size != from.ToString().Length))
                                to = false;
                 }
                catch
                {
                    to = false;
                }

                result.Logical = to;
            }
            public static readonly IsHex IsHexSingleton = new IsHex(); 
        }

        public class IsInteger : SpreadsheetGear.CustomFunctions.Function
        {
            private IsInteger()
                : base("IsInteger", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Logical)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                string from = arguments.GetText(0);
                bool to = true;
                try
                {
                   System.Text.RegularExpressions.Regex isNumber =
                    new System.Text.RegularExpressions.Regex("[^0-9]");
                   System.Text.RegularExpressions.Regex isInteger =
                        new System.Text.RegularExpressions.Regex(@"^-[0-9]+$|^[0-9]+$");                
                    // True only when no character falls outside 0-9 and the anchored pattern
                    // matches. Empty text fails the second test, so it yields false.
                    to = (!isNumber.IsMatch(from) && isInteger.IsMatch(from)) ;
                }
                catch
                {
                    result.Logical = false;
                }
                result.Logical = to;
            }
            public static readonly IsInteger IsIntegerSingleton = new IsInteger(); 
        }

        public class IsBinary : SpreadsheetGear.CustomFunctions.Function
        {
            private IsBinary()
                : base("IsBinary", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Logical)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                string from = arguments.GetText(0);
                bool to = true;
                try
                {
                   System.Text.RegularExpressions.Regex isNumber =
                    new System.Text.RegularExpressions.Regex("[^0-1]");
                   System.Text.RegularExpressions.Regex isInteger =
                        new System.Text.RegularExpressions.Regex(@"^[0-1]+$");                
                    // Same two-test scheme as IsInteger, restricted to the characters 0 and 1.
                    // "1010" is true, while "" and "102" are false.
                    to = (!isNumber.IsMatch(from) && isInteger.IsMatch(from)) ;
                }
                catch
                {
                    result.Logical = false;
                }
                result.Logical = to;
            }
            public static readonly IsBinary IsBinarySingleton = new IsBinary(); 
        }


        public class AddFramerPatternSeparator : SpreadsheetGear.CustomFunctions.Function
        {
            private AddFramerPatternSeparator()
                : base("AddFramerPatternSeparator", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Text)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                // Needs both the bit string and the separator. With fewer arguments it returns
                // "Invalid" before any parsing.
                if (arguments.Count< 2)
                {
                    result.Text = "Invalid";
                    return;

                }
                string to = string.Empty;
                char[] fromArray = null;
                string separator = string.Empty;
                try
                {
                    string from = arguments.GetText(0);
                    // Reversing first lets pairs be taken from the right-hand end, so the odd
                    // leftover character ends up at the far left after the final reversal.
                    from = Microsoft.VisualBasic.Strings.StrReverse(from);                    
                    fromArray = from.ToCharArray();
                    separator = arguments.GetText(1);
                    // Steps two characters at a time and joins each pair with the separator. The
                    // first pair has no separator in front of it.
                    for (int i = 0; i < fromArray.Length; i = i + 2)
                    {
                        if (i == 0)
                        {
                            to += from.Substring(i, 2);
                        }
                        else
                        {
                            to += separator + from.Substring(i, 2);
                        }
                    }
                }
                catch
                {
                    
                    // Reached when an odd length makes the last Substring(i, 2) run past the end.
                    // The single remaining character is appended after a separator. For example,
                    // "12345" with "-" builds "54-32-1" here, which reverses to "1-23-45".
                    to += separator + fromArray[fromArray.Length-1];
                }
                to = Microsoft.VisualBasic.Strings.StrReverse(to);
                result.Text = to;
                
            }
            public static readonly AddFramerPatternSeparator AddFramerPatternSeparatorSingleton = new AddFramerPatternSeparator();
        }

        public class TrimBinaryBase : SpreadsheetGear.CustomFunctions.Function
        {
            private TrimBinaryBase()
                : base("TrimBinaryBase", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Text)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                // Requires three arguments: the text, the pad character and the target width.
                if (arguments.Count < 3)
                {
                    result.Text = "Invalid";
                    return;

                }
                string from = string.Empty;
                try
                {
                    from = arguments.GetText(0);
                    char[] myPadChar = arguments.GetText(1).ToCharArray();
                    int Size = (int)arguments.GetNumber(2);
                    // Padding happens only when the text is shorter than Size, and only the first
                    // character of the pad text is used. For example, "101" with "0" and Size 5
                    // becomes "00101".
                    if ((from.Length < Size + 1) && (from.Length < Size))
                    {
                        from = from.PadLeft(Size, myPadChar[0]);
                    }
                    // Reverse, take the first Size characters, then reverse back: together these
                    // keep the rightmost Size characters. For example, "1101101" with Size 4 gives
                    // "1101".
                    from = Microsoft.VisualBasic.Strings.StrReverse(from);
                    from = from.Substring(0, Size);
                    from = Microsoft.VisualBasic.Strings.StrReverse(from);
                }
                catch
                {
                    // A negative Size, or an empty pad text when padding is needed, ends up here.
                    result.Text = "Invalid";
                    return;
                }
                result.Text = from;
            }

            public static readonly TrimBinaryBase TrimBinaryBaseSingleton = new TrimBinaryBase(); 
        }

        public class GapBefore : SpreadsheetGear.CustomFunctions.Function
        {
            private GapBefore()
                : base("GapBefore", SpreadsheetGear.CustomFunctions.Volatility.Invariant, SpreadsheetGear.CustomFunctions.ValueType.Number)
            {
            }

            public override void Evaluate(SpreadsheetGear.CustomFunctions.IArguments arguments, SpreadsheetGear.CustomFunctions.IValue result)
            {
                // Without both the size and the bit string, returns 0.
                if (arguments.Count < 2)
                {
                    result.Number = 0;
                    return;
                }
                // The first argument is the window width. Only values up to 16 are processed;
                // larger ones return 0.
                byte Size = (byte)arguments.GetNumber(0);
                string from = arguments.GetText(1);
                byte to = 0;
                string inputString = string.Empty;
                try
                {
                    if (Size < 17)
                    {
                        // Normalises the input to exactly 16 characters. Short input is
                        // left-padded with '0', and long input keeps its rightmost 16 characters.
                        if (from.Length < 16)
                        {
                            inputString = from.PadLeft(16, '0');
                        }
                        else
                        {
                            inputString = Microsoft.VisualBasic.Strings.StrReverse(from);
                            inputString = inputString.Substring(0, 16);
                            inputString = Microsoft.VisualBasic.Strings.StrReverse(inputString);
                        }
                        // Mid is 1-based, so position 16 is the last character. Any character that
                        // is not a digit makes byte.Parse throw, and the result becomes 0.
                        byte lstTagInd = byte.Parse(Microsoft.VisualBasic.Strings.Mid(inputString, 16, 1));
                        to = 1;
                        // Counts how many characters, moving left from the end, match the last
                        // one. The counter starts at 1 for the last character itself. The loop
                        // stops at index 18 - Size, so the count never exceeds Size - 1 when Size
                        // is 2 or more, and stays 1 for a Size of 2 or less. For example, "0011"
                        // with Size 4: the last character is '1', z=15 is '1' (count 2), and z=14
                        // is '0', which breaks. The result is 2.
                        for (int z = 15; z > 17 - Size; z--)
                        {
                            byte curTagInd = byte.Parse(Microsoft.VisualBasic.Strings.Mid(inputString, z, 1));
                            if (lstTagInd != curTagInd)
                            {
                                break;
                            }
                            to++;
                        }
                    }
                    else
                    {
                        result.Number = 0;
                        return;
                    }
                }
                catch
                {
                    result.Number =0;
                    return;
                }
                result.Number = to;
            }
            /// <summary>
            /// The only instance, since the constructor is private. Each class in this file exposes
            /// its function through a singleton like this one.
            /// </summary>
            public static readonly GapBefore GapBeforeSingleton = new GapBefore();
        }


}
