/*
 * Holds the settings saved to or loaded from a parameters file: controller and board type, a
 * hashtable of user inputs, the COM port and the baud rate. SerializeData writes five objects to
 * the file in a fixed order with BinaryFormatter, and DeSerializeData reads them back in that same
 * order, so the two must change together. Both report failure by setting isValid to false and
 * showing the exception message rather than throwing. Reading accepts files that end after the
 * hashtable by setting isOldFile, and a nested binder limits which types the reader will create.
 */
using System;
using System.Collections;

namespace ControlPanel
{
	/// <summary>
	/// Summary description for SaveParams.
	/// </summary>
	/// 
	[Serializable]public class SaveParams
	{
		/// <summary>
		/// Variable used to save controller type
		/// </summary>
		public CtrlrType ctrlType;

        /// <summary>
        /// variable used to save the imboard back emf or not associated with that
        /// controller cpnfiguration file
        /// </summary>
        public CtrlrType isBEMF;

		/// <summary>
		/// variable used to save comPort associated with the ctrlr
		/// </summary>
		public string comPort = String.Empty;
		
		/// <summary>
		/// variable used to save Baud Rate
		/// </summary>
		public uint baudRate;

		/// <summary>
		/// Hash table to save the all the user input data.
		/// </summary>
		public Hashtable saveHS;

		/// <summary>
		/// variable used to save where the data was valid or not.
		/// </summary>
		public bool isValid;

        /// <summary>
        /// Set true by DeSerializeData when the port and baud rate cannot be read; nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool isOldFile;

		/// <summary>
		/// Constructor
		/// </summary>
		public SaveParams()
		{
			// Starting with an empty table lets Reset and SerializeData work before any file has
			// been loaded.
			saveHS = new Hashtable();
		}
        
        /***********************************************************************
        * To Serialize The Data to a Given File
        * Input  : File name
        * Output : NONE
        * NOTE   : The Filename Should Be Fully Qualified One with Absolute Paths.
        ***********************************************************************/
		public void SerializeData(string fileName)
		{
            // Obtain the Stream for the give file
            System.IO.Stream saveStrm = null;
			// Both enums are written as boxed shorts, and DeSerializeData unboxes them as short
			// before casting back to CtrlrType, so the written type and the read cast must match.
			try
			{
                // Get the Following Oblects
                // Formatter
				System.Runtime.Serialization.IFormatter  Formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // Open the file
				saveStrm	  = new System.IO.FileStream(fileName, System.IO.FileMode.Create,
					System.IO.FileAccess.Write, System.IO.FileShare.None);

                // Serialize the Following
                // Controller Type to Short(type casted) for compatibility
                Formatter.Serialize(saveStrm, (short)this.ctrlType);
                
                // Serialize Board Type  to Short for Compatibility
                Formatter.Serialize(saveStrm, (short)this.isBEMF);

                // Serialize the Hash Table which has all the Data
                Formatter.Serialize(saveStrm, this.saveHS);

                // Serialize Com Port
                Formatter.Serialize(saveStrm, this.comPort);
                
                // Serialise Baud Rate
                Formatter.Serialize(saveStrm, this.baudRate);

                // Set the Valid Variable
                isValid = true;
			}
			catch(Exception ex)
			{
                // Operation is not Complete
				isValid = false;

                // Get the Message
                MotorControlPanel.ShowMessage(ex.Message, true);
			}
			finally
			{
                // Close the Stream
				if(saveStrm!=null)
				{
					// Closing in finally releases the file on both paths; after a failure, the
					// file opened with FileMode.Create keeps only what was written before the
					// error.
					saveStrm.Close();
				}
			}
		}   // End of Serialize 

        /****************************************************************************
        * To Deserialize  the Data from a Given File
        * Input  : File name
        * Output : NONE
        * NOTE   : The Filename Should Be Fully Qualified One with Absolute Paths.
        ***************************************************************************/
		public void DeSerializeData(string fileName)
		{
            // Obtain the Stream for the give file
            System.IO.Stream saveStrm = null;
			// The reads must follow SerializeData's order: short, short, Hashtable, string, uint.
			// Any failure while reading the port or baud rate, including reaching the end of an
			// older file, is treated as an old file. The fields that were not read keep their
			// previous values, and isValid still becomes true.
			try 
			{
                // Get the Following Oblects
                // Formatter
				System.Runtime.Serialization.IFormatter  Formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // Only allow the types a settings file holds
                Formatter.Binder = new SaveParamsBinder();

                // Open the file
				saveStrm	 = new System.IO.FileStream(fileName, System.IO.FileMode.Open,
					System.IO.FileAccess.Read, System.IO.FileShare.Read);
			
                // Deserialize the following
                // Controller Type to Short(type casted) for compatibility (we dont have to know awbout
                // all the Controllers at start, as we are not parsing the Configuration files to know
                // about the Control Loop names)
                this.ctrlType = (CtrlrType)(short)Formatter.Deserialize(saveStrm);
                
                // Deserialize Board Type to Short for Compatibility
                this.isBEMF = (CtrlrType)(short)Formatter.Deserialize(saveStrm);

                // Deserializetheor Hash Table which has all the Data
                this.saveHS = (Hashtable)Formatter.Deserialize(saveStrm);

                // as we are supporting old parameters file also, we have to set variable the old as well
                try
                {
                    // Deserialize the following
                    // Com Port
                    this.comPort = (string)Formatter.Deserialize(saveStrm);
			
                    // Deserialize the Following
                    // Baud Rate
                    this.baudRate = (uint)Formatter.Deserialize(saveStrm);
                }
                catch
                {
                    // do nothing its an old file
                    isOldFile = true;
                }
                // Set the Following flag to true to the caller
                isValid = true;
			}
			catch(Exception ex)
			{
                // Set the Validity variable
				isValid = false;

                // Let the user know the Mesage
				MotorControlPanel.ShowMessage(ex.Message, true);
			}
			finally
			{
                // Close the Stream.
                if(saveStrm!=null)
				{
					saveStrm.Close();
				}
			}
		}   // End of Deserialize

        /*******************************************************************************
         * To Clear all the saved data
         * Input  : None
         * output : None
         ******************************************************************************/
        public void Reset()
        {
            // Reset the Ht table which has all the data
            this.saveHS.Clear();
        }   // End of Reset

        /// <summary>
        /// Restricts deserialization to the simple types stored in a settings file.
        /// </summary>
        private sealed class SaveParamsBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Called for every type name in the stream. Types from this assembly are looked up in
            /// it by full name, and anything else goes through Type.GetType with the
            /// assembly-qualified name. A type that cannot be found comes back as null.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type;
                System.Reflection.Assembly own = typeof(SaveParams).Assembly;
                // An assembly display name begins with the simple name followed by a comma and
                // further attributes, so this prefix test picks out this assembly.
                if (assemblyName != null && assemblyName.StartsWith(own.GetName().Name + ","))
                    type = own.GetType(typeName, false);
                else
                    type = Type.GetType(typeName + ", " + assemblyName, false);

                // Returns only primitives, enums, strings, decimals, Hashtable, ArrayList and this
                // assembly's own types; anything else, including an unresolved name, falls through
                // to the exception below.
                if (type != null && (type.IsPrimitive || type.IsEnum || type == typeof(string) ||
                    type == typeof(decimal) || type == typeof(Hashtable) || type == typeof(ArrayList) ||
                    type.Assembly == own))
                {
                    return type;
                }
                // DeSerializeData catches this and sets isValid to false, except during the port
                // or baud-rate read, where the inner catch treats it as an old file.
                throw new System.Runtime.Serialization.SerializationException(
                    "Type \"" + typeName + "\" is not allowed in a settings file");
            }
        }
	}
}
