/*
 * Edits the speed-control parameters of a motor controller over a serial link and shows its live
 * speed, status bits and graph traces. Initialize builds a table of Parameter objects keyed by
 * address, tags each text box with its Parameter, and starts cmdTimer. That timer requests NORM1
 * and then NORM2 until both replies have filled the firmware values that every scale factor
 * depends on. It then calls CalculateMinMax through the NORM2 reply and GetParams to read each
 * parameter. All replies enter through CallBackFunction, which dispatches on the first byte.
 * SetParams turns text into raw Int16 counts with GetTargetValue, and AssingGetValues turns GET
 * replies back into display values.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

namespace UARTControlPanel
{
    /// <summary>
    /// UserControl responsible for Strategy SCBH
    /// </summary>
        
    public class StrategySCBH : UserControl, IStrategy
    {
        #region GlobalConst
        /// <summary>
        /// Number of Trace displays needed
        /// </summary>
        private const int NomOfGraphs = 3;
        #endregion

        #region GuiControls
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox tbRTSpeed;
        private System.Windows.Forms.Label lblRTSpeed;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox grpStatusWordInfo;
        private System.Windows.Forms.Label lblStatusWord;
        private System.Windows.Forms.Label lblSWBit0;
        private System.Windows.Forms.Label lblSWBit1;
        private System.Windows.Forms.Label lblSWBit2;
        private System.Windows.Forms.Label lblSWBit3;
        private System.Windows.Forms.Label lblSWBit4;
        private System.Windows.Forms.Label lblSWBit5;
        private System.Windows.Forms.Label lblSWBit6;
        private System.Windows.Forms.Label lblSWBit7;
        private System.Windows.Forms.TextBox tbSWBit1;
        private System.Windows.Forms.TextBox tbSWBit7;
        private System.Windows.Forms.TextBox tbSWBit0;
        private System.Windows.Forms.TextBox tbSWBit6;
        private System.Windows.Forms.TextBox tbSWBit5;
        private System.Windows.Forms.TextBox tbSWBit4;
        private System.Windows.Forms.TextBox tbSWBit3;
        private System.Windows.Forms.TextBox tbSWBit2;
        private System.Windows.Forms.GroupBox groupBox1;
        
        private System.Windows.Forms.Label lblStartSpeed;
        private System.Windows.Forms.Label lblEndSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSlewRate;
        private System.Windows.Forms.Label lblSlewRate;
        private System.Windows.Forms.TextBox txtEndSpeed;
        private System.Windows.Forms.TextBox txtStartSpeed;
        /// <summary>
        /// Shown only in sensorless mode. Its text boxes hold the six sensorless-only parameters,
        /// which Initialize registers only when sensorType is SensorLess.
        /// </summary>
        private SensorLessParams sensorLessParams;
        private System.Windows.Forms.TextBox txtpropGain;
        private System.Windows.Forms.Label lblPropGain;
        private System.Windows.Forms.TextBox txtIntegGain;
        private System.Windows.Forms.Label lblIntegGain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer container disposed in Dispose. InitializeComponent here adds nothing to it, so
        /// it stays null and Dispose only reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes and wires Data_Validation to the five speed-control text
        /// boxes. The string Tags set here are replaced by Parameter objects in Initialize, which
        /// Data_Validation casts back. txtStartSpeed gets no Tag here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.tbRTSpeed = new System.Windows.Forms.TextBox();
            this.lblRTSpeed = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.grpStatusWordInfo = new System.Windows.Forms.GroupBox();
            this.lblStatusWord = new System.Windows.Forms.Label();
            this.lblSWBit0 = new System.Windows.Forms.Label();
            this.lblSWBit1 = new System.Windows.Forms.Label();
            this.lblSWBit2 = new System.Windows.Forms.Label();
            this.lblSWBit3 = new System.Windows.Forms.Label();
            this.lblSWBit4 = new System.Windows.Forms.Label();
            this.lblSWBit5 = new System.Windows.Forms.Label();
            this.lblSWBit6 = new System.Windows.Forms.Label();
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIntegGain = new System.Windows.Forms.TextBox();
            this.lblIntegGain = new System.Windows.Forms.Label();
            this.txtpropGain = new System.Windows.Forms.TextBox();
            this.lblPropGain = new System.Windows.Forms.Label();
            this.sensorLessParams = new SensorLessParams();
            this.lblStartSpeed = new System.Windows.Forms.Label();
            this.lblEndSpeed = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSlewRate = new System.Windows.Forms.TextBox();
            this.lblSlewRate = new System.Windows.Forms.Label();
            this.txtEndSpeed = new System.Windows.Forms.TextBox();
            this.txtStartSpeed = new System.Windows.Forms.TextBox();
            this.groupBox17.SuspendLayout();
            this.grpStatusWordInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.tbRTSpeed);
            this.groupBox17.Controls.Add(this.lblRTSpeed);
            this.groupBox17.Controls.Add(this.label20);
            this.groupBox17.Location = new System.Drawing.Point(289, 205);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(375, 76);
            this.groupBox17.TabIndex = 268;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Actual Response";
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
            // lblRTSpeed
            // 
            this.lblRTSpeed.Location = new System.Drawing.Point(21, 24);
            this.lblRTSpeed.Name = "lblRTSpeed";
            this.lblRTSpeed.Size = new System.Drawing.Size(59, 20);
            this.lblRTSpeed.TabIndex = 51;
            this.lblRTSpeed.Text = "Speed";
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
            this.grpStatusWordInfo.Location = new System.Drawing.Point(3, 205);
            this.grpStatusWordInfo.Name = "grpStatusWordInfo";
            this.grpStatusWordInfo.Size = new System.Drawing.Size(280, 76);
            this.grpStatusWordInfo.TabIndex = 267;
            this.grpStatusWordInfo.TabStop = false;
            this.grpStatusWordInfo.Tag = "Status Word";
            this.grpStatusWordInfo.Text = "Status Word Information";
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
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 201);
            this.groupBox1.TabIndex = 269;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Speed Control Parameters";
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
            this.txtIntegGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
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
            this.txtpropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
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
            this.txtSlewRate.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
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
            this.txtEndSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // txtStartSpeed
            // 
            this.txtStartSpeed.Location = new System.Drawing.Point(108, 23);
            this.txtStartSpeed.Name = "txtStartSpeed";
            this.txtStartSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtStartSpeed.TabIndex = 286;
            this.txtStartSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // StrategySCBH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.grpStatusWordInfo);
            this.Name = "StrategySCBH";
            this.Size = new System.Drawing.Size(672, 285);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.grpStatusWordInfo.ResumeLayout(false);
            this.grpStatusWordInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region PrivateMembers
        /// <summary>
        /// Controller singleton, told of every decoded status reply through StateChanged.
        /// </summary>
        private Controller curController;
        /// <summary>
        /// Set in the constructor from ctrlInfo. It changes how FREQ_INCR is scaled, converted and
        /// range-limited in GetTargetValue, AssingGetValues, GetUIValues, GetScaleValue and
        /// CalculateMinMax.
        /// </summary>
        private Ramp ramp = Ramp.Exponential;
        /// <summary>
        /// Assigned in Initialize. SetParams, GetDirectionSign, AssingGetValues and InitGraphs read
        /// its radio buttons or graph button, so they need Initialize to have run first.
        /// </summary>
        private MotorControlPanel parentWin = null;
        private SensorType sensorType = SensorType.SensorLess;
        /// <summary>
        /// Keys are SCBHParamAddress values and values are Parameter objects. The key set decides
        /// which addresses GetParams reads, SetParams writes and AssingGetValues accepts.
        /// </summary>
        private Hashtable parameters = new Hashtable();
        /// <summary>
        /// Every 250 ms it sends a REGSTATUS request while the port is open. The reply is decoded
        /// in CallBackFunction.
        /// </summary>
        private System.Windows.Forms.Timer statusWord = new System.Windows.Forms.Timer();
        /// <summary>
        /// Retry timer started by GetParams. Each 100 ms it re-requests parameters whose GET reply
        /// has not arrived.
        /// </summary>
        private System.Windows.Forms.Timer getTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Control information bytes passed to the constructor. Byte 1 selects the ramp and bytes 5
        /// and 6 form the graph capability mask.
        /// </summary>
        private byte[] ctrlInfo = null;

        private bool cmdServiced = false;
        /// <summary>
        /// Counts getTimer rounds. GetParams resets it so each read gets its own 75-round limit.
        /// </summary>
        private int cmdReqCount = 0;
        private COMMANDS curCommand = COMMANDS.INIT;

        /// <summary>
        /// Drives the NORM1/NORM2 handshake every 300 ms. It is started in Initialize.
        /// </summary>
        private System.Windows.Forms.Timer cmdTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts cmdTimer ticks while waiting for NORM1. Reaching 75 stops the handshake.
        /// </summary>
        private int comCounter = 0;
        #endregion

        #region FirmwareValues
        /// <summary>
        /// The eight firmware values below are filled by the NORM1 and NORM2 replies. They stay 0
        /// until then, so GetScaleValue results computed earlier are zero or infinite.
        /// </summary>
        private double vDC = 0.0;
        private double iMax = 0.0;
        private double pwmCount = 0.0;
        private double fPWM = 0.0;
        private double pP = 0.0;
        private double motorSpeedMax = 0.0;
        private double currScale = 0.0;
        private double speedScale = 0.0;

        /// <summary>
        /// Set by the first GRAPH reply so that InitGraphs runs only once per control.
        /// </summary>
        private bool graphFlag = false;
        /// <summary>
        /// Set by the NORM1 and NORM2 replies. cmdTimer_Tick reads them to move through the
        /// handshake.
        /// </summary>
        private bool norm1Flag = false;
        private bool norm2Flag = false;
        /// <summary>
        /// Number of filled graph slots (0 to 3). InitGraphs sets it and PlotGraphData reads it.
        /// </summary>
        private short NumofGraphsSelected = 0;
        /// <summary>
        /// Per-slot scale factor and address, filled by InitGraphs and read by PlotGraphData
        /// through GetUIValues.
        /// </summary>
        private float[] scaling = new float[3];
        private SCBHParamAddress[] scaleAddr = new SCBHParamAddress[3];
        #endregion

        #region constructor
        /// <summary>
        /// Constructor first gets the sensor type and loads data accordingly
        /// </summary>
        /// <param name="sensorType"></param>
        /// <param name="ctrlInfo"></param>
        public StrategySCBH(SensorType sensorType, byte[] ctrlInfo)
        {
            // Runs first so that sensorLessParams and the status-bit controls exist before they
            // are configured below.
            InitializeComponent();
            this.ctrlInfo = ctrlInfo;
            this.sensorType = sensorType;
            if (this.sensorType == SensorType.SensorLess)
            {
                // The low nibble of ctrlInfo[1] selects the ramp. For example, 0x10 gives
                // Exponential and 0x01 gives Linear.
                if ((ctrlInfo[1] & 0xf) == 0)
                    ramp = Ramp.Exponential;
                else
                    ramp = Ramp.Linear;
                sensorLessParams.Visible = true;
                // Passes the enum name, "Exponential" or "Linear", to the sensorless panel.
                sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
            }
            else
            {
                sensorLessParams.Visible = false;
            }
            // Needs sensorType, which is assigned above, to choose the Hall or sensorless bit
            // descriptions.
            SetToolTipInfo();
            curController = Controller.Instance;
            // 
            // statusWord
            // 
            this.statusWord.Interval = 250;
            // The three timers are only configured and wired here. Initialize starts cmdTimer, and
            // GetParams starts getTimer.
            this.statusWord.Tick += new EventHandler(statusWord_Tick);
            // 
            // getTimer
            // 
            this.getTimer.Interval = 100;
            this.getTimer.Tick += new EventHandler(getTimer_Tick);

            this.cmdTimer.Interval = 300;
            this.cmdTimer.Tick += new EventHandler(cmdTimer_Tick);

        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// GetParam sleeps 100 ms per missing parameter on the UI thread, so a round with many
        /// missing replies blocks input for that long.
        /// </summary>
        private void getTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the scan and restarted only if some parameter has still
            // not been confirmed by a GET reply. This re-requests every 100 ms until all replies
            // have arrived or 75 rounds have passed.
            this.getTimer.Stop();

            bool flag = true;
            foreach (Parameter param in parameters.Values)
            {
                // DataIntact is cleared by GetParams and set by AssingGetValues when the matching
                // GET reply arrives.
                if (!param.DataIntact)
                {
                    GetParam(param);
                    flag = false;
                }
            }
            // When every reply is in, the short-circuit skips the increment. Otherwise 75 rounds
            // of at least 100 ms each bound the retries.
            if (flag || ++cmdReqCount >= 75)
            {
                this.getTimer.Stop();
            }
            else
            {
                this.getTimer.Start();
            }

        }
        /// <summary>
        /// Sends a 7-byte GRAPH request whose payload bytes are zero. CallBackFunction plots the
        /// 7-byte reply.
        /// </summary>
        private void graphTimer_Tick(object sender, EventArgs e)
        {
            byte[] data = new byte[7];
            data[0] = ((byte)COMMANDS.GRAPH);
            SerialCom.SendData(data);
        }

        /// <summary>
        /// Event Handeler called when statuswordtime gets elapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusWord_Tick(object sender, EventArgs e)
        {
            // Nothing is sent while the port is closed, so the status display keeps its last
            // values.
            if (SerialCom.IsOpen())
            {
                byte[] data = new byte[6];
                data[0] = ((byte)COMMANDS.REGSTATUS);
                SerialCom.SendData(data);
            }
        }
        #endregion EventHandlers

        #region Methods

        /// <summary>
        /// The Hall and sensorless descriptions differ only in bit 4. The same tip is attached to
        /// the group, its label and all sixteen bit controls.
        /// </summary>
        private void SetToolTipInfo()
        {
            ToolTip toolTip = new ToolTip();
            string tip = "";
            if (sensorType == SensorType.Hall)
            {
                tip = "Status word information\n" +
                    "Bit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off"; 
            }
            else
            {
                tip = "Status word information\n" +
                "Bit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off"; 
            
            }
            toolTip.SetToolTip(grpStatusWordInfo, tip);
            toolTip.SetToolTip(lblStatusWord, tip);
            for (int i = 0; i < 8; i++)
            {
                // Finds the controls by Name, so the "tbSWBit0".."tbSWBit7" and
                // "lblSWBit0".."lblSWBit7" names set in InitializeComponent must match.
                toolTip.SetToolTip(grpStatusWordInfo.Controls["tbSWBit" + i], tip);
                toolTip.SetToolTip(grpStatusWordInfo.Controls["lblSWBit" + i], tip);
            }
            // Keeps the tooltip visible for 10 seconds.
            toolTip.AutoPopDelay = 10000;
        }

        /// <summary>
        /// Initializes the component
        /// </summary>
        /// <param name="init">Object type</param>
        /// <returns>True or false depending on the function outcome</returns>
        public bool Initialize(object init)
        {
            try
            {
                // Any other object type throws InvalidCastException, which the catch below reports
                // before returning false.
                parentWin = (MotorControlPanel)init;

                Parameter param = null;
                // The minimum and maximum values here are provisional. CalculateMinMax replaces
                // most of them once the NORM2 reply arrives.
                param = new Parameter(0, (byte)SCBHParamAddress.START_SPEED);
                param.MinValue = 0;
                param.MaxValue = 43900;
                txtStartSpeed.Tag = param;
                // Hashtable.Add throws ArgumentException on a duplicate key, so a second
                // Initialize on the same control ends in the catch and returns false.
                parameters.Add(SCBHParamAddress.START_SPEED, param);

                param = new Parameter(0, (byte)SCBHParamAddress.END_SPEED);
                param.MinValue = 0;
                param.MaxValue = 43900;
                txtEndSpeed.Tag = param;
                parameters.Add(SCBHParamAddress.END_SPEED, param);

                param = new Parameter(0, (byte)SCBHParamAddress.SLEW_RATE);
                param.MinValue = 4;
                param.MaxValue = 30000;
                txtSlewRate.Tag = param;
                parameters.Add(SCBHParamAddress.SLEW_RATE, param);

                param = new Parameter(0, (byte)SCBHParamAddress.PROP_GAIN);
                param.MinValue = 0;
                param.MaxValue = 64;
                txtpropGain.Tag = param;
                parameters.Add(SCBHParamAddress.PROP_GAIN, param);

                param = new Parameter(0, (byte)SCBHParamAddress.INTEG_GAIN);
                param.MinValue = 0;
                param.MaxValue = 1;
                txtIntegGain.Tag = param;
                parameters.Add(SCBHParamAddress.INTEG_GAIN, param);

                // DIRECTION has no text box. SetParams takes its value from parentWin's backward
                // radio button, and AssingGetValues sets the radios from its reply.
                param = new Parameter(0, (byte)SCBHParamAddress.DIRECTION);
                parameters.Add(SCBHParamAddress.DIRECTION, param);

                // These six addresses exist only in sensorless mode. In Hall mode they are absent
                // from the table and never read or written.
                if (sensorType == SensorType.SensorLess)
                {
                    param = new Parameter(0, (byte)SCBHParamAddress.START_FREQ);
                    param.MinValue = 0;
                    param.MaxValue = 40;
                    sensorLessParams.TxtStartFreq.Tag = param;
                    parameters.Add(SCBHParamAddress.START_FREQ, param);

                    param = new Parameter(0, (byte)SCBHParamAddress.BEMF_CHECK_FREQ);
                    param.MinValue = 0;
                    param.MaxValue = 100;
                    sensorLessParams.TxtBemfCheckFreq.Tag = param;
                    parameters.Add(SCBHParamAddress.BEMF_CHECK_FREQ, param);

                    param = new Parameter(0, (byte)SCBHParamAddress.BEMF_END_FREQ);
                    param.MinValue = 0;
                    param.MaxValue = 100;
                    sensorLessParams.TxtBemfEndFreq.Tag = param;
                    parameters.Add(SCBHParamAddress.BEMF_END_FREQ, param);

                    param = new Parameter(0, (byte)SCBHParamAddress.VOLTAGE_INCR);
                    param.MinValue = 0.0036f;
                    param.MaxValue = 100;
                    sensorLessParams.TxtVoltageIncr.Tag = param;
                    parameters.Add(SCBHParamAddress.VOLTAGE_INCR, param);

                    param = new Parameter(0, (byte)SCBHParamAddress.FREQ_INCR);
                    param.MinValue = 0.00002f;
                    param.MaxValue = 20000;
                    sensorLessParams.TxtFreqIncr.Tag = param;
                    parameters.Add(SCBHParamAddress.FREQ_INCR, param);

                    param = new Parameter(0, (byte)SCBHParamAddress.START_DUTY_CYCLE);
                    param.MinValue = 0;
                    param.MaxValue = 100;
                    sensorLessParams.TxtStartDC.Tag = param;
                    parameters.Add(SCBHParamAddress.START_DUTY_CYCLE, param);
                }

                // Sends the first NORM1 request at once. cmdTimer repeats it every 300 ms until
                // the reply arrives.
                RequestData(COMMANDS.NORM1, MESSAGESIZE.NORM1);
                cmdTimer.Start();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Initialization failed " + e.Message);
                return false;
            }
        }


        /// <summary>
        /// Allocates a zeroed frame of the length given by the MESSAGESIZE value and puts the
        /// command byte first. The NORM2 request also uses the NORM1 length.
        /// </summary>
        private void RequestData(COMMANDS infoType, MESSAGESIZE mesgSize)
        {
            byte[] dataBuf = new byte[(Int16)mesgSize];
            dataBuf[0] = (byte)infoType;
            SerialCom.SendData(dataBuf);
        }

        /// <summary>
        /// Gets the parameter values from firmware
        /// </summary>
        /// <returns>Null</returns>
        public object GetParams()
        {
            //First reset all the GetFlags
            foreach (Parameter param in parameters.Values)
            {
                // Clears every DataIntact first, so getTimer_Tick re-requests any parameter whose
                // reply is lost.
                param.DataIntact = false;
            }
            byte[] dataBuf = new byte[(Int16)MESSAGESIZE.GET];
            // Sends one GET frame per parameter with a 100 ms pause on the calling thread. For
            // example, 12 sensorless parameters block for about 1.2 s and 6 Hall parameters for
            // about 0.6 s.
            foreach (Parameter param in parameters.Values)
            {
                dataBuf[0] = (byte)COMMANDS.GET;
                dataBuf[1] = param.Addr;
                SerialCom.SendData(dataBuf);
                Thread.Sleep(100);
            }

            // Resets the retry count and starts the 100 ms retry loop in getTimer_Tick.
            cmdReqCount = 0;
            getTimer.Start();


            // Always returns null. Values arrive later through CallBackFunction.
            return null;
        }

        /// <summary>
        /// Gets a given parameter from firmware
        /// </summary>
        /// <param name="param"></param>
        private void GetParam(Parameter param)
        {
            // Builds a single GET frame, with the command in byte 0 and the address in byte 1,
            // then pauses 100 ms after sending.
            byte[] dataBuf = new byte[(Int16)MESSAGESIZE.GET];
            dataBuf[0] = (byte)COMMANDS.GET;

            dataBuf[1] = param.Addr;
            SerialCom.SendData(dataBuf);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Sets the control parameters
        /// </summary>
        /// <param name="dataVals">Parameters to be written</param>
        /// <returns></returns>
        public bool SetParams(object dataVals)
        {
            // A SET frame has four bytes: command, address, high byte and low byte of the raw
            // value. The same buffer is refilled for each parameter.
            byte[] dataBuf = new byte[4];
            float data = 0;
            bool errFlag = false;
            Int16 valShort = 0;
            byte valHi = 0, valLo = 0;
            foreach (SCBHParamAddress addr in parameters.Keys)
            {
                // Pauses 50 ms before each frame, so a full write of 12 parameters takes at least
                // 0.6 s on the calling thread.
                Thread.Sleep(50);
                if (!parameters.Contains(addr))
                    continue;

                Parameter param = (Parameter)parameters[addr];
                dataBuf[0] = (byte)COMMANDS.SET;
                dataBuf[1] = param.Addr;
                errFlag = false;
                // Each case parses its own text box and converts the value to a raw count with the
                // scale that AssingGetValues stored in param.Scale.
                switch (addr)
                {
                    case SCBHParamAddress.SLEW_RATE:
                        ParseString(txtSlewRate.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.SLEW_RATE, param.Scale);
                        break;
                    case SCBHParamAddress.VOLTAGE_INCR:
                        ParseString(sensorLessParams.TxtVoltageIncr.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.VOLTAGE_INCR, param.Scale);
                        break;
                    case SCBHParamAddress.FREQ_INCR:
                        ParseString(sensorLessParams.TxtFreqIncr.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.FREQ_INCR, param.Scale);
                        break;
                    case SCBHParamAddress.BEMF_CHECK_FREQ:
                        ParseString(sensorLessParams.TxtBemfCheckFreq.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.BEMF_CHECK_FREQ, param.Scale);
                        break;
                    case SCBHParamAddress.BEMF_END_FREQ:
                        ParseString(sensorLessParams.TxtBemfEndFreq.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.BEMF_END_FREQ, param.Scale);
                        break;
                    case SCBHParamAddress.START_FREQ:
                        ParseString(sensorLessParams.TxtStartFreq.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.START_FREQ, param.Scale);
                        break;
                    case SCBHParamAddress.START_SPEED:
                        ParseString(txtStartSpeed.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.START_SPEED, param.Scale);
                        break;
                    case SCBHParamAddress.END_SPEED:
                        ParseString(txtEndSpeed.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.END_SPEED, param.Scale);
                        break;
                    case SCBHParamAddress.START_DUTY_CYCLE:
                        ParseString(sensorLessParams.TxtStartDC.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.START_DUTY_CYCLE, param.Scale);
                        break;
                    case SCBHParamAddress.PROP_GAIN:
                        ParseString(txtpropGain.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.PROP_GAIN, param.Scale);
                        break;
                    case SCBHParamAddress.INTEG_GAIN:
                        ParseString(txtIntegGain.Text.Trim(), out errFlag, out data);
                        valShort = GetTargetValue(data, SCBHParamAddress.INTEG_GAIN, param.Scale);
                        break;
                    case SCBHParamAddress.DIRECTION:
                        if (parentWin.RadioBackWard.Checked)
                            valShort = 0x0008;
                        else
                            valShort = 0x0000;
                        break;
                   
                }
                // For DIRECTION, data still holds the previous case's parsed value, because it is
                // not reset. An empty or unparseable entry sets errFlag and is not sent.
                if (errFlag)
                    continue;
                // Stores the value in display units. Data_Validation restores it when a later
                // entry is rejected.
                param.Value = data;
                // The raw value is split most significant byte first, matching GetValue. For
                // example, 768 (0x0300) gives dataBuf[2] = 0x03 and dataBuf[3] = 0x00.
                valHi = (byte)(valShort & 0xff);
                valLo = (byte)(valShort >> 8);
                dataBuf[2] = valLo;
                dataBuf[3] = valHi;
                SerialCom.SendData(dataBuf);
            }
            // Returns true even when some entries were skipped because they failed to parse.
            return true;
        }

        /// <summary>
        /// Gets the data seperate scales from UIValues and SCBH values
        /// </summary>
        /// <param name="data">The value from UI</param>
        /// <param name="param">the parameter address</param>
        /// <param name="scale">Scale value of the data</param>
        /// <returns></returns>
        private short GetTargetValue(float data, SCBHParamAddress param, float scale)
        {
            // Inverts the conversions in AssingGetValues. Linear values divide by the scale, for
            // example 1000 rpm at scale 2 gives 500. Reciprocal values divide the scale by the
            // value.
            switch (param)
            {
                case SCBHParamAddress.START_SPEED:
                    return (Int16)(data / scale);
                case SCBHParamAddress.START_FREQ:
                    return (Int16)(data / scale);
                case SCBHParamAddress.START_DUTY_CYCLE:
                    return (Int16)(data / scale);
                case SCBHParamAddress.BEMF_CHECK_FREQ:
                    return (Int16)(data / scale);
                case SCBHParamAddress.BEMF_END_FREQ:
                    return (Int16)(data / scale);
                case SCBHParamAddress.VOLTAGE_INCR:
                    // A reciprocal count: a larger increment gives a smaller count. For example,
                    // scale 50 and 0.5 give 100.
                    return (Int16)((1 / data) * scale);
                case SCBHParamAddress.FREQ_INCR:
                    // Exponential ramps store scale / sqrt(value). For example, scale 200 and
                    // value 4 give 100. Linear ramps store scale / value.
                    if (ramp == Ramp.Exponential)
                        return (Int16)(scale / Math.Sqrt(data));
                else
                    return (Int16)(scale / data);
                case SCBHParamAddress.END_SPEED:
                    return (Int16)(data / scale);
                case SCBHParamAddress.SLEW_RATE:
                    // For example, a scale of 60000 and 100 rpm/sec give 600.
                    return (Int16)((1 / data) * scale);
                case SCBHParamAddress.PROP_GAIN:
                    // Proportional gain is a fixed-point count in steps of 1/512 (0.001953125),
                    // the same constant as GetScaleValue(PROP_GAIN). For example, 1.5 becomes 768,
                    // and the maximum of 64 is limited to the largest Int16 count, 32767.
                    return (Int16)Math.Min(data / 0.001953125f, Int16.MaxValue);
                case SCBHParamAddress.INTEG_GAIN:
                    // Fractional gain in counts of 1/32767. For example, 0.5 gives 16383.5, which
                    // truncates to 16383. This path uses the literal 32767 rather than the scale
                    // argument.
                    return (Int16)(data * 32767);
                    
            }
            // Addresses without a case, such as SPEED_REFERENCE and CURRENT_REF, give 0.
            return 0;

        }
       
        /// <summary>
        /// Initial data comibinations requesting timer
        /// </summary>
        /// <param name="sender">The contol that is generating this call</param>
        /// <param name="e">EventArgs</param>
        private void cmdTimer_Tick(object sender, EventArgs e)
        {
            // Ticks every 300 ms. While NORM1 is missing it re-requests NORM1 and counts ticks.
            // Once NORM1 is in, it sends NORM2 and clears the counter, so the 75-tick limit (about
            // 22.5 s) applies to the NORM1 phase.
            comCounter++;
            if (!norm1Flag)
            {
                RequestData(COMMANDS.NORM1, MESSAGESIZE.NORM1);
            }
            if (norm1Flag)
            {
                comCounter = 0;
                RequestData(COMMANDS.NORM2, MESSAGESIZE.NORM1);
            }
            // Both replies are in, so the firmware values are complete and GetParams can read the
            // parameters.
            if (norm2Flag && norm1Flag)
            {
                comCounter = 0;
                // Unsubscribing means a later Start would not run this handshake again.
                this.cmdTimer.Tick -= new EventHandler(cmdTimer_Tick);
                cmdTimer.Stop();
                GetParams();
            }

            if (comCounter >= 75)
            {
                comCounter = 0;
                cmdTimer.Stop();
            }

        }

        /// <summary>
        /// Every response from firmware will come here
        /// </summary>
        /// <param name="dat">Data buffer recieved</param>
        public void CallBackFunction(object dat)
        {
            // Byte 0 of each reply is the command it answers. The length checks below drop frames
            // of the wrong size without action.
            byte[] dataBuf = (byte[])dat;
            Int16 shortVal;

            switch ((COMMANDS)dataBuf[0])
            {
                case COMMANDS.GET:
                    // A GET reply has four bytes: command, address, high byte and low byte.
                    if (dataBuf.Length == 4)
                    {
                        AssingGetValues(dataBuf);
                    }
                    break;
                case COMMANDS.NORM1:
                    if (dataBuf.Length == 8)
                    {
                        // NORM1 layout: byte 1 is pP, bytes 2-3 are currScale, bytes 4-5 are iMax
                        // and bytes 6-7 are vDC. Each pair is most significant byte first.
                        norm1Flag = true;

                        //Calcualting VDC value in volts from firmware
                        GetValue(dataBuf[6], dataBuf[7], out shortVal);
                        vDC = shortVal;
                        Trace.WriteLine("VDC " + vDC.ToString());
                        
                        //Calcualting IMax value from firmware
                        GetValue(dataBuf[4], dataBuf[5], out shortVal);
                        iMax = shortVal;
                        Trace.WriteLine("iMax " + iMax.ToString());
                        
                        //Calcualting the current scale value
                        GetValue(dataBuf[2], dataBuf[3], out shortVal);
                        currScale = shortVal;
                        Trace.WriteLine("currScale " + currScale.ToString());

                        //Extracting the the pp value from firmware
                        pP = dataBuf[1];
                        Trace.WriteLine("Pp " + pP.ToString());
                    }
                    break;
                // Contains the second data combination 
                case COMMANDS.NORM2:
                    if (dataBuf.Length == 8)
                    {
                        // NORM2 layout: byte 1 is speedScale, bytes 2-3 are motorSpeedMax, bytes
                        // 4-5 are fPWM and bytes 6-7 are pwmCount.
                        norm2Flag = true;

                        //Calculating PWM resolution value from firmware 
                        GetValue(dataBuf[6], dataBuf[7], out shortVal);
                        pwmCount = shortVal;
                        Trace.WriteLine("pwmCount " + pwmCount.ToString());

                        //Calculating FPWM value from firmware
                        GetValue(dataBuf[4], dataBuf[5], out shortVal);
                        fPWM = shortVal;
                        Trace.WriteLine("fpwm " + fPWM.ToString());
                       
                        //Getting the maximum speed filed value from firmware
                        GetValue(dataBuf[2], dataBuf[3], out shortVal);
                        motorSpeedMax = shortVal;
                        Trace.WriteLine("motorspeedmax " + motorSpeedMax.ToString());
                        //Extracting the value of rpm scale value in firmware
                        speedScale = dataBuf[1];
                        Trace.WriteLine("speedscale " + speedScale.ToString());
                        //Setting the minimum and maximum values of other paramters
                        CalculateMinMax();
                    }
                    break;
                case COMMANDS.REGSTATUS:
                    TargetState state = TargetState.STOP;
                    CTrapHandled trap = CTrapHandled.YES;
                    Int16 speedVal = 0;
                    // A status reply holds the status bits in byte 1 and the raw speed in bytes
                    // 2-3.
                    if (dataBuf.Length == 6)
                    {
                        GetValue(dataBuf[2], dataBuf[3], out speedVal);
                        // The displayed speed is the direction sign times the raw value times the
                        // speed scale, truncated to short. For example, raw 1000 at scale 1.5
                        // while the backward radio is checked shows -1500.
                        tbRTSpeed.Text = ((short)(GetDirectionSign() * speedVal * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE))).ToString();
                        shortVal = dataBuf[1];
                        // The state starts as STOP. Bit 1 is tested after bit 0, so when both are
                        // set the result is START.
                        if ((shortVal & 0x1) != 0)
                            state = TargetState.STOP;
                        tbSWBit0.Text = (shortVal & 0x1) == 0x0 ? "0" : "1";
                        if ((shortVal & 0x2) != 0)
                            state = TargetState.START;
                        tbSWBit1.Text = (shortVal & 0x2) == 0x0 ? "0" : "1";
                        tbSWBit2.Text = (shortVal & 0x4) == 0x0 ? "0" : "1";
                        // Bit 3 set reports the trap as not handled.
                        if ((shortVal & 0x8) != 0)
                            trap = CTrapHandled.NO;
                        tbSWBit3.Text = (shortVal & 0x8) == 0x0 ? "0" : "1";
                        // Bits 4-7 are always shown as X, whatever their values.
                        tbSWBit4.Text = "X";
                        tbSWBit5.Text = "X";
                        tbSWBit6.Text = "X";
                        tbSWBit7.Text = "X";

                        // Both are notified on every status reply, about every 250 ms, not only
                        // when the state changes.
                        TraceManager.Instance.InitThreads(state);
                        curController.StateChanged(state, trap);

                    }
                    break;
                case COMMANDS.GRAPH:
                    if (dataBuf.Length == 7)
                    {
                        if (!graphFlag)
                        {
                            graphFlag = true;
                            // The capability mask is ctrlInfo[5] in the high byte and ctrlInfo[6]
                            // in the low byte. For example, 0x00 and 0x0B give 0x000B, which
                            // selects Speed, SpeedRef and Current.
                            int capBits = ctrlInfo[5];
                            capBits <<= 8;
                            capBits |= ctrlInfo[6];
                            // The flag is cleared while the traces are being configured and set
                            // again afterwards.
                            TraceManager.Instance.isGraphsInitDone = false;
                            InitGraphs(capBits);
                            TraceManager.Instance.isGraphsInitDone = true;
                        }
                        // Three raw samples follow the command byte, each most significant byte
                        // first.
                        short val0, val1, val2;
                        GetValue(dataBuf[1], dataBuf[2], out val0);
                        GetValue(dataBuf[3], dataBuf[4], out val1);
                        GetValue(dataBuf[5], dataBuf[6], out val2);
                        PlotGraphData(val0, val1, val2);
                    }
                    break;
            }
        }

        private int GetDirectionSign()
        {
            // Speed values are stored without a sign, so the direction radio supplies it: backward
            // gives -1 and forward gives +1.
            return parentWin.RadioBackWard.Checked ? -1 : 1;
        }
        /// <summary>
        /// Used to plot graph data values
        /// </summary>
        /// <param name="data0">Trace0 value</param>
        /// <param name="data1">Trace1 value</param>
        /// <param name="data2">Trace2 value</param>
        private void PlotGraphData(Int16 data0, Int16 data1, Int16 data2)
        {
            // Counts 1 and 2 pass 0 for the unused traces. The default branch covers both 3 and 0
            // and converts all three samples.
            switch (NumofGraphsSelected)
            {
                case 1:
                    TraceManager.Instance.AddDataToTrace(GetUIValues(data0, scaling[0], scaleAddr[0]), 0, 0);
                    break;
                case 2:
                    TraceManager.Instance.AddDataToTrace(GetUIValues(data0, scaling[0], scaleAddr[0]), GetUIValues(data1, scaling[1], scaleAddr[1]), 0);
                    break;
                default:
                    TraceManager.Instance.AddDataToTrace(GetUIValues(data0, scaling[0], scaleAddr[0]), GetUIValues(data1, scaling[1], scaleAddr[1]), GetUIValues(data2, scaling[2], scaleAddr[2]));
                    break;
            }
        }

        /// <summary>
        /// Calcaulted on various data values obtained from firmware
        /// </summary>
        private void CalculateMinMax()
        {
            // The Hashtable indexer returns null for a missing key, so the sensorless-only
            // parameters are skipped in Hall mode.
            Parameter param = null;
            param = (Parameter)parameters[SCBHParamAddress.START_SPEED];
            if (param != null)
            {
                param.MinValue = 0;
                // The maximum is 32000 raw counts in rpm. For example, a speed scale of 1.5 gives
                // 48000.
                param.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE));
            }
            param = (Parameter)parameters[SCBHParamAddress.END_SPEED];
            if (param != null)
            {
                param.MinValue = 0;
                param.MaxValue = ((float)Math.Floor(32000 * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE)));
            }
            param = (Parameter)parameters[SCBHParamAddress.SLEW_RATE];
            if (param != null)
            {
                // Raw count = scale / rate, so the smallest rate whose count fits in Int16 is
                // ceil(scale / 32767). For example, a scale of 600000 gives ceil(18.31) = 19.
                param.MinValue = (float)Math.Ceiling(GetScaleValue(SCBHParamAddress.SLEW_RATE) / Int16.MaxValue);
                // The slew-rate maximum is fPWM * speedScale, capped at 30000. The minimum is
                // the smallest rate whose raw count fits in an Int16.
                param.MaxValue = (fPWM * speedScale > 30000) ? 30000 : ((float)(fPWM * speedScale));
                
            }
            param = (Parameter)parameters[SCBHParamAddress.START_FREQ];
            if (param != null)
            {
                param.MinValue = 0;
                // Limits the start value to ten times the pP value from NORM1.
                param.MaxValue = (float)(10 * pP);
            }

            param = (Parameter)parameters[SCBHParamAddress.BEMF_CHECK_FREQ];
            if (param != null)
            {
                param.MinValue = 0;
                param.MaxValue = 100;
            }

            param = (Parameter)parameters[SCBHParamAddress.BEMF_END_FREQ];
            if (param != null)
            {
                param.MinValue = 0;
                param.MaxValue = 100;
            }

            param = (Parameter)parameters[SCBHParamAddress.START_DUTY_CYCLE];
            if (param != null)
            {
                param.MinValue = 0;
                param.MaxValue = 100;
            }

            param = (Parameter)parameters[SCBHParamAddress.VOLTAGE_INCR];
            if (param != null)
            {
                param.MinValue = (float)(0.00306);
                // The maximum equals the VOLTAGE_INCR scale, which GetTargetValue turns into a raw
                // count of 1.
                param.MaxValue = (float)((vDC * fPWM / pwmCount) / 10);
            }

            param = (Parameter)parameters[SCBHParamAddress.FREQ_INCR];
            if (param != null)
            {
                if (ramp == Ramp.Linear)
                {
                    // Linear ramp limits are fixed.
                    param.MinValue = (float)(0.00196);
                    param.MaxValue = 64;
                }
                else
                {
                    // Exponential ramp limits come from fPWM. For example, fPWM 20000 gives a
                    // minimum of ceil(20000 / 2^29) = 1 and a maximum of min(40000, 30000) =
                    // 30000.
                    param.MinValue = (float)Math.Ceiling(fPWM / (Math.Pow(2, 29)));
                    param.MaxValue = (2 * fPWM > 30000) ? 30000 : ((float)(2*fPWM)); 
              }
            }
        }
       
        /// <summary>
        /// Assinging various values obtained after the GET command from firmware
        /// </summary>
        /// <param name="dataBuf">The data obtained from firmware</param>
        private void AssingGetValues(byte[] dataBuf)
        {
            // The reply's address byte is cast to the enum. Bytes matching no member are filtered
            // out by the ContainsKey check.
            SCBHParamAddress addr = (SCBHParamAddress)dataBuf[1];
            Int16 valShort;
            Parameter param = (Parameter)parameters[addr];
            if (parameters.ContainsKey(addr))
            {
                GetValue(dataBuf[2], dataBuf[3], out valShort);
                // The scale is recomputed from the current firmware values on every reply and kept
                // for SetParams to reuse.
                param.Scale = GetScaleValue(addr);
                // Marks the reply received, so getTimer_Tick stops requesting this address.
                param.DataIntact = true;

                switch (addr)
                {
                    case SCBHParamAddress.SLEW_RATE:
                        // Inverse of the reciprocal count. For example, a scale of 600000 and raw
                        // 6000 give 100.
                        param.Value = (float)Math.Round((1 / (double)valShort * param.Scale));
                        txtSlewRate.Text = param.Value.ToString();
                        break;
                    case SCBHParamAddress.VOLTAGE_INCR:
                        param.Value = (float)((1 / (double)valShort * param.Scale));
                        sensorLessParams.TxtVoltageIncr.Text = string.Format("{0:0.00}", param.Value);
                        break;
                    case SCBHParamAddress.FREQ_INCR:
                        if (ramp == Ramp.Exponential)
                        {
                            // Inverse of scale / sqrt(value). For example, scale 200 and raw 100
                            // give 2 squared = 4.
                            param.Value = (float)Math.Pow((1 / (double)valShort * param.Scale), 2);
                        }
                        else
                        {
                            param.Value = (float)((1 / (double)valShort) * 64);
                        }
                        sensorLessParams.TxtFreqIncr.Text = string.Format("{0:0.00}", param.Value);
                        break;
                    case SCBHParamAddress.BEMF_CHECK_FREQ:
                        param.Value = (float)Math.Round((valShort * param.Scale));
                        sensorLessParams.TxtBemfCheckFreq.Text = param.Value.ToString();
                        break;
                    case SCBHParamAddress.BEMF_END_FREQ:
                        param.Value = (float)Math.Round((valShort * param.Scale));
                        sensorLessParams.TxtBemfEndFreq.Text = param.Value.ToString();
                        break;
                    case SCBHParamAddress.START_FREQ:
                        param.Value = (float)Math.Round((valShort * param.Scale));
                        sensorLessParams.TxtStartFreq.Text = param.Value.ToString();
                        break;
                    case SCBHParamAddress.SPEED_REFERENCE:
                        tbRTSpeed.Text = valShort.ToString();
                        break;
                    case SCBHParamAddress.START_SPEED:
                        param.Value = (float)Math.Round((valShort * param.Scale));
                        txtStartSpeed.Text = param.Value.ToString();
                        break;
                    case SCBHParamAddress.END_SPEED:
                        param.Value = (float)Math.Round((valShort * param.Scale));
                        txtEndSpeed.Text = param.Value.ToString();
                        break;
                    case SCBHParamAddress.START_DUTY_CYCLE:
                        param.Value = (float)Math.Round((valShort * param.Scale));
                        sensorLessParams.TxtStartDC.Text = param.Value.ToString();
                        break;
                    case SCBHParamAddress.PROP_GAIN:
                        // For example, raw 768 at 1/512 per count shows "1.500".
                        param.Value = (float)(valShort * param.Scale);
                        txtpropGain.Text = string.Format("{0:0.000}", param.Value);
                        break;
                    case SCBHParamAddress.INTEG_GAIN:
                        // For example, raw 16383 gives 0.49998…, shown as "0.5000". Reparsing the
                        // text then stores 0.5, so the stored value matches the display.
                        param.Value = (float)((double)valShort / 32767.0);
                        
                        txtIntegGain.Text = string.Format("{0:0.0000}", param.Value);
                        param.Value = float.Parse(txtIntegGain.Text.Trim());
                        break;
                    case SCBHParamAddress.DIRECTION:
                        // Only the low byte decides the radio: 0x08 checks backward, 0x00 checks
                        // forward, and any other value leaves both unchanged.
                        if (dataBuf[3] == 0x08)
                            parentWin.RadioBackWard.Checked = true;
                        else if (dataBuf[3] == 0x00)
                            parentWin.RadioForward.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Fuction to get precise scaled values for the gui best viewing
        /// </summary>
        /// <param name="data">The data obtained from firmware</param>
        /// <param name="scale">Scale factor to be multipled with data</param>
        /// <param name="param">Parameter address </param>
        /// <returns></returns>
        private float GetUIValues(Int16 data, float scale,SCBHParamAddress param)
        {
            // Converts graph samples for plotting. Speed cases apply the direction sign, and
            // addresses without a case plot the raw value.
            switch (param)
            {
                case SCBHParamAddress.SLEW_RATE:
                    return (float)Math.Round((1 / (double)data * scale));
                case SCBHParamAddress.VOLTAGE_INCR:
                    return (float)Math.Floor(((1 / (double)data * scale)));
                case SCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        return (float)Math.Floor(Math.Pow((1 / (double)data * scale), 2));
                    }
                    else
                    {
                        return (float)Math.Floor(Math.Pow((1 / (double)data * 64), 2));
                    }
                case SCBHParamAddress.BEMF_CHECK_FREQ:
                    return (float)Math.Round((data * scale));
                case SCBHParamAddress.BEMF_END_FREQ:
                    return (float)Math.Round((data * scale));
                case SCBHParamAddress.START_FREQ:
                    return (float)Math.Round((data * scale));
                case SCBHParamAddress.SPEED_REFERENCE:
                    // Recomputes the speed scale rather than using the scale argument.
                    return (float)(GetDirectionSign() *data * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE));
                case SCBHParamAddress.START_SPEED:
                    return (float)(Math.Round(GetDirectionSign() *data * scale));
                case SCBHParamAddress.END_SPEED:
                    return (float)(Math.Round(GetDirectionSign() * data * scale));
                case SCBHParamAddress.START_DUTY_CYCLE:
                    return (float)Math.Round((data * scale));
                case SCBHParamAddress.PROP_GAIN:
                    return (float)Math.Floor((data * scale));
                case SCBHParamAddress.INTEG_GAIN:
                    return (float)((double)data / 32767.0);
                // Current samples are raw times the CURRENT_REF scale from GetScaleValue.
                case SCBHParamAddress.CURRENT_REF:
                    return (float)(data * scale);
            }
            return data;
        }

        /// <summary>
        /// Fucntion to get the scaling value for spcific parameter
        /// </summary>
        /// <param name="param">Parameter address</param>
        /// <returns></returns>
        private float GetScaleValue(SCBHParamAddress param)
        {
            // Returns 0 for addresses without a case. All results depend on the NORM1 and NORM2
            // values.
            float scale = 0;
            switch (param)
            {
                case SCBHParamAddress.START_SPEED:
                    // The speed scale is the larger of 4800 / pwmCount and speedScale. For
                    // example, pwmCount 1600 gives 3, which wins over a speedScale of 2.
                    scale = (float)(4800 / pwmCount < speedScale ? speedScale : 4800 / pwmCount);
                    break;
                case SCBHParamAddress.START_FREQ:
                case SCBHParamAddress.BEMF_CHECK_FREQ:
                case SCBHParamAddress.BEMF_END_FREQ:
                    // For example, fPWM 20000 gives 0.0032 per count.
                    scale = (float)(64 / fPWM);
                    break;
                case SCBHParamAddress.VOLTAGE_INCR:
                    scale = (float)((vDC * fPWM / pwmCount) / 10);
                    break;
                case SCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        // For example, fPWM 20000 gives sqrt(40000) = 200.
                        scale = (float)(Math.Sqrt(2 * fPWM));
                    }
                    else
                    {
                        scale = 64;
                    }
                    break;
                case SCBHParamAddress.START_DUTY_CYCLE:
                    // Percent per PWM count. For example, pwmCount 1600 gives 0.0625.
                    scale = (float)((1 / pwmCount) * 100);
                    break;
                case SCBHParamAddress.SPEED_REFERENCE:
                    scale = (float)(4800 / pwmCount < speedScale ? speedScale : 4800 / pwmCount);
                    break;
                case SCBHParamAddress.SLEW_RATE:
                    // Calls itself with SPEED_REFERENCE. For example, a speed scale of 3 and fPWM
                    // 20000 give 60000.
                    scale = (float)(GetScaleValue(SCBHParamAddress.SPEED_REFERENCE) * fPWM);
                    break;
                case SCBHParamAddress.PROP_GAIN:
                    scale = (float)(0.001953125);
                    break;
                case SCBHParamAddress.INTEG_GAIN:
                    // GetTargetValue and AssingGetValues convert this gain with the literal 32767
                    // instead of this value.
                    scale = (float)(1 / 32768.0);
                    break;
                case SCBHParamAddress.END_SPEED:
                    scale = (float)(4800 / pwmCount < speedScale ? speedScale : 4800 / pwmCount);
                    break;
                case SCBHParamAddress.CURRENT_REF:
                    // Divides iMax by 2^13 times currScale.
                    scale = (float)(iMax / (Math.Pow(2, 10) * Math.Pow(2, 3) * currScale));
                    break;
            }
            return scale;
        }
        #endregion Methods

        #region Interface
        /// <summary>
        /// Events registered 
        /// </summary>
        /// <param name="state"></param>
        /// <param name="cTrap"></param>
        public void OnStateChange(TargetState state, CTrapHandled cTrap)
        {
            switch (state)
            {
                // Connecting, starting and stopping all re-enable the inputs. Only DISCONNECT
                // disables them and shows placeholders.
                case TargetState.CONNECT:
                    DisableControls(false);
                    break;
                case TargetState.DISCONNECT:
                    DisableControls(true);
                    // Data_Validation accepts the "XXXX" placeholder without range checks.
                    tbRTSpeed.Text = "XXXX";

                    tbSWBit0.Text = "X";
                    tbSWBit1.Text = "X";
                    tbSWBit2.Text = "X";
                    tbSWBit3.Text = "X";
                    tbSWBit4.Text = "X";
                    tbSWBit5.Text = "X";
                    tbSWBit6.Text = "X";
                    tbSWBit7.Text = "X";

                    break;
                case TargetState.START:
                    DisableControls(false);
                    break;
                case TargetState.STOP:
                    DisableControls(false);
                    break;
            }
        }

        public void DirectionChanged(Direction direction)
        {
            // Sends the same SET encoding SetParams uses for DIRECTION: high byte 0 and low byte
            // 0x08 for backward or 0x00 otherwise.
            byte[] data = new byte[4];
            data[0] = ((byte)COMMANDS.SET);
            data[1] = ((byte)SCBHParamAddress.DIRECTION);
            data[2] = (0);
            if(direction == Direction.BACKWARD)
            {
                data[3] = (0x08);
            }
            else
            {
                data[3] = (0x00);
            }
            SerialCom.SendData(data);
        }

        private void DisableControls(bool flag)
        {
            // The second braced block is not part of the if. It runs on every call and sets
            // Enabled to the inverse of flag.
            if (flag)
            {
                txtpropGain.Text = txtIntegGain.Text = txtSlewRate.Text = txtEndSpeed.Text = txtStartSpeed.Text = "XXXX";
            }
            {
                txtpropGain.Enabled = txtIntegGain.Enabled = txtSlewRate.Enabled = txtEndSpeed.Enabled = txtStartSpeed.Enabled = !flag;
            }
            // The sensorless panel handles its own boxes.
            sensorLessParams.DisableControls(flag);
        }

        /// <summary>
        /// Selected in the constructor from the low nibble of ctrlInfo[1].
        /// </summary>
        private enum Ramp
        {
            Exponential,
            Linear
        };

        /// <summary>
        /// Reports null, empty or unparseable text through errorFlag and leaves the value 0.
        /// float.Parse uses the current culture.
        /// </summary>
        private void ParseString(string data,out bool errorFlag,out float short_data)
        {
           
                errorFlag = false;
                short_data = 0;

                if (data == null || data == string.Empty)
                {
                    errorFlag = true;
                }
                else
                {
                    try
                    {
                        short_data = float.Parse(data);
                    }
                    catch
                    {
                        errorFlag = true;
                    }
                }
           
        }
        /// <summary>
        /// Combines two bytes most significant first. The Int16 cast wraps values above 32767 in
        /// the default unchecked context, for example 0xFF, 0xFE gives -2.
        /// </summary>
        private void GetValue(byte msb, byte lsb, out Int16 data)
        {
            data = 0;
            data = (Int16)(msb * 256 + lsb);
        }

        #region Graphs

        private enum SCBHGraphIds
        {
           Speed,
           SpeedRef,
           SpeedEndRef,
           Current,
           DutyCycle,
           CompareValue,
           PIOut
        }

        /// <summary>
        /// These byte values go into byte 1 of GET and SET frames and are read back from byte 1 of
        /// GET replies.
        /// </summary>
        private enum SCBHParamAddress : byte
        {
            SPEED_REFERENCE = 0x90,
            START_SPEED = 0x28,
            END_SPEED = 0x8C,
            SLEW_RATE = 0x8E,
            PROP_GAIN = 0x92,
            INTEG_GAIN = 0x94,
            DIRECTION = 0x2E,
           
            START_FREQ = 0x80,
            BEMF_CHECK_FREQ = 0x88,
            BEMF_END_FREQ = 0x8A,
            VOLTAGE_INCR = 0x84,
            FREQ_INCR = 0x82,
            START_DUTY_CYCLE = 0x86,
            CURRENT_REF = 0x3F
        }
        
        /// <summary>
        /// Fills up to three trace slots from the capability mask, in bit order from 0x01 to 0x40.
        /// Once three slots are filled, later set bits are ignored.
        /// </summary>
        private void InitGraphs(int data)
        {
            short currGraphNum = 0;
            String[] graphsName = new String[NomOfGraphs];
            int[] highChannelValue = new int[NomOfGraphs] { 0, 0, 0 };

            // Trace 1
            bool flag = (0x1 & data) == 0x1;
            if (flag && currGraphNum < NomOfGraphs)
            {
                graphsName[currGraphNum] = "Speed";
                highChannelValue[currGraphNum] = 0;
                scaling[currGraphNum] = GetScaleValue(SCBHParamAddress.SPEED_REFERENCE);
                scaleAddr[currGraphNum] = SCBHParamAddress.SPEED_REFERENCE;
                currGraphNum++;
            }
            // Trace 2
            flag = (0x2 & data) == 0x2;
            if (flag && currGraphNum < NomOfGraphs)
            {
                highChannelValue[currGraphNum] = 0;
                scaling[currGraphNum] = GetScaleValue(SCBHParamAddress.START_SPEED);
                // Takes the START_SPEED scale but records SPEED_REFERENCE, so GetUIValues
                // recomputes the speed scale for this trace.
                scaleAddr[currGraphNum] = SCBHParamAddress.SPEED_REFERENCE;
                graphsName[currGraphNum++] = "SpeedRef";
            }
            // Trace 3
            flag = (0x4 & data) == 0x4;
            if (flag && currGraphNum < NomOfGraphs)
            {
                highChannelValue[currGraphNum] = 0;
                scaling[currGraphNum] = GetScaleValue(SCBHParamAddress.END_SPEED);
                scaleAddr[currGraphNum] = SCBHParamAddress.END_SPEED;
                graphsName[currGraphNum++] = "SpeedEndRef";
            }
            // Trace 4
            flag = (0x8 & data) == 0x8;
            if (flag && currGraphNum < NomOfGraphs)
            {
                // Current and PIout pass 4 as their highChannelValue to TraceManager. All the
                // other traces pass 0.
                highChannelValue[currGraphNum] = 4;
                scaling[currGraphNum] = GetScaleValue(SCBHParamAddress.CURRENT_REF);
                scaleAddr[currGraphNum] = SCBHParamAddress.CURRENT_REF;
                graphsName[currGraphNum++] = "Current";
            }
            // Trace 6
            flag = (0x10 & data) == 0x10;
            if (flag && currGraphNum < NomOfGraphs)
            {
                highChannelValue[currGraphNum] = 0;
                scaling[currGraphNum] = GetScaleValue(SCBHParamAddress.START_DUTY_CYCLE);
                scaleAddr[currGraphNum] = SCBHParamAddress.START_DUTY_CYCLE;
                graphsName[currGraphNum++] = "DutyCyle";
            }
            
            // Trace 8
            flag = (0x20 & data) == 0x20;
            if (flag && currGraphNum < NomOfGraphs)
            {
                highChannelValue[currGraphNum] = 0;
                // scaleAddr for this slot keeps its default 0, which matches no case in
                // GetUIValues, so the raw sample is plotted.
                scaling[currGraphNum] = 1;
                graphsName[currGraphNum++] = "CompareValue";
            }
            // Trace 9
            flag = (0x40 & data) == 0x40;
            if (flag && currGraphNum < GraphConfig.NomOfGraphs)
            {
                highChannelValue[currGraphNum] = 4;
                graphsName[currGraphNum++] = "PIout";
            }
            // PlotGraphData uses this count to decide how many samples to convert.
            NumofGraphsSelected = currGraphNum;

            TraceManager.Instance.InitGraphs(graphsName, highChannelValue);
            // The graph button follows whether TraceManager reports any graphs enabled.
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
        }
        #endregion Graphs
        #endregion Interface

        #region Validation

        /// <summary>
        /// Triggered when textboxes are validated
        /// </summary>
        /// <param name="sender">Control generating this call</param>
        /// <param name="e">CancelEventArgs</param>
        private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
        {
          bool flag = false;
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                // Boxes without a Parameter tag, or showing the disconnected placeholder, pass
                // without checks.
                if (tb.Tag == null || tb.Text == "XXXX")
                    e.Cancel = flag = false;
                else
                {
                    Parameter param = (Parameter)(tb.Tag);
                    bool UIOpFailed = false;
                    float min = param.MinValue;
                    float max = param.MaxValue;
                    float data = 0.0f;
                    bool IsEmpty = false;
                    if (tb.Text == null || tb.Text == string.Empty)
                    {
                        UIOpFailed = true;
                        IsEmpty = true;
                    }
                    else
                    {
                        try
                        {
                            data = float.Parse(tb.Text);
                            // A negative entry is turned positive and written back. For example,
                            // "-250" becomes 250 before the range check.
                            if (Math.Sign(data) == -1)
                            {
                                data = (float)(Math.Abs(data));
                                tb.Text = data.ToString();
                            }
                        }
                        catch
                        {
                            // A parse failure is treated like an empty entry, so the non-numeric
                            // message is shown instead of the range message.
                            UIOpFailed = true;
                            IsEmpty = true;
                        }
                        // Both bounds are inclusive and come from Initialize or, after NORM2, from
                        // CalculateMinMax.
                        if ((data < min) || (data > max))
                        {
                            UIOpFailed = true;
                        }
                    }
                    if (UIOpFailed && IsEmpty)
                    {
                        ShowNonNumericMesg();
                        tb.SelectAll();
                        // Restores the last value sent or received for this parameter.
                        tb.Text = param.Value.ToString();
                    }
                    else if (UIOpFailed)
                    {
                        ShowMinMaxMesg(min, max, "");
                        tb.SelectAll();
                        tb.Text = param.Value.ToString();
                    }
                    
                    // Cancelling the event keeps focus on the box until the entry is valid.
                    e.Cancel = flag = UIOpFailed;
                }
            }
        }
        private void ShowNonNumericMesg()
        {
            MessageBox.Show("Please enter numeric value " , "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowMinMaxMesg(float min, float max, string field)
        {
            // The field argument is not part of the message.
            MessageBox.Show("Please enter the value between " + min.ToString() + " and " + max.ToString() , "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion Validation
    }
    
}
