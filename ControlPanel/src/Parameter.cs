/*
 * Describes one control-panel parameter: its current value, the value last reported by the target,
 * its limits, its transfer code, and links to an evaluation expression and to dependent parameter
 * names. The constructor fills a null min or max with limits taken from the value's runtime type.
 * It then snapshots the value and limits as defaults, which SetDefault copies back. The Value
 * setter rounds floats, and the TargetVal setter compares each incoming target value with the
 * stored one to raise IsChanged. Parameters creates these objects and checks new values against
 * MinVal and MaxVal before writing Value.
 */
using System;

namespace ControlPanel
{

    /// <summary>
    /// This class contains all the parameter attributes. This class is used in
    /// Params to create object for each and every parameter used in Control Panel.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Variable to store the Parameter Name.
        /// </summary>
        private string paramName;

        /// <summary>
        /// Variable to store the value associated with the parameter.
        /// The Val is not declared constant because, some of the parameter
        /// value will change based on some other parameter value.
        /// </summary>
        private object paramVal;

        /// <summary>
        /// Variable to store Target value.
        /// </summary>
        private object tgtVal;

        /// <summary>
        /// Variable to store the code associated with the parameter.
        /// </summary>
        private uint code;

        /// <summary>
        /// variable to determine the status of the parameter.
        /// The variable can accept either VARIABLE or CONST type.
        /// </summary>
        private ParamType paramType;

        /// <summary>
        /// The parameter may have the maximum value that it can accept.
        /// This variable will let you know that. By declaring this variable, 
        /// it is bound to validate the parameter.
        /// </summary>
        private object maxVal;

        /// <summary>
        /// The parameter may have the minimum value that it can accept.
        /// This variable will let you know that. By declaring this variable, 
        /// it is bound to validate the parameter.
        /// </summary>
        private object minVal;

        /// <summary>
        /// This variable will let you know whether the parameter will
        /// transfer in asynchronous or synchronous way.
        /// </summary>
        private bool isRealTime;

        /// <summary>
        /// this variable used to store the changed status of the parameter.
        /// For PloTable use.
        /// </summary>
        bool isChanged;

        /// <summary>
        /// variable to hold the expression associated with the parameter
        /// </summary>
        GroupExp evalExp = null;

        /// <summary>
        /// variable to hold the dependents associated with the parametr
        /// there could be multiple dependents on one parameter so using a string array
        /// </summary>
        public string[] dependents;

        /// <summary>
        /// variable to know which controllers read this parameter
        /// </summary>
        private CtrlrType ctrlrType;

        /// <summary>
        /// variable to hold Target type to which this param is currently downloaded.
        /// </summary>
        private string tgtType;

        /// <summary>
        /// Scaling factor that callers may set freely; within this class only SetDefault writes it,
        /// and always back to 1.
        /// </summary>
        public float Factor = 1.0f;

        /// <summary>
        /// The constructor always overwrites this initializer with its precision argument; the
        /// Parameters overload without a precision passes this same default.
        /// </summary>
        public int Precision = Constants.GraphPrecision;

