namespace FendeBex {
    using global::Common;
    /// <summary>
    /// Plug-in entry type; derives from FendeBexBase in the Common namespace.
    /// </summary>
    public class FendeBex : FendeBexBase {
        public FendeBex() { }
        /// <summary>
        /// Registers no extra modules, so nothing beyond the base loads.
        /// </summary>
        public override void AddModules() {
        }
    }
}
