using DAvEDriveFxCore;


namespace DAvEDriveFxCore
{
    using iDAvELib;
    /// <summary>
    /// A new instance starts with no selected head, isZENNEDEXValid false and recentcalled set to NONE.
    /// </summary>
    public class SelHeadFullyAutomation
    {
        //the members     
        private bool isZENNEDEXValid;
        private string selectedHead = null;
        private deviceGroups recentcalled = deviceGroups.NONE;

        public string SelectedHead
        {
            get
            {
                return selectedHead;
            }
        }
        // default constructor
        public SelHeadFullyAutomation()
        {
            this.isZENNEDEXValid = false;
         
        }
       
		 
    }
}
