using System;
using System.Xml;
using System.Collections;
using System.IO;

namespace Common
{
	/// <summary>
	/// Loads every table in Tables.xml at construction; the constructor throws if loading fails.
	/// </summary>
	public class DataTable
	{
        // Holds the path to the ZENNEDEX
        public string ZennedexPath = "";

        // Hash containing the Tables
        // When iterating inside each table each object is a string[] of objects containing
        // the filed information in each row.
        public Hashtable Tables = new Hashtable();
        public Hashtable DefaultRows = new Hashtable();

        // Constructor needing a path
		public DataTable(string ZennedexPath)
		{
            this.ZennedexPath = ZennedexPath;
            LoadTables();
		}

        // Function used to load the tables in
        private void LoadTables()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // Tables.xml is read from the folder that holds the ZENNEDEX file, not from the working
                // directory, so the ZENNEDEX path must include a folder.
                doc.Load(Path.Combine(Path.GetDirectoryName(ZennedexPath), "Tables.xml"));
                XmlNode tables = doc.SelectSingleNode("/ProjectData/Tables");
                string tableName = "";
                ArrayList fields = null;

                // adding tables
                foreach (XmlNode table in tables.ChildNodes)
                {
                    ArrayList defaultRow = new ArrayList();

                    tableName = table.Attributes["Name"].Value;
                    fields = new ArrayList();
                    
                    if (table.ChildNodes.Count > 0)
                    {
                        // Only the first child of each table is read as its row list; any later
                        // children are ignored.
                        foreach (XmlNode row in table.ChildNodes[0].ChildNodes)
                        {
                            int fieldCount = 0;
                            if (row.Attributes.Count > 0)
                            {
                                // A row carrying any attribute must also carry "default", or the
                                // lookup returns null and the whole load stops in the catch below.
                                // The "true" match ignores case.
                                if (string.Compare(row.Attributes["default"].InnerText, "true", true) == 0)
                                {
                                    // A default row is recorded by the text of its first field
                                    // only.
                                    defaultRow.Add(row.ChildNodes[0].InnerText);
                                }
                            }

                            // Each row becomes a string array sized to its own child count, so
                            // rows in one table may differ in length.
                            string[] rows = new string[row.ChildNodes.Count];
                            foreach (XmlNode val in row.ChildNodes)
                            {
                                rows[fieldCount++] = val.InnerText;
                            }
                            fields.Add(rows);
                        }
                    }
                    // A second table with the same name throws on Add and ends the load, so
                    // construction fails.
                    Tables.Add(tableName, fields);
                    DefaultRows.Add(tableName, defaultRow.ToArray(typeof(string)));
                }

            }
            catch (Exception e)
            {
                // Any failure, including a missing file, is written to the console and then
                // passed on to the caller, so construction fails.
                Console.WriteLine(e.Message);
                throw;
            }
        }
	}
}