        /// <summary>
        /// Constructor: This constructor is used to create the object for parameter.
        /// The constructor takes the respective values for name, defaultVal, minVal, maxVal,
        /// paramType, code, isRealTime which are also present in the parameter class as attributes.
        /// Missing min and max values are set to the limits of the value's type.
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <param name="defValue">Default value</param>
        /// <param name="minVal">minimum value that the parameter can have</param>
        /// <param name="maxVal">maximum value that the paramter can have</param>
        /// <param name="paramType">Status of the Parameter</param>
        /// <param name="code">Code assciated with parameter</param>
        /// <param name="isRealTime">bool value to tell whether asynchronous
        /// or synchronous</param>
        /// <param name="precision">precision value for the parameter</param>
        public Parameter(string name, object defValue, object minVal, object maxVal,
                        ParamType paramType, uint code, bool isRealTime,
                        GroupExp expression, string[] dependents, CtrlrType controllers, 
                        string tgtType, int precision)
        {
            // assign the name
            Name = name;

            // assign the precision wherever necessary.
            Precision = precision;

            // assign the value
            Value = defValue;

            // assign the parameter type
            Type = paramType;

            // assigne the code
            Code = code;

            // assign the synch or asynch property
            IsRealTime = isRealTime;

            // Create a default values for max and min value, so that type casting becomes easy for the user of this class.
            MinVal = minVal;
            // Bounds are stored as given, possibly null; the type checks below replace only a null
            // bound and keep a supplied one as it is. The checks test Value, which is already
            // rounded if it is a float. A null default value, or one of another type such as
            // double, matches no branch and leaves both bounds as they were passed in.
            MaxVal = maxVal;

            // assign the controllers
            Controller = controllers;

            // assign Target Type for which this param is downloaded 
            TgtType = tgtType;

            // check for int
            if (Value is int)
            {
                // check min & max value and set default val.
                if (MinVal == null)
                    MinVal = int.MinValue;

                // A missing bound becomes the type's own limit, e.g. min null and max 100 for an
                // int value gives limits int.MinValue to 100.
                if (MaxVal == null)
                    MaxVal = int.MaxValue;
            }   // end of int
            // check for uint
            else if (Value is uint)
            {
                // check min & max value and set default val.
                if (MinVal == null)
                    MinVal = (uint)0;

                // The cast makes the zero box as uint; a plain 0 would box as int, and the (uint)
                // unboxing in Parameters.Validate would then throw.
                if (MaxVal == null)
                    MaxVal = uint.MaxValue;
            }   // end of uint
            // check for short
            else if (Value is short)
            {
                // check min & max value and set default val.
                if (MinVal == null)
                    MinVal = System.Int16.MinValue;

                // Int16 limits are already typed as short, so they box correctly for the short
                // branch of Parameters.Validate.
                if (MaxVal == null)
                    MaxVal = System.Int16.MaxValue;
            }   // end of short
            // check for ushort
            else if (Value is ushort)
            {
                // check min & max value and set default val.
                if (MinVal == null)
                    MinVal = (ushort)0;

                // Same reason as for uint: the lower bound must box as ushort.
                if (MaxVal == null)
                    MaxVal = ushort.MaxValue;
            }   // end of ushort
            // check for bool
            else if (Value is bool)
            {
                // check min & max value and set default val.
                if (MinVal == null)
                    MinVal = false;

                // The bool branch of Parameters.Validate compares only the old and new value, so
                // these bounds are never checked there.
                if (MaxVal == null)
                    MaxVal = true;
            }   // end of bool
            // check for float
            else if (Value is float)
            {
                // check min & max value and set default val.
                if (MinVal == null)
                    MinVal = float.MinValue;

                // float.MinValue is the most negative finite float, not the smallest positive one,
                // so the default float range spans both signs.
                if (MaxVal == null)
                    MaxVal = float.MaxValue;
            }   // end of float
            else if (Value is string)
            {
                // The value is not required.

                // check min & max value and set default val.
                if (MinVal == null)
                    MinVal = System.String.Empty;

                // Parameters.Validate has no string branch, so string bounds are not compared when
                // a value is set.
                if (MaxVal == null)
                    MaxVal = System.String.Empty;
            }
            // The snapshot is taken after the type checks, so SetDefault later restores the
            // filled-in type limits rather than the original nulls.
            DefaultMaxValue = MaxVal;
            DefaultMinValue = MinVal;
            // This reads the field after the Value setter has run, so a float default is stored
            // already rounded.
            DefaultValue = paramVal;


            // Set the Changed Status to false.
            isChanged = false;

            // assign the expression
            EvalExp = expression;

            //assing the dependents
            Dependents = dependents;
        }   // end of Parameter Constructor

