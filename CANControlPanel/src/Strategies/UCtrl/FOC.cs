/*
 * A user control that lays out entry boxes for the speed, IQ and ID controllers plus read-only
 * status-bit and speed displays, then routes ten of its text boxes through one shared validation
 * handler on MotorControlPanel.
 */
using System.Windows.Forms;

namespace CANControlPanel.Strategies.UCtrl
{
    public partial class FOC : UserControl
    {
        public FOC()
        {
            // Must run first: the text boxes are created here, so subscribing any earlier would
            // throw a null reference.
            InitializeComponent();

            // The speed readout and status-bit boxes get no handler; txtStartUp and
            // txtIQVFConstant are hooked while disabled, so they only validate once enabled.
            txtSpeedRef.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtSpeedPropGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtSpeedIntegGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtSpeedSlewRate.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtIQPropGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtIQIntegGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtStartUp.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtIQVFConstant.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtIDPropGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            txtIDIntegGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
        }


    }
}
