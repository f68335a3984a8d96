/*
 * AllBehaviours (3) is UIAction (1) OR PopupWindow (2); UIActionOnly repeats the value 1, so
 * ToString may print either name.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("7476CB04-F61E-4FDB-8C19-5203C3EC7A5D")]
    public enum LayoutElementBehaviourConstants
    {
        dsxpLayoutElementBehaviourDefault = 0,
        dsxpLayoutElementBehaviourUIAction = 1,
        dsxpLayoutElementBehaviourPopupWindow = 2,
        dsxpLayoutElementBehaviourUIActionOnly = 1,
        dsxpLayoutElementBehaviourAllBehaviours = 3
    }
}
