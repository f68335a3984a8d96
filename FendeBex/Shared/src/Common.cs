/*
 * Keeps the CfgWindow given to the constructor in a private field.
 */
namespace FendeBex {
    using global::Common;
    using System.Windows.Forms;

    public class Common {
        private CfgWindow instance;

        public Common(CfgWindow cfgWindow) {
            instance = cfgWindow;
        }
    }
}
