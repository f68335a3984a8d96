/*
 * Holds a project name behind a pass-through property and an untyped table of created projects.
 */
using System.Collections;
using iDAvE;

namespace DAvEDriveFxCore
{
	 public class ProjectInfo
   {
      public Hashtable CreatedProjects = new Hashtable();

      private string prjName;
      public string PrjName
      {
         get
         { return prjName; }
         set
         { prjName = value; }
      }
   }
}
