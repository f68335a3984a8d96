/*
 * User control showing current-reference and gain inputs beside disabled status-bit and speed
 * boxes, with one shared validator attached to the three editable inputs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CANControlPanel.Strategies.UCtrl
{
    public partial class CCBH : UserControl
    {
       public CCBH()
        {
            // This must run first, since it creates the text boxes the handlers below attach to.
            InitializeComponent();

            // add event handler for validating input
            this.txtCurrentRef.Validating += new CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtIntegGain.Validating += new CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtpropGain.Validating += new CancelEventHandler(MotorControlPanel.Data_Validation);
        }
    }
}
