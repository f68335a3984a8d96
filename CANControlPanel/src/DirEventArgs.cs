/*
 * Carries a single Direction value, fixed at construction and exposed read-only, as the payload of
 * an event.
 */
using System;

namespace CANControlPanel
{
    public class DirEventArgs : EventArgs
    {
        private readonly Direction targetDir;

        public Direction TargetDir
        {
            get
            {
                return targetDir;
            }
        }

        public DirEventArgs(Direction dir)
        {
            targetDir = dir;
        }
    }
}
