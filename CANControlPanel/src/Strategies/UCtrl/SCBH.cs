/*
 * Lays out a speed-control user control. It holds editable boxes for start speed, end speed, slew
 * rate, proportional gain and integral gain, beside a nested SensorLessParams control, plus
 * read-only status-word bit boxes and an actual-speed box. The input and display controls are
 * public, so the owning panel can read and fill them directly. The constructor routes each
 * editable box's Validating event to MotorControlPanel's shared Data_Validation handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CANControlPanel;


namespace CANControlPanel.Strategies.UCtrl
{
    public class SCBH : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblIntegGain;
        private System.Windows.Forms.Label lblPropGain;
        /// <summary>
        /// Placed inside the speed-parameter group at its right side, sized 223 by 171.
        /// </summary>
        public CANControlPanel.UserControls.SensorLessParams sensorLessParams;
        public System.Windows.Forms.TextBox tbSWBit4;
        public System.Windows.Forms.TextBox tbSWBit3;
        private System.Windows.Forms.Label lblStartSpeed;
        private System.Windows.Forms.Label lblEndSpeed;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtSlewRate;
        private System.Windows.Forms.Label lblSlewRate;
        public System.Windows.Forms.TextBox txtEndSpeed;
        public System.Windows.Forms.TextBox tbSWBit2;
        public System.Windows.Forms.TextBox txtStartSpeed;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox tbSWBit5;
        private System.Windows.Forms.Label lblSWBit1;
        private System.Windows.Forms.Label lblSWBit2;
        private System.Windows.Forms.Label lblSWBit3;
        public System.Windows.Forms.TextBox tbSWBit1;
        public System.Windows.Forms.TextBox tbSWBit7;
        /// <summary>
        /// The eight status bit boxes are disabled display fields laid out right to left. Bit 0
        /// sits at x=248 and each higher bit 24 pixels further left, down to bit 7 at x=80, with
        /// matching number labels below.
        /// </summary>
        public System.Windows.Forms.TextBox tbSWBit0;
        public System.Windows.Forms.TextBox tbSWBit6;
        /// <summary>
        /// Disabled display of the measured speed in rpm; its text starts as "0".
        /// </summary>
        public System.Windows.Forms.TextBox tbRTSpeed;
        public System.Windows.Forms.Label lblStatusWord;
        private System.Windows.Forms.Label lblRTSpeed;
        private System.Windows.Forms.Label lblSWBit0;
        private System.Windows.Forms.Label lblSWBit4;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblSWBit5;
        private System.Windows.Forms.Label lblSWBit6;
        private System.Windows.Forms.Label lblSWBit7;
        /// <summary>
        /// Public so callers can reach the whole status bit group; its Tag holds "Status Word".
        /// </summary>
        public System.Windows.Forms.GroupBox grpStatusWordInfo;
        public System.Windows.Forms.TextBox txtIntegGain;
        public System.Windows.Forms.TextBox txtpropGain;


        /// <summary>
        /// Disposes the components container only when disposing is true, then hands off to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIntegGain = new System.Windows.Forms.TextBox();
            this.lblIntegGain = new System.Windows.Forms.Label();
            this.txtpropGain = new System.Windows.Forms.TextBox();
            this.lblPropGain = new System.Windows.Forms.Label();
            this.sensorLessParams = new CANControlPanel.UserControls.SensorLessParams();
            this.tbSWBit4 = new System.Windows.Forms.TextBox();
            this.tbSWBit3 = new System.Windows.Forms.TextBox();
            this.lblStartSpeed = new System.Windows.Forms.Label();
            this.lblEndSpeed = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSlewRate = new System.Windows.Forms.TextBox();
            this.lblSlewRate = new System.Windows.Forms.Label();
            this.txtEndSpeed = new System.Windows.Forms.TextBox();
            this.tbSWBit2 = new System.Windows.Forms.TextBox();
            this.txtStartSpeed = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbSWBit5 = new System.Windows.Forms.TextBox();
            this.lblSWBit1 = new System.Windows.Forms.Label();
            this.lblSWBit2 = new System.Windows.Forms.Label();
            this.lblSWBit3 = new System.Windows.Forms.Label();
            this.tbRTSpeed = new System.Windows.Forms.TextBox();
            this.lblStatusWord = new System.Windows.Forms.Label();
            this.lblRTSpeed = new System.Windows.Forms.Label();
            this.lblSWBit0 = new System.Windows.Forms.Label();
            this.lblSWBit4 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSWBit5 = new System.Windows.Forms.Label();
            this.lblSWBit6 = new System.Windows.Forms.Label();
            this.lblSWBit7 = new System.Windows.Forms.Label();
            this.tbSWBit1 = new System.Windows.Forms.TextBox();
            this.tbSWBit7 = new System.Windows.Forms.TextBox();
            this.tbSWBit0 = new System.Windows.Forms.TextBox();
            this.tbSWBit6 = new System.Windows.Forms.TextBox();
            this.grpStatusWordInfo = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.grpStatusWordInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(171, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 20);
            this.label2.TabIndex = 299;
            this.label2.Text = "rpm";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(171, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 20);
            this.label1.TabIndex = 298;
            this.label1.Text = "rpm";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIntegGain
            // 
            this.txtIntegGain.Location = new System.Drawing.Point(108, 136);
            this.txtIntegGain.Name = "txtIntegGain";
            this.txtIntegGain.Size = new System.Drawing.Size(60, 20);
            this.txtIntegGain.TabIndex = 290;
            this.txtIntegGain.Tag = "Speed Integral Gain";
            this.txtIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIntegGain
            // 
            this.lblIntegGain.Location = new System.Drawing.Point(12, 136);
            this.lblIntegGain.Name = "lblIntegGain";
            this.lblIntegGain.Size = new System.Drawing.Size(90, 20);
            this.lblIntegGain.TabIndex = 297;
            this.lblIntegGain.Text = "Integral Gain";
            this.lblIntegGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtpropGain
            // 
            this.txtpropGain.Location = new System.Drawing.Point(108, 109);
            this.txtpropGain.Name = "txtpropGain";
            this.txtpropGain.Size = new System.Drawing.Size(60, 20);
            this.txtpropGain.TabIndex = 289;
            this.txtpropGain.Tag = "Speed Integral Gain";
            this.txtpropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPropGain
            // 
            this.lblPropGain.Location = new System.Drawing.Point(12, 109);
            this.lblPropGain.Name = "lblPropGain";
            this.lblPropGain.Size = new System.Drawing.Size(90, 20);
            this.lblPropGain.TabIndex = 295;
            this.lblPropGain.Text = "Propotional Gain";
            this.lblPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sensorLessParams
            // 
            this.sensorLessParams.Location = new System.Drawing.Point(227, 15);
            this.sensorLessParams.Name = "sensorLessParams";
            this.sensorLessParams.Size = new System.Drawing.Size(223, 171);
            this.sensorLessParams.TabIndex = 293;
            // 
            // tbSWBit4
            // 
            this.tbSWBit4.Enabled = false;
            this.tbSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit4.Location = new System.Drawing.Point(152, 24);
            this.tbSWBit4.Name = "tbSWBit4";
            this.tbSWBit4.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit4.TabIndex = 54;
            this.tbSWBit4.Tag = "";
            this.tbSWBit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit3
            // 
            this.tbSWBit3.Enabled = false;
            this.tbSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit3.Location = new System.Drawing.Point(176, 24);
            this.tbSWBit3.Name = "tbSWBit3";
            this.tbSWBit3.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit3.TabIndex = 55;
            this.tbSWBit3.Tag = "";
            this.tbSWBit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStartSpeed
            // 
            this.lblStartSpeed.Location = new System.Drawing.Point(12, 23);
            this.lblStartSpeed.Name = "lblStartSpeed";
            this.lblStartSpeed.Size = new System.Drawing.Size(84, 20);
            this.lblStartSpeed.TabIndex = 292;
            this.lblStartSpeed.Text = "Start Speed";
            this.lblStartSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndSpeed
            // 
            this.lblEndSpeed.Location = new System.Drawing.Point(12, 52);
            this.lblEndSpeed.Name = "lblEndSpeed";
            this.lblEndSpeed.Size = new System.Drawing.Size(84, 20);
            this.lblEndSpeed.TabIndex = 291;
            this.lblEndSpeed.Text = "End Speed";
            this.lblEndSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(171, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 290;
            this.label4.Text = "rpm/sec";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSlewRate
            // 
            this.txtSlewRate.Location = new System.Drawing.Point(108, 80);
            this.txtSlewRate.Name = "txtSlewRate";
            this.txtSlewRate.Size = new System.Drawing.Size(60, 20);
            this.txtSlewRate.TabIndex = 288;
            this.txtSlewRate.Tag = "Speed Integral Gain";
            this.txtSlewRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSlewRate
            // 
            this.lblSlewRate.Location = new System.Drawing.Point(12, 80);
            this.lblSlewRate.Name = "lblSlewRate";
            this.lblSlewRate.Size = new System.Drawing.Size(84, 20);
            this.lblSlewRate.TabIndex = 289;
            this.lblSlewRate.Text = "Slew Rate";
            this.lblSlewRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEndSpeed
            // 
            this.txtEndSpeed.Location = new System.Drawing.Point(108, 52);
            this.txtEndSpeed.Name = "txtEndSpeed";
            this.txtEndSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtEndSpeed.TabIndex = 287;
            this.txtEndSpeed.Tag = "Speed Proportional Gain";
            this.txtEndSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSWBit2
            // 
            this.tbSWBit2.Enabled = false;
            this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit2.Location = new System.Drawing.Point(200, 24);
            this.tbSWBit2.Name = "tbSWBit2";
            this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit2.TabIndex = 56;
            this.tbSWBit2.Tag = "";
            this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStartSpeed
            // 
            this.txtStartSpeed.Location = new System.Drawing.Point(108, 23);
            this.txtStartSpeed.Name = "txtStartSpeed";
            this.txtStartSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtStartSpeed.TabIndex = 286;
            this.txtStartSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtIntegGain);
            this.groupBox1.Controls.Add(this.lblIntegGain);
            this.groupBox1.Controls.Add(this.txtpropGain);
            this.groupBox1.Controls.Add(this.lblPropGain);
            this.groupBox1.Controls.Add(this.sensorLessParams);
            this.groupBox1.Controls.Add(this.lblStartSpeed);
            this.groupBox1.Controls.Add(this.lblEndSpeed);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSlewRate);
            this.groupBox1.Controls.Add(this.lblSlewRate);
            this.groupBox1.Controls.Add(this.txtEndSpeed);
            this.groupBox1.Controls.Add(this.txtStartSpeed);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 201);
            this.groupBox1.TabIndex = 272;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Speed Control Parameters";
            // 
            // tbSWBit5
            // 
            this.tbSWBit5.Enabled = false;
            this.tbSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit5.Location = new System.Drawing.Point(128, 24);
            this.tbSWBit5.Name = "tbSWBit5";
            this.tbSWBit5.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit5.TabIndex = 53;
            this.tbSWBit5.Tag = "";
            this.tbSWBit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSWBit1
            // 
            this.lblSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit1.Location = new System.Drawing.Point(224, 48);
            this.lblSWBit1.Name = "lblSWBit1";
            this.lblSWBit1.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit1.TabIndex = 68;
            this.lblSWBit1.Text = "1";
            this.lblSWBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit2
            // 
            this.lblSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit2.Location = new System.Drawing.Point(200, 48);
            this.lblSWBit2.Name = "lblSWBit2";
            this.lblSWBit2.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit2.TabIndex = 67;
            this.lblSWBit2.Text = "2";
            this.lblSWBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit3
            // 
            this.lblSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit3.Location = new System.Drawing.Point(176, 48);
            this.lblSWBit3.Name = "lblSWBit3";
            this.lblSWBit3.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit3.TabIndex = 66;
            this.lblSWBit3.Text = "3";
            this.lblSWBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbRTSpeed
            // 
            this.tbRTSpeed.Enabled = false;
            this.tbRTSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRTSpeed.Location = new System.Drawing.Point(96, 24);
            this.tbRTSpeed.Name = "tbRTSpeed";
            this.tbRTSpeed.Size = new System.Drawing.Size(60, 20);
            this.tbRTSpeed.TabIndex = 14;
            this.tbRTSpeed.Tag = "Speed";
            this.tbRTSpeed.Text = "0";
            this.tbRTSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStatusWord
            // 
            this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusWord.Location = new System.Drawing.Point(16, 44);
            this.lblStatusWord.Name = "lblStatusWord";
            this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
            this.lblStatusWord.TabIndex = 70;
            this.lblStatusWord.Text = "Status Bits";
            this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRTSpeed
            // 
            this.lblRTSpeed.Location = new System.Drawing.Point(21, 24);
            this.lblRTSpeed.Name = "lblRTSpeed";
            this.lblRTSpeed.Size = new System.Drawing.Size(59, 20);
            this.lblRTSpeed.TabIndex = 51;
            this.lblRTSpeed.Text = "Speed";
            // 
            // lblSWBit0
            // 
            this.lblSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit0.Location = new System.Drawing.Point(248, 48);
            this.lblSWBit0.Name = "lblSWBit0";
            this.lblSWBit0.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit0.TabIndex = 69;
            this.lblSWBit0.Text = "0";
            this.lblSWBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit4
            // 
            this.lblSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit4.Location = new System.Drawing.Point(152, 48);
            this.lblSWBit4.Name = "lblSWBit4";
            this.lblSWBit4.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit4.TabIndex = 65;
            this.lblSWBit4.Text = "4";
            this.lblSWBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.tbRTSpeed);
            this.groupBox17.Controls.Add(this.lblRTSpeed);
            this.groupBox17.Controls.Add(this.label20);
            this.groupBox17.Location = new System.Drawing.Point(291, 205);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(375, 76);
            this.groupBox17.TabIndex = 271;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Actual Response";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(160, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 20);
            this.label20.TabIndex = 83;
            this.label20.Text = "rpm";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSWBit5
            // 
            this.lblSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit5.Location = new System.Drawing.Point(128, 48);
            this.lblSWBit5.Name = "lblSWBit5";
            this.lblSWBit5.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit5.TabIndex = 64;
            this.lblSWBit5.Text = "5";
            this.lblSWBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit6
            // 
            this.lblSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit6.Location = new System.Drawing.Point(104, 48);
            this.lblSWBit6.Name = "lblSWBit6";
            this.lblSWBit6.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit6.TabIndex = 63;
            this.lblSWBit6.Text = "6";
            this.lblSWBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit7
            // 
            this.lblSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit7.Location = new System.Drawing.Point(80, 48);
            this.lblSWBit7.Name = "lblSWBit7";
            this.lblSWBit7.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit7.TabIndex = 62;
            this.lblSWBit7.Text = "7";
            this.lblSWBit7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSWBit1
            // 
            this.tbSWBit1.Enabled = false;
            this.tbSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit1.Location = new System.Drawing.Point(224, 24);
            this.tbSWBit1.Name = "tbSWBit1";
            this.tbSWBit1.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit1.TabIndex = 57;
            this.tbSWBit1.Tag = "";
            this.tbSWBit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit7
            // 
            this.tbSWBit7.Enabled = false;
            this.tbSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit7.Location = new System.Drawing.Point(80, 24);
            this.tbSWBit7.Name = "tbSWBit7";
            this.tbSWBit7.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit7.TabIndex = 51;
            this.tbSWBit7.Tag = "";
            this.tbSWBit7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit0
            // 
            this.tbSWBit0.Enabled = false;
            this.tbSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit0.Location = new System.Drawing.Point(248, 24);
            this.tbSWBit0.Name = "tbSWBit0";
            this.tbSWBit0.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit0.TabIndex = 58;
            this.tbSWBit0.Tag = "";
            this.tbSWBit0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit6
            // 
            this.tbSWBit6.Enabled = false;
            this.tbSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit6.Location = new System.Drawing.Point(104, 24);
            this.tbSWBit6.Name = "tbSWBit6";
            this.tbSWBit6.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit6.TabIndex = 52;
            this.tbSWBit6.Tag = "";
            this.tbSWBit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpStatusWordInfo
            // 
            this.grpStatusWordInfo.Controls.Add(this.lblStatusWord);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit0);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit1);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit2);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit3);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit4);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit5);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit6);
            this.grpStatusWordInfo.Controls.Add(this.lblSWBit7);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit1);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit7);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit0);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit6);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit5);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit4);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit3);
            this.grpStatusWordInfo.Controls.Add(this.tbSWBit2);
            this.grpStatusWordInfo.Location = new System.Drawing.Point(5, 205);
            this.grpStatusWordInfo.Name = "grpStatusWordInfo";
            this.grpStatusWordInfo.Size = new System.Drawing.Size(280, 76);
            this.grpStatusWordInfo.TabIndex = 270;
            this.grpStatusWordInfo.TabStop = false;
            this.grpStatusWordInfo.Tag = "Status Word";
            this.grpStatusWordInfo.Text = "Status Word Information";
            // 
            // SCBH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.grpStatusWordInfo);
            this.Name = "SCBH";
            this.Size = new System.Drawing.Size(672, 285);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.grpStatusWordInfo.ResumeLayout(false);
            this.grpStatusWordInfo.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// InitializeComponent must run first, since the handlers below attach to text boxes it
        /// creates.
        /// </summary>
        public SCBH()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Only the five editable boxes are validated; the disabled status and speed boxes get
            // no handler. Data_Validation is named through the type, so a single static handler
            // serves every box.
            this.txtSlewRate.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtStartSpeed.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtEndSpeed.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtIntegGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtpropGain.Validating += new System.ComponentModel.CancelEventHandler(MotorControlPanel.Data_Validation);

        }
    }
}
