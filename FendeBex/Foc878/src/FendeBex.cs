/*
 * Subclasses the shared base with an empty constructor and an empty AddModules override.
 */
namespace FendeBex
{
    public class FendeBex : global::Common.FendeBexBase
    {
        public FendeBex()
        {
        }

        /// <summary>
        /// Parent method.
        /// </summary>
        public override void AddModules()
        {
        }
    }
}
