/*
 * Declares the top-level module, whose AddModules override adds no modules.
 */
using Common;

namespace FendeBex
{
    public class FendeBex : FendeBexBase
    {
        public FendeBex() { }

        public override void AddModules()
        {
        }
    }
}