        /// <summary>
        /// resets the Parameter and all its values to default.
        /// </summary>
        public void SetDefault()
        {
            // Restores the constructor's snapshot. Assigning paramVal directly skips the setter's
            // rounding, which the stored default already received. TargetVal, Precision, EvalExp
            // and Dependents are left unchanged.
            MaxVal = DefaultMaxValue;
            MinVal = DefaultMinValue;
            paramVal = DefaultValue;
            // With IsChanged false, the flag stays clear until a later TargetVal write differs
            // from the stored target value.
            Factor = 1.0f;
            isChanged = false;
        }   // end of set default

        // Supporting Properties to access the private variables from out side
        // of the assembly when required. It also facilitates the change of Name
        // when it is required.

        /// <summary>
        /// Property to access(Read) / change (write) the parameter name.
        /// </summary>
        public string Name
        {
            get
            {
                return paramName;
            }
            // Renaming does not change the key under which Parameters stored this object; lookups
            // still use the name that was given to AddParam.
            set
            {
                paramName = value;
            }
        }   // end of name

        /// <summary>
        /// Property to access(Read) / change (write)  the value associated 
        /// with the parameter.
        /// </summary>
        public object Value
        {
            get
            {
                return paramVal;
            }
            // Floats widen to double, round to Constants.DecimapPrecision places and narrow back,
            // e.g. 0.123456789f becomes the float nearest 0.1234568. Every other type, null
            // included, is stored unchanged.
            set
            {
                // Round floats to the decimal precision.
                if (value is float)
                    paramVal = (float)System.Math.Round((float)value, Constants.DecimapPrecision);
                else
                    paramVal = value;
            }
        }   // end of Value

        /// <summary>
        /// Property to access(Read) / change (write)  the target value associated 
        /// with the parameter.
        /// </summary>
        public object TargetVal
        {
            get
            {
                return tgtVal;
            }
            // The comparison is between the new target value and the previously stored target
            // value, not Value. IsChanged is raised here when the two differ, and equal values
            // leave it as it was. So target 5 then 7 sets it, and a further 7 keeps it true. A
            // string new value clears it.
            set
            {
                // check for null
                if (TargetVal != null && value != null)
                {
                    // check for string
                    if (value is string)
                    {
                        // reset the changed status
                        IsChanged = false;
                    }
                    // check for float
                    else if (TargetVal is float)
                    {
                        // convert to float
                        float curr_val = (float)TargetVal;
                        // Unboxing requires the new value to be boxed as the same type as the
                        // stored one; otherwise InvalidCastException is thrown before tgtVal is
                        // updated.
                        float new_val = (float)value;
                        
                        // check for change
                        if (curr_val != new_val)
                        {
                            // Update the status if not
                            if (!IsChanged)
                                IsChanged = true;
                        }

                    }   // end of if for float
                    // check for int
                    else if (TargetVal is int)
                    {
                        // The int, uint, short and ushort branches repeat the float comparison
                        // with their own types and follow the same unboxing rule.
                        int curr_val = (int)TargetVal;
                        int new_val = (int)value;
                        
                        if(curr_val != new_val)
                        {
                            if (!IsChanged)
                                IsChanged = true;
                        }

                    }   // end of if for int
                    // check for uint
                    else if (TargetVal is uint)
                    {
                        uint curr_val = (uint)TargetVal;
                        uint new_val = (uint)value;
                        
                        if(curr_val != new_val)
                        {
                            if (!IsChanged)
                                IsChanged = true;
                        }

                    }   // end of if for uint
                    // check for short
                    else if (TargetVal is short)
                    {
                        short curr_val = (short)TargetVal;
                        short new_val = (short)value;
                        
                        if(curr_val != new_val)
                        {
                            if (!IsChanged)
                                IsChanged = true;
                        }

                    }   // end of if for short
                    // check for ushort
                    else if (TargetVal is ushort)
                    {
                        // A stored target of a type not listed here, such as bool or double,
                        // leaves IsChanged as it was.
                        ushort curr_val = (ushort)TargetVal;
                        ushort new_val = (ushort)value;
                        
                        if(curr_val != new_val)
                        {
                            if (!IsChanged)
                                IsChanged = true;
                        }

                    }   // end of if for ushort
                }
                else
                {
                    // Clears the flag when no target value is stored yet or either side is null,
                    // so a first report never counts as a change.
                    IsChanged = false;
                }
                // store the new value
                tgtVal = value;
            }   // end of set
        }   // end of TargetValue

