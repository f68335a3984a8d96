/*
 * Holds named project variables in a hashtable keyed by name, filled through AddVar, which rejects
 * repeated names. The indexer returns the stored ProjVar as is, while each typed getter returns a
 * value only when the stored object is the matching Var type and otherwise throws
 * ApplicationException.
 */
using System;
using System.Collections;

namespace Common
{
	/// <summary>
	/// Summary description for ProjModule.
	/// </summary>
	public class ProjModule
	{
		/// <summary>
		/// Leaves ProjVarList null, so it must be assigned before the indexer, the getters or
		/// AddVar are used.
		/// </summary>
		public ProjModule()
		{
		}
		
		/// <summary>
		/// Unlike the typed getters, this does no type check and returns the variable object
		/// itself.
		/// </summary>
		public ProjVar this[string name]
		{
			get
			{
				if (!ProjVarList.Contains(name)) 
					throw new ApplicationException(name + " Variable not found");

				// Contains was checked above, so the as cast yields null only when the stored
				// entry is not a ProjVar.
				return ProjVarList[name] as ProjVar;
			}
		}


        public ProjModule(string name) 
        {
            Name = name;
            ProjVarList = new Hashtable();
        }


        /// <summary>
        /// A name stored with another type does not convert; for example, a VarLong read through
        /// GetInt throws the invalid data type error. The other getters follow the same pattern.
        /// </summary>
        public int GetInt(string name)
        {
            if (!ProjVarList.Contains(name)) 
                throw new ApplicationException(name + " variable not found");

            if (ProjVarList[name] is VarInt) 
            {
                VarInt val = (VarInt) ProjVarList[name];
                return val.val;
            } else {
                throw new ApplicationException(name + " has Invalid data type");
            }
        }
        public long GetLong(string name)
        {
            if (!ProjVarList.Contains(name)) 
                throw new ApplicationException(name + " variable not found");

            if (ProjVarList[name] is VarLong) 
            {
                VarLong val = (VarLong) ProjVarList[name];
                return val.val;
            } else {
                throw new ApplicationException(name + " has Invalid data type");
            }
        }
        public float GetFloat(string name)
        {
            if (!ProjVarList.Contains(name)) 
                throw new ApplicationException(name + " variable not found");

            if (ProjVarList[name] is VarFloat) 
            {
                VarFloat val = (VarFloat) ProjVarList[name];
                return val.val;
            } else {
                throw new ApplicationException(name + " has Invalid data type");
            }
        }
        public double GetDouble(string name)
        {
            if (!ProjVarList.Contains(name)) 
                throw new ApplicationException(name + " variable not found");

            if (ProjVarList[name] is VarDouble) 
            {
                VarDouble val = (VarDouble) ProjVarList[name];
                return val.val;
            } else {
                throw new ApplicationException(name + " has Invalid data type");
            }
        }
        public bool GetBool(string name)
        {
            if (!ProjVarList.Contains(name)) 
                throw new ApplicationException(name + " variable not found");

            if (ProjVarList[name] is VarBool) 
            {
                VarBool val = (VarBool) ProjVarList[name];
                return val.val;
            } else {
                throw new ApplicationException(name + " has Invalid data type");
            }
        }
        public string GetString(string name)
        {
            if (!ProjVarList.Contains(name)) 
                throw new ApplicationException(name + " variable not found");

            if (ProjVarList[name] is VarString) 
            {
                VarString val = (VarString) ProjVarList[name];
                return val.val;
            } else {
                throw new ApplicationException(name + " has Invalid data type");
            }
        }

		/// <summary>
		/// Keys by projVar.Name, and checking Contains first gives this message instead of the
		/// ArgumentException that Hashtable.Add throws on a repeated key.
		/// </summary>
		public void AddVar(ProjVar projVar) 
		{
            if (ProjVarList.Contains(projVar.Name))
                throw new ApplicationException("Duplicate Variable encountered in Project Data: " + projVar.Name);

            ProjVarList.Add(projVar.Name, projVar);
		}


		private string name = "";
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Lookups use the Hashtable's default string equality, so names are case sensitive.
		/// </summary>
		public Hashtable ProjVarList = null;
	}
}
