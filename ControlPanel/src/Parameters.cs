/*
 * Keeps a single process-wide registry of Parameter objects keyed by name, with a list that
 * records the order they were added. Callers register parameters with AddParam, read them with
 * GetParam or GetValue, and change them through SetValue. SetValue runs the parameter's expression
 * to refresh its limits, validates the new value, and writes it unless the parameter is CONST. It
 * then runs the expression again and revalidates each named dependent by calling SetValue with
 * null. Most failures return as ErrCode values; a missing name in GetParam or GetValue, or a
 * failing dependent, throws.
 */
using System;
using System.Collections;

namespace ControlPanel
{
    /// <summary>
    /// This class holds all the parameter used in and across the Motor Control Panel.
    /// A Param need to be added each Time a new parameter needs to be added in the
    /// Control panel. This class acts as a Singleton class which maintain list of keys
    /// and relevant parameter attributes in a Hashtable. This class only allows the user to 
    /// add or read parameters from the list, it doesn't gives permission to remove or 
    /// erase any parameter from the list. If user try to add a parameter which is already
    /// in the list, or read a parameter which is not in the list, it raises an exception.
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// Singleton Instance.
        /// </summary>
        private static Parameters instance = new Parameters();

        /// <summary>
        /// HashTable of parameters keyed by name.
        /// </summary>
        private Hashtable paramTable = new Hashtable();

        /// <summary>
        /// List to see the order in which the parameter have been added to Params.
        /// </summary>
        ArrayList seqList = new ArrayList();
        
        /// <summary>
        /// This gives the list of parameters that were added so far.
        /// </summary>
        public Hashtable ParamTable
        {
            // Returns the live table rather than a copy; ResetToDefault enumerates this same
            // table.
            get
            {
                return paramTable;
            }
        }