        /// <summary>
        /// Property to access(Read) / change (write)  the Code associated 
        /// with the parameter.
        /// </summary>
        public uint Code
        {
            get
            {
                return code;
            }
            // Parameters looks parameters up by name only, so changing the code does not affect
            // lookup.
            set
            {
                code = value;
            }
        }   // end of Code

        /// <summary>
        /// Property to access(Read) / change (write)  the Parameter type.
        /// associated with the parameter.
        /// </summary>
        public ParamType Type
        {
            get
            {
                return paramType;
            }
            // Parameters.SetValue still validates a CONST parameter and its dependents, but never
            // writes its Value.
            set
            {
                paramType = value;
            }
        }   // end of type

        /// <summary>
        /// Property to access(Read) / change (write)  the Maximum val associated 
        /// with the parameter. This value is used for validating the
        /// value of the parameter.
        /// </summary>
        public object MaxVal
        {
            get
            {
                return maxVal;
            }
            // Parameters.Validate unboxes this with the value's own type, so a bound set later
            // must box as exactly that type; an int bound on a float parameter makes validation
            // throw InvalidCastException. MinVal follows the same rule.
            set
            {
                maxVal = value;
            }
        }   // end of maxVal

        /// <summary>
        /// Property to access(Read) / change (write)  the Minimum val associated 
        /// with the parameter. This value is used for validating the
        /// value of the parameter.
        /// </summary>
        public object MinVal
        {
            get
            {
                return minVal;
            }
            set
            {
                minVal = value;
            }
        }   // end of minVal

        /// <summary>
        /// Property to access(Read) / change (write)  real time flag associated 
        /// with the parameter. This flag is used for in which case,
        /// the parameter should be transfered.
        /// </summary>
        public bool IsRealTime
        {
            get
            {
                return isRealTime;
            }
            set
            {
                isRealTime = value;
            }
        }   // end of Real Time

        /// <summary>
        /// Property to Read/Change the status of the Parameter, whether the current Value and Target values are
        /// same or changed.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return isChanged;
            }
            // This public setter lets callers set or clear the flag directly; the TargetVal setter
            // and SetDefault also write it.
            set
            {
                isChanged = value;
            }
        }

        /// <summary>
        /// Property to access(read)/set evaluation expression.
        /// </summary>
        public GroupExp EvalExp
        {
            get
            {
                return evalExp;
            }
            // Parameters.SetValue invokes this delegate with the parameter by ref: first with
            // LEVELS.Range before validation, then with LEVELS.Other after a successful write.
            set
            {
                evalExp = value;
            }
        }

        /// <summary>
        /// Property to Rad/Write the values of the dependents of this parameter
        /// </summary>
        public string[] Dependents
        {
            get
            {
                return dependents;
            }
            // Each name is looked up in Parameters.Instance whenever this parameter is set, and an
            // unknown or failing name is listed in the mismatch exception that SetValue throws.
            set
            {
                dependents = value;
            }
        }

        /// <summary>
        /// Property to access (r/w) controllers of this parameter.
        /// </summary>
        public CtrlrType Controller
        {
            get
            {
                return ctrlrType;
            }
            set
            {
                ctrlrType = value;
            }
        }

        /// <summary>
        /// Property to access Target type (r/w) to which this parameter
        /// is downloaded.
        /// </summary>
        public string TgtType
        {
            get
            {
                return tgtType;
            }
            set
            {
                tgtType = value;
            }
        }

        /// <summary>
        /// To store the value under default val
        /// </summary>
        object DefaultValue;
        
        /// <summary>
        /// To store the value under default max val
        /// </summary>
        object DefaultMaxValue;
        
        /// <summary>
        /// To store the value under default min val
        /// </summary>
        object DefaultMinValue;
    }   // end of class Parameter
}   //end of namespace
