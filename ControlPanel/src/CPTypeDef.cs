/*
 * Declares the callback signatures; GroupExp receives a Parameter by reference plus a LEVELS value
 * and returns a bool.
 */
namespace ControlPanel
{
    public delegate void GraphDelegate();
    public delegate bool GroupExp(ref Parameter pt, LEVELS flag);
    public delegate void LoadSaveDelegate(bool flag);
    public delegate void StateChangeHandler(TargetEventArgs stateEvent);

    public delegate void StatusWordDelegate(object val);

    public delegate void TimerDelegate();

    public delegate void TimerDelegateRet(bool reValue);
}
