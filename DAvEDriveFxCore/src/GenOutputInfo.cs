/*
 * Holds a project name and an untyped hashtable of output lists.
 */
using System.Collections;

namespace DAvEDriveFxCore
{
    public class GenOutputInfo
    {
        public string iafPrjName;
        public Hashtable outputLists = new Hashtable();
    }
}
