/*
 * A WinForms user control that lays out voltage-control entry boxes (start voltage, end voltage
 * and slew rate) beside an embedded SensorLessParams control. It also shows a read-only speed
 * readout and eight read-only status-bit boxes. The constructor builds every child control first
 * and then attaches the shared MotorControlPanel.Data_Validation handler to the three entry boxes.
 * Most controls are public fields, so other code reads and fills them directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CANControlPanel.UserControls.UCtrl
{
    public class VCBH : UserControl
    {
        #region Constructor

        public VCBH()
        {
            // This must run first, because the text boxes only exist after InitializeComponent;
            // subscribing earlier would dereference null fields.
            InitializeComponent();
            // validation check
            this.txtSlewRate.Validating += new CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtStartVoltage.Validating += new CancelEventHandler(MotorControlPanel.Data_Validation);
            this.txtEndVoltage.Validating += new CancelEventHandler(MotorControlPanel.Data_Validation);
        }

        #endregion

        #region Disposing of the Object

        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned by InitializeComponent, so the null check is
            // what runs here; child controls are still disposed by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStartVoltage;
        private System.Windows.Forms.Label lblEndVoltage;
        /// <summary>
        /// The eight status-bit boxes are created disabled. Bit n sits at x = 246 − 24n, so bit 7
        /// is at 78 and bit 0 is at 246, each above its matching lblSWBit label.
        /// </summary>
        public System.Windows.Forms.TextBox tbSWBit6;
        public System.Windows.Forms.TextBox tbSWBit5;
        public System.Windows.Forms.TextBox tbSWBit4;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The nested parameter control is added to groupBox1 at x 225, to the right of the voltage
        /// entry boxes.
        /// </summary>
        public SensorLessParams sensorLessParams;
        private System.Windows.Forms.Label lblSlewRate;
        public System.Windows.Forms.TextBox tbSWBit3;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox tbSWBit2;
        public System.Windows.Forms.TextBox tbSWBit0;
        private System.Windows.Forms.Label lblRTSpeed;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox tbSWBit1;
        public System.Windows.Forms.TextBox tbSWBit7;
        public System.Windows.Forms.TextBox txtSlewRate;
        public System.Windows.Forms.TextBox txtEndVoltage;
        public System.Windows.Forms.TextBox txtStartVoltage;
        public System.Windows.Forms.TextBox tbRTSpeed;
        public System.Windows.Forms.GroupBox grpStatusWordInfo;
        public System.Windows.Forms.Label lblSWBit1;
        public System.Windows.Forms.Label lblSWBit2;
        public System.Windows.Forms.Label lblSWBit0;
        public System.Windows.Forms.Label lblSWBit3;
        public System.Windows.Forms.Label lblSWBit4;
        public System.Windows.Forms.Label lblSWBit5;
        public System.Windows.Forms.Label lblSWBit6;
        public System.Windows.Forms.Label lblSWBit7;
        public System.Windows.Forms.Label lblStatusWord;

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sensorLessParams = new SensorLessParams();
            this.lblStartVoltage = new System.Windows.Forms.Label();
            this.lblEndVoltage = new System.Windows.Forms.Label();
            this.tbSWBit6 = new System.Windows.Forms.TextBox();
            this.tbSWBit5 = new System.Windows.Forms.TextBox();
            this.tbSWBit4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSlewRate = new System.Windows.Forms.TextBox();
            this.lblSlewRate = new System.Windows.Forms.Label();
            this.txtEndVoltage = new System.Windows.Forms.TextBox();
            this.tbSWBit3 = new System.Windows.Forms.TextBox();
            this.txtStartVoltage = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbSWBit2 = new System.Windows.Forms.TextBox();
            this.tbSWBit0 = new System.Windows.Forms.TextBox();
            this.lblSWBit1 = new System.Windows.Forms.Label();
            this.tbRTSpeed = new System.Windows.Forms.TextBox();
            this.lblSWBit2 = new System.Windows.Forms.Label();
            this.lblSWBit0 = new System.Windows.Forms.Label();
            this.lblRTSpeed = new System.Windows.Forms.Label();
            this.lblStatusWord = new System.Windows.Forms.Label();
            this.lblSWBit3 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSWBit4 = new System.Windows.Forms.Label();
            this.lblSWBit5 = new System.Windows.Forms.Label();
            this.lblSWBit6 = new System.Windows.Forms.Label();
            this.lblSWBit7 = new System.Windows.Forms.Label();
            this.tbSWBit1 = new System.Windows.Forms.TextBox();
            this.tbSWBit7 = new System.Windows.Forms.TextBox();
            this.grpStatusWordInfo = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.grpStatusWordInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(171, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 20);
            this.label2.TabIndex = 300;
            this.label2.Text = "V";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(171, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 20);
            this.label1.TabIndex = 299;
            this.label1.Text = "V";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sensorLessParams
            // 
            this.sensorLessParams.Location = new System.Drawing.Point(225, 8);
            this.sensorLessParams.Name = "sensorLessParams";
            this.sensorLessParams.Size = new System.Drawing.Size(227, 171);
            this.sensorLessParams.TabIndex = 293;
            // 
            // lblStartVoltage
            // 
            this.lblStartVoltage.Location = new System.Drawing.Point(10, 20);
            this.lblStartVoltage.Name = "lblStartVoltage";
            this.lblStartVoltage.Size = new System.Drawing.Size(84, 20);
            this.lblStartVoltage.TabIndex = 292;
            this.lblStartVoltage.Text = "Start Voltage";
            this.lblStartVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndVoltage
            // 
            this.lblEndVoltage.Location = new System.Drawing.Point(10, 49);
            this.lblEndVoltage.Name = "lblEndVoltage";
            this.lblEndVoltage.Size = new System.Drawing.Size(84, 20);
            this.lblEndVoltage.TabIndex = 291;
            this.lblEndVoltage.Text = "End Voltage";
            this.lblEndVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSWBit6
            // 
            this.tbSWBit6.Enabled = false;
            this.tbSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit6.Location = new System.Drawing.Point(102, 21);
            this.tbSWBit6.Name = "tbSWBit6";
            this.tbSWBit6.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit6.TabIndex = 52;
            this.tbSWBit6.Tag = "";
            this.tbSWBit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit5
            // 
            this.tbSWBit5.Enabled = false;
            this.tbSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit5.Location = new System.Drawing.Point(126, 21);
            this.tbSWBit5.Name = "tbSWBit5";
            this.tbSWBit5.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit5.TabIndex = 53;
            this.tbSWBit5.Tag = "";
            this.tbSWBit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit4
            // 
            this.tbSWBit4.Enabled = false;
            this.tbSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit4.Location = new System.Drawing.Point(150, 21);
            this.tbSWBit4.Name = "tbSWBit4";
            this.tbSWBit4.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit4.TabIndex = 54;
            this.tbSWBit4.Tag = "";
            this.tbSWBit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(169, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 290;
            this.label4.Text = "V/S";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSlewRate
            // 
            this.txtSlewRate.Location = new System.Drawing.Point(106, 77);
            this.txtSlewRate.Name = "txtSlewRate";
            this.txtSlewRate.Size = new System.Drawing.Size(60, 20);
            this.txtSlewRate.TabIndex = 288;
            this.txtSlewRate.Tag = "Speed Integral Gain";
            this.txtSlewRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSlewRate
            // 
            this.lblSlewRate.Location = new System.Drawing.Point(10, 77);
            this.lblSlewRate.Name = "lblSlewRate";
            this.lblSlewRate.Size = new System.Drawing.Size(84, 20);
            this.lblSlewRate.TabIndex = 289;
            this.lblSlewRate.Text = "Slew Rate";
            this.lblSlewRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEndVoltage
            // 
            this.txtEndVoltage.Location = new System.Drawing.Point(106, 49);
            this.txtEndVoltage.Name = "txtEndVoltage";
            this.txtEndVoltage.Size = new System.Drawing.Size(60, 20);
            this.txtEndVoltage.TabIndex = 287;
            this.txtEndVoltage.Tag = "Speed Proportional Gain";
            this.txtEndVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSWBit3
            // 
            this.tbSWBit3.Enabled = false;
            this.tbSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit3.Location = new System.Drawing.Point(174, 21);
            this.tbSWBit3.Name = "tbSWBit3";
            this.tbSWBit3.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit3.TabIndex = 55;
            this.tbSWBit3.Tag = "";
            this.tbSWBit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStartVoltage
            // 
            this.txtStartVoltage.Location = new System.Drawing.Point(106, 20);
            this.txtStartVoltage.Name = "txtStartVoltage";
            this.txtStartVoltage.Size = new System.Drawing.Size(60, 20);
            this.txtStartVoltage.TabIndex = 286;
            this.txtStartVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.sensorLessParams);
            this.groupBox1.Controls.Add(this.lblStartVoltage);
            this.groupBox1.Controls.Add(this.lblEndVoltage);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSlewRate);
            this.groupBox1.Controls.Add(this.lblSlewRate);
            this.groupBox1.Controls.Add(this.txtEndVoltage);
            this.groupBox1.Controls.Add(this.txtStartVoltage);
            this.groupBox1.Location = new System.Drawing.Point(4, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 201);
            this.groupBox1.TabIndex = 272;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Voltage Control Parameters";
            // 
            // tbSWBit2
            // 
            this.tbSWBit2.Enabled = false;
            this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit2.Location = new System.Drawing.Point(198, 21);
            this.tbSWBit2.Name = "tbSWBit2";
            this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit2.TabIndex = 56;
            this.tbSWBit2.Tag = "";
            this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit0
            // 
            this.tbSWBit0.Enabled = false;
            this.tbSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit0.Location = new System.Drawing.Point(246, 21);
            this.tbSWBit0.Name = "tbSWBit0";
            this.tbSWBit0.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit0.TabIndex = 58;
            this.tbSWBit0.Tag = "";
            this.tbSWBit0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSWBit1
            // 
            this.lblSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit1.Location = new System.Drawing.Point(222, 45);
            this.lblSWBit1.Name = "lblSWBit1";
            this.lblSWBit1.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit1.TabIndex = 68;
            this.lblSWBit1.Text = "1";
            this.lblSWBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbRTSpeed
            // 
            this.tbRTSpeed.Enabled = false;
            this.tbRTSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRTSpeed.Location = new System.Drawing.Point(94, 21);
            this.tbRTSpeed.Name = "tbRTSpeed";
            this.tbRTSpeed.Size = new System.Drawing.Size(60, 20);
            this.tbRTSpeed.TabIndex = 14;
            this.tbRTSpeed.Tag = "Speed";
            this.tbRTSpeed.Text = "0";
            this.tbRTSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWBit2
            // 
            this.lblSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit2.Location = new System.Drawing.Point(198, 45);
            this.lblSWBit2.Name = "lblSWBit2";
            this.lblSWBit2.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit2.TabIndex = 67;
            this.lblSWBit2.Text = "2";
            this.lblSWBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit0
            // 
            this.lblSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit0.Location = new System.Drawing.Point(246, 45);
            this.lblSWBit0.Name = "lblSWBit0";
            this.lblSWBit0.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit0.TabIndex = 69;
            this.lblSWBit0.Text = "0";
            this.lblSWBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRTSpeed
            // 
            this.lblRTSpeed.Location = new System.Drawing.Point(19, 21);
            this.lblRTSpeed.Name = "lblRTSpeed";
            this.lblRTSpeed.Size = new System.Drawing.Size(59, 20);
            this.lblRTSpeed.TabIndex = 51;
            this.lblRTSpeed.Text = "Speed";
            // 
            // lblStatusWord
            // 
            this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusWord.Location = new System.Drawing.Point(14, 41);
            this.lblStatusWord.Name = "lblStatusWord";
            this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
            this.lblStatusWord.TabIndex = 70;
            this.lblStatusWord.Text = "Status Bits";
            this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit3
            // 
            this.lblSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit3.Location = new System.Drawing.Point(174, 45);
            this.lblSWBit3.Name = "lblSWBit3";
            this.lblSWBit3.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit3.TabIndex = 66;
            this.lblSWBit3.Text = "3";
            this.lblSWBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.tbRTSpeed);
            this.groupBox17.Controls.Add(this.lblRTSpeed);
            this.groupBox17.Controls.Add(this.label20);
            this.groupBox17.Location = new System.Drawing.Point(290, 204);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(375, 76);
            this.groupBox17.TabIndex = 271;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Actual Response";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(158, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 20);
            this.label20.TabIndex = 83;
            this.label20.Text = "rpm";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSWBit4
            // 
            this.lblSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit4.Location = new System.Drawing.Point(150, 45);
            this.lblSWBit4.Name = "lblSWBit4";
            this.lblSWBit4.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit4.TabIndex = 65;
            this.lblSWBit4.Text = "4";
            this.lblSWBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit5
            // 
            this.lblSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit5.Location = new System.Drawing.Point(126, 45);
            this.lblSWBit5.Name = "lblSWBit5";
            this.lblSWBit5.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit5.TabIndex = 64;
            this.lblSWBit5.Text = "5";
            this.lblSWBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit6
            // 
            this.lblSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit6.Location = new System.Drawing.Point(102, 45);
            this.lblSWBit6.Name = "lblSWBit6";
            this.lblSWBit6.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit6.TabIndex = 63;
            this.lblSWBit6.Text = "6";
            this.lblSWBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit7
            // 
            this.lblSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit7.Location = new System.Drawing.Point(78, 45);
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
            this.tbSWBit1.Location = new System.Drawing.Point(222, 21);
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
            this.tbSWBit7.Location = new System.Drawing.Point(78, 21);
            this.tbSWBit7.Name = "tbSWBit7";
            this.tbSWBit7.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit7.TabIndex = 51;
            this.tbSWBit7.Tag = "";
            this.tbSWBit7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.grpStatusWordInfo.Location = new System.Drawing.Point(4, 204);
            this.grpStatusWordInfo.Name = "grpStatusWordInfo";
            this.grpStatusWordInfo.Size = new System.Drawing.Size(280, 76);
            this.grpStatusWordInfo.TabIndex = 270;
            this.grpStatusWordInfo.TabStop = false;
            this.grpStatusWordInfo.Tag = "Status Word";
            this.grpStatusWordInfo.Text = "Status Word Information";
            // 
            // VCBH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.grpStatusWordInfo);
            this.Name = "VCBH";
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
    }
}
