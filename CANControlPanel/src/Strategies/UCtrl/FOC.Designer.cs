namespace CANControlPanel.Strategies.UCtrl
{
    partial class FOC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblRTSpeed;
        private System.Windows.Forms.Label lblSCCspdRef;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblSCCspdPropGain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSCCspdSlewRate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblSCCID;
        private System.Windows.Forms.Label lblSCCIDIntGain;
        private System.Windows.Forms.Label lblSCCIDPropGain;
        private System.Windows.Forms.Label lblSCCIQ;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblSCCIQIntGain;
        private System.Windows.Forms.Label lblSCCIQPropGain;
        private System.Windows.Forms.Label lblSCCIQStartUp;
        private System.Windows.Forms.Label lblSCCspdCtlr;
        private System.Windows.Forms.Label lblSCCspdIntGain;
        public System.Windows.Forms.Label lblSWBit1;
        public System.Windows.Forms.Label lblSWBit2;
        public System.Windows.Forms.Label lblSWBit3;
        public System.Windows.Forms.Label lblSWBit4;
        public System.Windows.Forms.Label lblSWBit5;
        public System.Windows.Forms.Label lblSWBit6;
        public System.Windows.Forms.Label lblSWBit0;
        public System.Windows.Forms.TextBox txtSpeed;
        public System.Windows.Forms.Label lblStatusWord;
        public System.Windows.Forms.GroupBox grpStatusWordInfo;
        public System.Windows.Forms.Label lblSWBit7;
        public System.Windows.Forms.TextBox tbSWBit1;
        public System.Windows.Forms.TextBox tbSWBit7;
        public System.Windows.Forms.TextBox tbSWBit0;
        public System.Windows.Forms.TextBox tbSWBit6;
        public System.Windows.Forms.TextBox tbSWBit5;
        public System.Windows.Forms.TextBox tbSWBit4;
        public System.Windows.Forms.TextBox tbSWBit3;
        public System.Windows.Forms.TextBox tbSWBit2;
        public System.Windows.Forms.TextBox txtIQVFConstant;
        public System.Windows.Forms.TextBox txtSpeedSlewRate;
        public System.Windows.Forms.TextBox txtIDIntegGain;
        public System.Windows.Forms.TextBox txtIDPropGain;
        public System.Windows.Forms.TextBox txtIQIntegGain;
        public System.Windows.Forms.TextBox txtIQPropGain;
        public System.Windows.Forms.TextBox txtStartUp;
        public System.Windows.Forms.TextBox txtSpeedIntegGain;
        public System.Windows.Forms.TextBox txtSpeedPropGain;
        public System.Windows.Forms.TextBox txtSpeedRef;
        public System.Windows.Forms.Label lblSCCIQVFConstant;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.lblSWBit1 = new System.Windows.Forms.Label();
            this.lblSWBit2 = new System.Windows.Forms.Label();
            this.lblSWBit3 = new System.Windows.Forms.Label();
            this.lblSWBit4 = new System.Windows.Forms.Label();
            this.lblSWBit5 = new System.Windows.Forms.Label();
            this.lblSWBit6 = new System.Windows.Forms.Label();
            this.lblSWBit0 = new System.Windows.Forms.Label();
            this.txtSpeed = new System.Windows.Forms.TextBox();
            this.lblRTSpeed = new System.Windows.Forms.Label();
            this.lblSCCspdRef = new System.Windows.Forms.Label();
            this.lblStatusWord = new System.Windows.Forms.Label();
            this.grpStatusWordInfo = new System.Windows.Forms.GroupBox();
            this.lblSWBit7 = new System.Windows.Forms.Label();
            this.tbSWBit1 = new System.Windows.Forms.TextBox();
            this.tbSWBit7 = new System.Windows.Forms.TextBox();
            this.tbSWBit0 = new System.Windows.Forms.TextBox();
            this.tbSWBit6 = new System.Windows.Forms.TextBox();
            this.tbSWBit5 = new System.Windows.Forms.TextBox();
            this.tbSWBit4 = new System.Windows.Forms.TextBox();
            this.tbSWBit3 = new System.Windows.Forms.TextBox();
            this.tbSWBit2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSCCspdPropGain = new System.Windows.Forms.Label();
            this.txtIQVFConstant = new System.Windows.Forms.TextBox();
            this.lblSCCIQVFConstant = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSpeedSlewRate = new System.Windows.Forms.TextBox();
            this.lblSCCspdSlewRate = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblSCCID = new System.Windows.Forms.Label();
            this.txtIDIntegGain = new System.Windows.Forms.TextBox();
            this.txtIDPropGain = new System.Windows.Forms.TextBox();
            this.lblSCCIDIntGain = new System.Windows.Forms.Label();
            this.lblSCCIDPropGain = new System.Windows.Forms.Label();
            this.lblSCCIQ = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtIQIntegGain = new System.Windows.Forms.TextBox();
            this.lblSCCIQIntGain = new System.Windows.Forms.Label();
            this.txtIQPropGain = new System.Windows.Forms.TextBox();
            this.txtStartUp = new System.Windows.Forms.TextBox();
            this.lblSCCIQPropGain = new System.Windows.Forms.Label();
            this.lblSCCIQStartUp = new System.Windows.Forms.Label();
            this.lblSCCspdCtlr = new System.Windows.Forms.Label();
            this.txtSpeedIntegGain = new System.Windows.Forms.TextBox();
            this.lblSCCspdIntGain = new System.Windows.Forms.Label();
            this.txtSpeedPropGain = new System.Windows.Forms.TextBox();
            this.txtSpeedRef = new System.Windows.Forms.TextBox();
            this.grpStatusWordInfo.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSWBit1
            // 
            this.lblSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit1.Location = new System.Drawing.Point(223, 45);
            this.lblSWBit1.Name = "lblSWBit1";
            this.lblSWBit1.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit1.TabIndex = 68;
            this.lblSWBit1.Text = "1";
            this.lblSWBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit2
            // 
            this.lblSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit2.Location = new System.Drawing.Point(199, 45);
            this.lblSWBit2.Name = "lblSWBit2";
            this.lblSWBit2.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit2.TabIndex = 67;
            this.lblSWBit2.Text = "2";
            this.lblSWBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit3
            // 
            this.lblSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit3.Location = new System.Drawing.Point(175, 45);
            this.lblSWBit3.Name = "lblSWBit3";
            this.lblSWBit3.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit3.TabIndex = 66;
            this.lblSWBit3.Text = "3";
            this.lblSWBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit4
            // 
            this.lblSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit4.Location = new System.Drawing.Point(151, 45);
            this.lblSWBit4.Name = "lblSWBit4";
            this.lblSWBit4.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit4.TabIndex = 65;
            this.lblSWBit4.Text = "4";
            this.lblSWBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit5
            // 
            this.lblSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit5.Location = new System.Drawing.Point(127, 45);
            this.lblSWBit5.Name = "lblSWBit5";
            this.lblSWBit5.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit5.TabIndex = 64;
            this.lblSWBit5.Text = "5";
            this.lblSWBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit6
            // 
            this.lblSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit6.Location = new System.Drawing.Point(103, 45);
            this.lblSWBit6.Name = "lblSWBit6";
            this.lblSWBit6.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit6.TabIndex = 63;
            this.lblSWBit6.Text = "6";
            this.lblSWBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit0
            // 
            this.lblSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit0.Location = new System.Drawing.Point(247, 45);
            this.lblSWBit0.Name = "lblSWBit0";
            this.lblSWBit0.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit0.TabIndex = 69;
            this.lblSWBit0.Text = "0";
            this.lblSWBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSpeed
            // 
            this.txtSpeed.Enabled = false;
            this.txtSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSpeed.Location = new System.Drawing.Point(95, 21);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtSpeed.TabIndex = 14;
            this.txtSpeed.Tag = "Speed";
            this.txtSpeed.Text = "0";
            this.txtSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRTSpeed
            // 
            this.lblRTSpeed.Location = new System.Drawing.Point(20, 21);
            this.lblRTSpeed.Name = "lblRTSpeed";
            this.lblRTSpeed.Size = new System.Drawing.Size(59, 20);
            this.lblRTSpeed.TabIndex = 51;
            this.lblRTSpeed.Text = "Speed";
            // 
            // lblSCCspdRef
            // 
            this.lblSCCspdRef.Location = new System.Drawing.Point(11, 27);
            this.lblSCCspdRef.Name = "lblSCCspdRef";
            this.lblSCCspdRef.Size = new System.Drawing.Size(88, 20);
            this.lblSCCspdRef.TabIndex = 262;
            this.lblSCCspdRef.Text = "Reference";
            this.lblSCCspdRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatusWord
            // 
            this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusWord.Location = new System.Drawing.Point(15, 41);
            this.lblStatusWord.Name = "lblStatusWord";
            this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
            this.lblStatusWord.TabIndex = 70;
            this.lblStatusWord.Text = "Status Bits";
            this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.grpStatusWordInfo.Location = new System.Drawing.Point(5, 203);
            this.grpStatusWordInfo.Name = "grpStatusWordInfo";
            this.grpStatusWordInfo.Size = new System.Drawing.Size(280, 76);
            this.grpStatusWordInfo.TabIndex = 268;
            this.grpStatusWordInfo.TabStop = false;
            this.grpStatusWordInfo.Tag = "Status Word";
            this.grpStatusWordInfo.Text = "Status Word Information";
            // 
            // lblSWBit7
            // 
            this.lblSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit7.Location = new System.Drawing.Point(79, 45);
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
            this.tbSWBit1.Location = new System.Drawing.Point(223, 21);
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
            this.tbSWBit7.Location = new System.Drawing.Point(79, 21);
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
            this.tbSWBit0.Location = new System.Drawing.Point(247, 21);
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
            this.tbSWBit6.Location = new System.Drawing.Point(103, 21);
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
            this.tbSWBit5.Location = new System.Drawing.Point(127, 21);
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
            this.tbSWBit4.Location = new System.Drawing.Point(151, 21);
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
            this.tbSWBit3.Location = new System.Drawing.Point(175, 21);
            this.tbSWBit3.Name = "tbSWBit3";
            this.tbSWBit3.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit3.TabIndex = 55;
            this.tbSWBit3.Tag = "";
            this.tbSWBit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSWBit2
            // 
            this.tbSWBit2.Enabled = false;
            this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit2.Location = new System.Drawing.Point(199, 21);
            this.tbSWBit2.Name = "tbSWBit2";
            this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit2.TabIndex = 56;
            this.tbSWBit2.Tag = "";
            this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(5, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(649, 8);
            this.groupBox1.TabIndex = 261;
            this.groupBox1.TabStop = false;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.txtSpeed);
            this.groupBox17.Controls.Add(this.lblRTSpeed);
            this.groupBox17.Controls.Add(this.label20);
            this.groupBox17.Location = new System.Drawing.Point(291, 203);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(375, 76);
            this.groupBox17.TabIndex = 269;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Actual Response";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(159, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 20);
            this.label20.TabIndex = 83;
            this.label20.Text = "rpm";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSCCspdPropGain
            // 
            this.lblSCCspdPropGain.Location = new System.Drawing.Point(11, 56);
            this.lblSCCspdPropGain.Name = "lblSCCspdPropGain";
            this.lblSCCspdPropGain.Size = new System.Drawing.Size(96, 20);
            this.lblSCCspdPropGain.TabIndex = 263;
            this.lblSCCspdPropGain.Text = "Proportional Gain";
            this.lblSCCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIQVFConstant
            // 
            this.txtIQVFConstant.Enabled = false;
            this.txtIQVFConstant.Location = new System.Drawing.Point(331, 112);
            this.txtIQVFConstant.Name = "txtIQVFConstant";
            this.txtIQVFConstant.Size = new System.Drawing.Size(60, 20);
            this.txtIQVFConstant.TabIndex = 272;
            this.txtIQVFConstant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSCCIQVFConstant
            // 
            this.lblSCCIQVFConstant.Location = new System.Drawing.Point(228, 112);
            this.lblSCCIQVFConstant.Name = "lblSCCIQVFConstant";
            this.lblSCCIQVFConstant.Size = new System.Drawing.Size(88, 20);
            this.lblSCCIQVFConstant.TabIndex = 286;
            this.lblSCCIQVFConstant.Text = "V/F Constant";
            this.lblSCCIQVFConstant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(171, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 285;
            this.label4.Text = "rpm/sec";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpeedSlewRate
            // 
            this.txtSpeedSlewRate.Location = new System.Drawing.Point(107, 112);
            this.txtSpeedSlewRate.Name = "txtSpeedSlewRate";
            this.txtSpeedSlewRate.Size = new System.Drawing.Size(60, 20);
            this.txtSpeedSlewRate.TabIndex = 268;
            this.txtSpeedSlewRate.Tag = "Speed Integral Gain";
            this.txtSpeedSlewRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSCCspdSlewRate
            // 
            this.lblSCCspdSlewRate.Location = new System.Drawing.Point(11, 112);
            this.lblSCCspdSlewRate.Name = "lblSCCspdSlewRate";
            this.lblSCCspdSlewRate.Size = new System.Drawing.Size(104, 20);
            this.lblSCCspdSlewRate.TabIndex = 284;
            this.lblSCCspdSlewRate.Text = "Slew Rate";
            this.lblSCCspdSlewRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(179, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 20);
            this.label14.TabIndex = 283;
            this.label14.Text = "rpm";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSCCID
            // 
            this.lblSCCID.BackColor = System.Drawing.Color.Transparent;
            this.lblSCCID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCCID.Location = new System.Drawing.Point(443, 7);
            this.lblSCCID.Name = "lblSCCID";
            this.lblSCCID.Size = new System.Drawing.Size(100, 13);
            this.lblSCCID.TabIndex = 282;
            this.lblSCCID.Text = "ID";
            this.lblSCCID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIDIntegGain
            // 
            this.txtIDIntegGain.Location = new System.Drawing.Point(555, 56);
            this.txtIDIntegGain.Name = "txtIDIntegGain";
            this.txtIDIntegGain.Size = new System.Drawing.Size(60, 20);
            this.txtIDIntegGain.TabIndex = 274;
            this.txtIDIntegGain.Tag = "Speed End Reference";
            this.txtIDIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIDPropGain
            // 
            this.txtIDPropGain.Location = new System.Drawing.Point(555, 27);
            this.txtIDPropGain.Name = "txtIDPropGain";
            this.txtIDPropGain.Size = new System.Drawing.Size(60, 20);
            this.txtIDPropGain.TabIndex = 273;
            this.txtIDPropGain.Tag = "Speed Start Reference";
            this.txtIDPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSCCIDIntGain
            // 
            this.lblSCCIDIntGain.Location = new System.Drawing.Point(443, 56);
            this.lblSCCIDIntGain.Name = "lblSCCIDIntGain";
            this.lblSCCIDIntGain.Size = new System.Drawing.Size(96, 20);
            this.lblSCCIDIntGain.TabIndex = 281;
            this.lblSCCIDIntGain.Text = "Integral Gain";
            this.lblSCCIDIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSCCIDPropGain
            // 
            this.lblSCCIDPropGain.Location = new System.Drawing.Point(443, 27);
            this.lblSCCIDPropGain.Name = "lblSCCIDPropGain";
            this.lblSCCIDPropGain.Size = new System.Drawing.Size(96, 20);
            this.lblSCCIDPropGain.TabIndex = 280;
            this.lblSCCIDPropGain.Text = "Proportional Gain";
            this.lblSCCIDPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSCCIQ
            // 
            this.lblSCCIQ.BackColor = System.Drawing.Color.Transparent;
            this.lblSCCIQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCCIQ.Location = new System.Drawing.Point(227, 7);
            this.lblSCCIQ.Name = "lblSCCIQ";
            this.lblSCCIQ.Size = new System.Drawing.Size(100, 13);
            this.lblSCCIQ.TabIndex = 279;
            this.lblSCCIQ.Text = "IQ";
            this.lblSCCIQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtIQVFConstant);
            this.groupBox4.Controls.Add(this.lblSCCIQVFConstant);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtSpeedSlewRate);
            this.groupBox4.Controls.Add(this.lblSCCspdSlewRate);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.lblSCCID);
            this.groupBox4.Controls.Add(this.txtIDIntegGain);
            this.groupBox4.Controls.Add(this.txtIDPropGain);
            this.groupBox4.Controls.Add(this.lblSCCIDIntGain);
            this.groupBox4.Controls.Add(this.lblSCCIDPropGain);
            this.groupBox4.Controls.Add(this.lblSCCIQ);
            this.groupBox4.Controls.Add(this.txtIQIntegGain);
            this.groupBox4.Controls.Add(this.lblSCCIQIntGain);
            this.groupBox4.Controls.Add(this.txtIQPropGain);
            this.groupBox4.Controls.Add(this.txtStartUp);
            this.groupBox4.Controls.Add(this.lblSCCIQPropGain);
            this.groupBox4.Controls.Add(this.lblSCCIQStartUp);
            this.groupBox4.Controls.Add(this.lblSCCspdCtlr);
            this.groupBox4.Controls.Add(this.txtSpeedIntegGain);
            this.groupBox4.Controls.Add(this.lblSCCspdIntGain);
            this.groupBox4.Controls.Add(this.txtSpeedPropGain);
            this.groupBox4.Controls.Add(this.txtSpeedRef);
            this.groupBox4.Controls.Add(this.lblSCCspdPropGain);
            this.groupBox4.Controls.Add(this.lblSCCspdRef);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Location = new System.Drawing.Point(5, -2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(661, 201);
            this.groupBox4.TabIndex = 267;
            this.groupBox4.TabStop = false;
            // 
            // txtIQIntegGain
            // 
            this.txtIQIntegGain.Location = new System.Drawing.Point(331, 56);
            this.txtIQIntegGain.Name = "txtIQIntegGain";
            this.txtIQIntegGain.Size = new System.Drawing.Size(60, 20);
            this.txtIQIntegGain.TabIndex = 270;
            this.txtIQIntegGain.Tag = "Current Integral Gain";
            this.txtIQIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSCCIQIntGain
            // 
            this.lblSCCIQIntGain.Location = new System.Drawing.Point(227, 56);
            this.lblSCCIQIntGain.Name = "lblSCCIQIntGain";
            this.lblSCCIQIntGain.Size = new System.Drawing.Size(104, 20);
            this.lblSCCIQIntGain.TabIndex = 278;
            this.lblSCCIQIntGain.Text = "Integral Gain";
            this.lblSCCIQIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIQPropGain
            // 
            this.txtIQPropGain.Location = new System.Drawing.Point(331, 27);
            this.txtIQPropGain.Name = "txtIQPropGain";
            this.txtIQPropGain.Size = new System.Drawing.Size(60, 20);
            this.txtIQPropGain.TabIndex = 269;
            this.txtIQPropGain.Tag = "Current Proportional Gain";
            this.txtIQPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStartUp
            // 
            this.txtStartUp.Enabled = false;
            this.txtStartUp.Location = new System.Drawing.Point(331, 84);
            this.txtStartUp.Name = "txtStartUp";
            this.txtStartUp.Size = new System.Drawing.Size(60, 20);
            this.txtStartUp.TabIndex = 271;
            this.txtStartUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSCCIQPropGain
            // 
            this.lblSCCIQPropGain.Location = new System.Drawing.Point(227, 27);
            this.lblSCCIQPropGain.Name = "lblSCCIQPropGain";
            this.lblSCCIQPropGain.Size = new System.Drawing.Size(96, 20);
            this.lblSCCIQPropGain.TabIndex = 276;
            this.lblSCCIQPropGain.Text = "Proportional Gain";
            this.lblSCCIQPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSCCIQStartUp
            // 
            this.lblSCCIQStartUp.Location = new System.Drawing.Point(227, 84);
            this.lblSCCIQStartUp.Name = "lblSCCIQStartUp";
            this.lblSCCIQStartUp.Size = new System.Drawing.Size(88, 20);
            this.lblSCCIQStartUp.TabIndex = 274;
            this.lblSCCIQStartUp.Text = "Startup";
            this.lblSCCIQStartUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSCCspdCtlr
            // 
            this.lblSCCspdCtlr.BackColor = System.Drawing.Color.Transparent;
            this.lblSCCspdCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCCspdCtlr.Location = new System.Drawing.Point(11, 7);
            this.lblSCCspdCtlr.Name = "lblSCCspdCtlr";
            this.lblSCCspdCtlr.Size = new System.Drawing.Size(96, 13);
            this.lblSCCspdCtlr.TabIndex = 271;
            this.lblSCCspdCtlr.Text = "Speed Control";
            this.lblSCCspdCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpeedIntegGain
            // 
            this.txtSpeedIntegGain.Location = new System.Drawing.Point(107, 84);
            this.txtSpeedIntegGain.Name = "txtSpeedIntegGain";
            this.txtSpeedIntegGain.Size = new System.Drawing.Size(60, 20);
            this.txtSpeedIntegGain.TabIndex = 267;
            this.txtSpeedIntegGain.Tag = "Speed Integral Gain";
            this.txtSpeedIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSCCspdIntGain
            // 
            this.lblSCCspdIntGain.Location = new System.Drawing.Point(11, 84);
            this.lblSCCspdIntGain.Name = "lblSCCspdIntGain";
            this.lblSCCspdIntGain.Size = new System.Drawing.Size(104, 20);
            this.lblSCCspdIntGain.TabIndex = 264;
            this.lblSCCspdIntGain.Text = "Integral Gain";
            this.lblSCCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpeedPropGain
            // 
            this.txtSpeedPropGain.Location = new System.Drawing.Point(107, 56);
            this.txtSpeedPropGain.Name = "txtSpeedPropGain";
            this.txtSpeedPropGain.Size = new System.Drawing.Size(60, 20);
            this.txtSpeedPropGain.TabIndex = 266;
            this.txtSpeedPropGain.Tag = "Speed Proportional Gain";
            this.txtSpeedPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSpeedRef
            // 
            this.txtSpeedRef.Location = new System.Drawing.Point(107, 27);
            this.txtSpeedRef.Name = "txtSpeedRef";
            this.txtSpeedRef.Size = new System.Drawing.Size(60, 20);
            this.txtSpeedRef.TabIndex = 265;
            this.txtSpeedRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FOC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpStatusWordInfo);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.groupBox4);
            this.Name = "FOC";
            this.Size = new System.Drawing.Size(672, 285);
            this.grpStatusWordInfo.ResumeLayout(false);
            this.grpStatusWordInfo.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