        /// <summary>
        /// This gives the order in which the parameters were added.
        /// </summary>
        public ArrayList SeqList
        {
            // The live order list; it holds names only, and the Parameter objects themselves come
            // from the table.
            get
            {
                return seqList;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        private Parameters()
        {

        }

        /// <summary>
        /// Returns instance of this class. Used for accessing the Instance
        /// of this class.
        /// </summary>
        public static Parameters Instance
        {
            // The static field initializer creates the only instance, and the private constructor
            // blocks creating any other.
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Destructor: whenever this class instance destroy, 
        /// this function clears the hashtable parameter.
        /// </summary>
        ~Parameters()
        {
            // Clears the collections through Instance, which for this class is the same object as
            // this.
            Instance.paramTable.Clear();
            Instance.SeqList.Clear();
        }

        /// <summary>
        /// Parameter Adder function.
        /// This function can be used to add the parameters in Parameters class. The
        /// parameter adder creates a parameter object and holds the object in the Hashtable.
        /// </summary>
        /// <param name="name">Name of parameter.</param>
        /// <param name="defValue">Default value of parameter.</param>
        /// <param name="minVal">Minimum value that parameter can take.</param>
        /// <param name="maxVal">Maximum value that parameter can take.</param>
        /// <param name="paramType">Status of parameter used for validation
        /// purpose.</param>
        /// <param name="code">Code associated with the parameter. This code
        /// is used for communication with target.</param>
        /// <param name="isRealTime">Tells whether the parameter is used in
        /// synchronous or asynchronous environment</param>
        public void AddParam(string name, object defValue, object minVal, object maxVal,
                            ParamType paramType, uint code, bool isRealTime, 
                            GroupExp expression, string[] dependents, CtrlrType controllers,
                            string tgtType, int precision)
        {
            // creates parameter with Param adder function arguments.
            Parameter param = new Parameter(name, defValue, minVal, maxVal, paramType, code,
                                isRealTime, expression, dependents, controllers, tgtType,precision);

            // adds the parameter in HashTable; a name already
            // in the list raises an exception.
            Instance.paramTable.Add(name, param);
            // Hashtable.Add above throws ArgumentException on a duplicate name before this line
            // runs, so AddParam never puts a duplicate name into SeqList.
            seqList.Add(name);
        }

        /// <summary>
        /// overloaded Adder, has no precision argument: sets default
        /// Precision too.
        /// </summary>
        public void AddParam(string name, object defValue, object minVal, object maxVal,
                            ParamType paramType, uint code, bool isRealTime,
                            GroupExp expression, string[] dependents, CtrlrType controllers,
                            string tgtType)
        {
            // creates parameter with Param adder function arguments.
            Parameter param = new Parameter(name, defValue, minVal, maxVal, paramType, code,
                                isRealTime, expression, dependents, controllers,
                                tgtType, Constants.GraphPrecision);

            // adds the parameter in HashTable; a name already
            // in the list raises an exception.
            Instance.paramTable.Add(name, param);
            // Same as the overload above with Constants.GraphPrecision as the precision; a null
            // name makes Hashtable.Add throw ArgumentNullException before anything is recorded.
            seqList.Add(name);
        }

        /// <summary>
        /// resets all parameters to default values.
        /// </summary>
        public void ResetToDefault()
        {
            // Enumeration follows the Hashtable's order, not SeqList's. Each SetDefault restores
            // limits and value without running expressions or validation, and leaves TargetVal
            // alone.
            IDictionaryEnumerator host = ParamTable.GetEnumerator();
            while (host.MoveNext())
            {
                Parameter param = (Parameter)host.Value;
                param.SetDefault();
            }
        }

        /// <summary>
        /// Function to get the param details to user. User need to know 
        /// the name of the parameter to get it.
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <returns>returns the required Parameter.</returns>
        public Parameter GetParam(string name)
        {
            // returns a object of parameter with specified name.
            Parameter paramObj = (Parameter)Instance.paramTable[(object)name];

            // checks wether the parameter name is there in the params list.
            if (paramObj == null)
            {
                // raise an exception with appropriate message.
                throw new Exception("Parameter \"" + name +
                                "\" not found in the list");
            }
            // The Hashtable indexer returns null for a missing key instead of throwing, which is
            // why the null check above is needed; a null name makes the indexer throw
            // ArgumentNullException.
            return paramObj;
        }   // end of get param

        /// <summary>
        /// function to get the value of required parameter
        /// </summary>
        /// <param name="param" >parameter</param>
        /// <returns>Returns the value of the given
        /// parameter</returns>
        public object GetValue(Parameter param)
        {
            // Check for null parameter
            if (param == null)
                throw new Exception("Parameter not found in the list");
            // check for the value in parameter
            if (param.Value == null)
                throw new Exception("Parameter\"" + param.Name + "'s\" value is null");
            // Otherwise send the parameter value.
            return param.Value;
        }

        /// <summary>
        /// function to get the value of required parameter
        /// </summary>
        /// <param name="name" >parameter name</param>
        /// <returns>Returns the value of the given
        /// parameter</returns>
        public object GetValue(string name)
        {
            // Make sure the parameter yo are staring is in your list
            Parameter param = (Parameter)Instance.paramTable[(Object)name];

            // Check for null parameter
            if (param == null)
            {
                // Both failures here throw a plain Exception, so a caller of GetValue never
                // receives a null value.
                throw new Exception("Parameter\"" + name +
                        "\" not found in the list");
            }

            // checks for the value in parameter
            if (param.Value == null)
                throw new Exception("Parameter\"" + name +
                    "'s\" value is null");
            // Otherwise send the parameter value.
            return param.Value;
        }   // end of GetValue

        /// <summary>
        /// function used to set the value of the required parameter.
        /// If the given value is null, the current value is taken and validated again.
        /// </summary>
        ///
        /// <param name="name">Parameter name</param>
        /// <param name="paramVal">Value to be set to the required parameter</param>
        ///
        /// <returns> Error codes defined in the enum to report the type of
        /// error. Whether it is a parameter setting problem or validation
        /// problem.</returns>
        public ErrCode SetValue(string name, object paramVal)
        {
            // Object to hold the function return value
            ErrCode retVal = ErrCode.ERR_NOERROR;
            Parameter param = null;
            // GetParam's exception is caught and turned into ERR_NULL_PARAMETER, so SetValue never
            // throws for an unknown name. The NOT_REQ check that follows blocks any parameter
            // whose current value is that marker string.
            try
            {
                // make sure the parameter you are staring is in your list
                param = Instance.GetParam(name);
            }
            catch
            {
                // parameter not in the list.
                return ErrCode.ERR_NULL_PARAMETER;
            }
            // check for the value of the parameter, if the value is "Not Required"
            // then return invalid err code.
            // This condition has been added for Max Speed and Min Speed of closed Loop
            // Since these are disabled they should not be allowed to change. For Open
            // loop  these parameters are in use no where.
            if (((param.Value is string) && ((string)param.Value == Controller.NOT_REQ)))
            {
                // return disabled input.
                return ErrCode.ERR_DISABLED_INPUT;
            }

            // Condition to check for the values being NULL, if the paramVal is null then take the previous Value,
            // It is used mainly to take the Max & Min val and validate it, when you call SetValue Function from Validate(string name) Function.
            // check for method details in that function.
            if (paramVal == null)
                paramVal = param.Value;

            // Trigger the Event first, so that new ranges are set to the Parameter Max and Min Values,.
            if (param.EvalExp != null)
            {
                // Running the Range pass before Validate lets an expression refresh this
                // parameter's limits from other parameters first. The delegate gets param by ref,
                // so it may replace the local reference, and every later step uses what it leaves.
                // When paramVal was null it now holds the current value, so the validation only
                // rechecks that value against the refreshed limits.
                param.EvalExp(ref param, LEVELS.Range);
            }

            // validate
            retVal = Validate(param, paramVal);

            // Chwck for error
            if (retVal == ErrCode.ERR_NOERROR)
            {
                // if the parameter type is not constant set it
                if (param.Type != ParamType.CONST)
                {
                    // set the parma value
                    param.Value = paramVal;

                    // Now Trigger the event to Update the related parameters wiith proper ranges
                    if (param.EvalExp != null)
                    {
                        // The Other pass runs only after a real write, so the expression sees the
                        // new value and can update related limits before the dependents are
                        // rechecked below. A CONST parameter that passes validation skips the
                        // write and this pass, yet still checks its dependents and returns
                        // ERR_NOERROR.
                        param.EvalExp(ref param, LEVELS.Other);
                    }
                }

                // The following code is for validating the dependents
                // if there are any
                // we can neglect eh no change paramaters and parameetrs with insufficient input
                if (param.Dependents != null)
                {
                    // names of the dependents that failed validation
                    string mismatch = null;

                    // validation has succed now validate the dependents
                    for (int cnt = 0; cnt < param.Dependents.Length; cnt++)
                    {
                        // Validate(string) calls SetValue with null, so each dependent refreshes
                        // its own limits through its expression, is rechecked at its current value
                        // and in turn checks its own dependents. Disabled NOT_REQ dependents are
                        // not counted. If any dependent fails, the exception is thrown after this
                        // parameter's new value has already been written.
                        ErrCode mistatus = Validate(param.Dependents[cnt]);

                        // check for mismatch
                        if ((mistatus != ErrCode.ERR_NOERROR) &&
                            (mistatus != ErrCode.ERR_DISABLED_INPUT))
                        {
                            // append to mismatch list
                            mismatch += "\n" + param.Dependents[cnt];
                        }
                    }

                    // check for mismatch
                    if (mismatch != null)
                    {
                        // Throw an exception to say about the error
                        throw new Exception("Following Parameters causing mismatch:\n" + mismatch);
                    }
                }

            }
            else if (retVal == ErrCode.ERR_NO_CHANGE)
            {
                // An unchanged value is reported as success, but it skipped the write, the Other
                // expression pass and the dependent checks above. A dependent revalidated with
                // null takes this path while its value still fits its limits, e.g. value 5 with
                // limits 0 to 10 returns ERR_NOERROR.
                retVal = ErrCode.ERR_NOERROR;
            }
            // Returns the error code
            return retVal;
        }   // end of SetValue

        /// <summary>
        /// private function used to validate a given parameter.
        /// </summary>
        ///
        /// <param name="name">Parameter which has to be validated against 
        /// its dependents.</param>
        /// 
        /// <returns> ErrCodes defined in the enum to report the type of
        /// error. </returns>
        private ErrCode Validate(string name)
        {
            // error code to be returned.
            ErrCode retVal = ErrCode.ERR_NOERROR;

            // Call to validate.
            retVal = SetValue(name, null);

            // return error code generated
            return retVal;
        }

        /// <summary>
        /// private function used to validate the given new Val against its 
        /// Range property.
        /// </summary>
        /// 
        /// <param name="param">parameter to be validated</param>
        /// <param name="newVal">value to be checked against range and type</param>
        /// 
        /// <returns> Error codes generated when the validation is failed </returns>
        private ErrCode Validate(Parameter param, object newVal)
        {
            // error code to be returned.
            ErrCode retVal = ErrCode.ERR_NOERROR;
            // get the current value of parameter
            object paramVal = param.Value;
            // check for Float
            if (paramVal is float)
            {
                // Validation Starts
                // Type Casting to float
                float val = (float)paramVal;
                // The limits and the new value are unboxed with the current value's type, so all
                // three must be boxed as exactly that type; e.g. a float parameter given a boxed
                // double throws InvalidCastException out of SetValue.
                float maxVal = (float)param.MaxVal;
                float minVal = (float)param.MinVal;
                float new_val = 0;
                
                // Range is checked before sameness, so an unchanged value outside refreshed limits
                // reports ERR_VALIDATE_RANGE_INPUT, e.g. value 12 after limits narrowed to 0 to
                // 10. The incoming float is compared unrounded, so it counts as unchanged only if
                // it already equals the rounded stored value.
                new_val = (float)newVal;

                // Check for Range
                if ((new_val < minVal) || (new_val > maxVal))
                {
                    // generate error
                    retVal = ErrCode.ERR_VALIDATE_RANGE_INPUT;
                }
                else if (new_val == val)
                {
                    // generate error code NO_CHANGE
                    retVal = ErrCode.ERR_NO_CHANGE;
                }
            }   // end of Float
            // check for Short
            else if (paramVal is short)
            {
                // Validation Starts
                // Type Casting to short
                short val = (short)paramVal;
                // The short, ushort, int and uint branches repeat the float logic with their own
                // types.
                short maxVal = (short)param.MaxVal;
                short minVal = (short)param.MinVal;
                short new_val = 0;

                new_val = (short)newVal;

                // Check for Range
                if ((new_val < minVal) || (new_val > maxVal))
                {
                    // generate error
                    retVal = ErrCode.ERR_VALIDATE_RANGE_INPUT;
                }
                else if (new_val == val)
                {
                    // generate error code NO_CHANGE
                    retVal = ErrCode.ERR_NO_CHANGE;
                }
            }   // end of Short
            // check for UShort
            else if (paramVal is ushort)
            {
                // Validation Starts
                // Type Casting to Ushort
                ushort val = (ushort)paramVal;
                ushort maxVal = (ushort)param.MaxVal;
                ushort minVal = (ushort)param.MinVal;
                ushort new_val = 0;

                new_val = (ushort)newVal;

                // Check for Range
                if ((new_val < minVal) || (new_val > maxVal))
                {
                    // generate error
                    retVal = ErrCode.ERR_VALIDATE_RANGE_INPUT;
                }
                else if (new_val == val)
                {
                    // generate error code NO_CHANGE
                    retVal = ErrCode.ERR_NO_CHANGE;
                }
            }   // end of UShort
            // check for Int
            else if (paramVal is int)
            {
                // Validation Starts
                // Type Casting to Int
                int val = (int)paramVal;
                int maxVal = (int)param.MaxVal;
                int minVal = (int)param.MinVal;
                int new_val = 0;

                new_val = (int)newVal;

                // Check for Range
                if ((new_val < minVal) || (new_val > maxVal))
                {
                    // generate error
                    retVal = ErrCode.ERR_VALIDATE_RANGE_INPUT;
                }
                else if (new_val == val)
                {
                    // generate error code NO_CHANGE
                    retVal = ErrCode.ERR_NO_CHANGE;
                }
            } // end of INT
            // check for UInt
            else if (paramVal is uint)
            {
                // Validation Starts
                // Type Casting to uint
                uint val = (uint)paramVal;
                uint maxVal = (uint)param.MaxVal;
                uint minVal = (uint)param.MinVal;
                uint new_val = 0;

                new_val = (uint)newVal;

                // Check for Range
                if ((new_val < minVal) || (new_val > maxVal))
                {
                    // generate error
                    retVal = ErrCode.ERR_VALIDATE_RANGE_INPUT;
                }
                else if (new_val == val)
                {
                    // generate error code NO_CHANGE
                    retVal = ErrCode.ERR_NO_CHANGE;
                }
            }   // end of UINT
            // check for bool
            else if (paramVal is bool)
            {
                // Validation Start,
                // Take the values and check to see if they are effectively same if yes, return No change
                // if not return no error.
                bool val = (bool)param.Value;
                // bool has no range: a differing value is accepted, and the same value reports
                // ERR_NO_CHANGE.
                bool new_val = (bool)newVal;

                if (new_val == val)
                    retVal = ErrCode.ERR_NO_CHANGE;
                else
                    retVal = ErrCode.ERR_NOERROR;
            }
            // A current value of any other type, such as string, double or null, matches no
            // branch, so any new value passes as ERR_NOERROR without a range or type check.
            return retVal;
        }   // end of validate
    }   // end of class Parameters
}   // end of namespace
