using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;

namespace MotorControlPanel.IControlBase.Xml
{    
    /// <summary>
    /// This class provides a static method to Deserialize an XML file.
    /// </summary>
    public class Deserialize
    {
        /// <summary>
        /// This static method Deserializes an XML file into a C# object.
        /// </summary>
        /// <param name="filePath">Path of the XML file that has to be Deserialized.</param>
        /// <param name="thisType">Type of C# object whose instance has to be returned.</param>
        /// <returns>A C# object represented by the XML file. Returns a null if the
        /// input XML file is invalid.</returns>
        public static object DeserializeData (string filePath, Type thisType)
        {
            XmlSerializer serializer = null;
            XmlTextReader reader     = null;
            object        returnVal  = null;
            
            try
            {
                serializer = new XmlSerializer(thisType);
                reader     = new XmlTextReader(filePath);
                // Setting the resolver to null stops the reader from fetching external DTDs or
                // entities named in the file, so only the file's own contents are read.
                reader.XmlResolver = null;
            
                returnVal = serializer.Deserialize(reader);       
                        
                reader.Close();
            }
            catch
            {
                // Any failure, whether the file is missing, the XML is malformed or the type
                // cannot be serialized, is swallowed and reported to the caller only as a null
                // result.
                returnVal = null;
            }
            finally
            {
                // Runs on both paths, so the file handle is released even when deserialization
                // throws.
                if (reader != null) 
                {
                    reader.Close();
                }
            }
            
            return (returnVal);                        
        }
    }
}
