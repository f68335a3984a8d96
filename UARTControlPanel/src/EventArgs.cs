/*
 * Two immutable event-argument classes each hold values fixed in the constructor and exposed
 * through get-only properties: one carries a Direction, the other a TargetState paired with a
 * CTrapHandled.
 */
using System;

namespace UARTControlPanel
{
    public class DirEventArgs : EventArgs
    {
        private readonly Direction targetDir;
        public Direction TargetDir
        {
            get { return targetDir; }
        }
        public DirEventArgs(Direction dir)
        {
            targetDir = dir;
        }
    }
    public class TargetEventArgs : EventArgs
    {
        private readonly TargetState targetState;
        private readonly CTrapHandled cTrap;
        public TargetState TgtState
        {
            get { return targetState; }
        }
        public CTrapHandled CTrap
        {
            get { return cTrap; }
        }
        public TargetEventArgs(TargetState state, CTrapHandled cTrap)
        {
            targetState = state;
            // The parameter shares the field's name, so this. is needed to assign the field.
            this.cTrap = cTrap;
        }
    }
}
