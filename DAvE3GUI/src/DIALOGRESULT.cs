/*
 * Defines the answers a yes/no prompt can return, including all-items and cancel choices.
 */
namespace DAvE3GUI
{
   public enum DIALOGRESULT
   {
      YES = 0, YESTOALL, NO, NOTOALL, CANCEL, UNKNOWN
   }
}
