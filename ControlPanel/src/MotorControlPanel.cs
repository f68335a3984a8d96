#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using AxNTGRAPHLib;

#endregion

namespace ControlPanel
{
	public partial class MotorControlPanel : System.Windows.Forms.Form
	{
		
		//-------------------------------------------------------------------------
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.tbctl = new System.Windows.Forms.TabControl();
			this.pgGeneral = new System.Windows.Forms.TabPage();
			this.cbTargetList = new System.Windows.Forms.ComboBox();
			this.lblTargetList = new System.Windows.Forms.Label();
			this.pbDownloadBar = new System.Windows.Forms.ProgressBar();
			this.label35 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.tbHexPath = new System.Windows.Forms.TextBox();
			this.cbGenFlwCtrl = new System.Windows.Forms.ComboBox();
			this.lblFlowCtrl = new System.Windows.Forms.Label();
			this.lblGenDnldOption = new System.Windows.Forms.Label();
			this.btnDownload = new System.Windows.Forms.Button();
			this.lblGenComSettings = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.cbGenDtaBits = new System.Windows.Forms.ComboBox();
			this.lblDataBits = new System.Windows.Forms.Label();
			this.cbGenStpBits = new System.Windows.Forms.ComboBox();
			this.lblStpBits = new System.Windows.Forms.Label();
			this.cbGenParity = new System.Windows.Forms.ComboBox();
			this.lblParity = new System.Windows.Forms.Label();
			this.cbGenBaudRate = new System.Windows.Forms.ComboBox();
			this.lblBaudRate = new System.Windows.Forms.Label();
			this.cbGenComPort = new System.Windows.Forms.ComboBox();
			this.lblCommPort = new System.Windows.Forms.Label();
			this.btnLoadOpt = new System.Windows.Forms.Button();
			this.btnSaveOpt = new System.Windows.Forms.Button();
			this.pgAppCtl = new System.Windows.Forms.TabPage();
			this.pgGraphCtl = new System.Windows.Forms.TabPage();
			this.gbGraphicsCtrl = new System.Windows.Forms.GroupBox();
			this.gbGraphicsStatus = new System.Windows.Forms.GroupBox();
			this.lblGraphicsStatus = new System.Windows.Forms.Label();
			this.pbGraphicsBar = new System.Windows.Forms.ProgressBar();
			this.btnEnSampling = new System.Windows.Forms.Button();
			this.btnTraceGraph = new System.Windows.Forms.Button();
			this.gbGraphSettings = new System.Windows.Forms.GroupBox();
			this.gbGraphVarSel = new System.Windows.Forms.GroupBox();
			this.cbVar3 = new System.Windows.Forms.ComboBox();
			this.cboxG3 = new System.Windows.Forms.CheckBox();
			this.cbVar2 = new System.Windows.Forms.ComboBox();
			this.cboxG2 = new System.Windows.Forms.CheckBox();
			this.cbVar1 = new System.Windows.Forms.ComboBox();
			this.cboxG1 = new System.Windows.Forms.CheckBox();
			this.gbTriggerMode = new System.Windows.Forms.GroupBox();
			this.cbSamplePeriod = new System.Windows.Forms.ComboBox();
			this.lblSamplePrd = new System.Windows.Forms.Label();
			this.rbManual = new System.Windows.Forms.RadioButton();
			this.rbAutomatic = new System.Windows.Forms.RadioButton();
			this.gbTriggerFlanke = new System.Windows.Forms.GroupBox();
			this.cbTrigVar = new System.Windows.Forms.ComboBox();
			this.lblTrigVar = new System.Windows.Forms.Label();
			this.lblTrigLbl = new System.Windows.Forms.Label();
			this.rbFFlanke = new System.Windows.Forms.RadioButton();
			this.rbSFlanke = new System.Windows.Forms.RadioButton();
			this.tbTriggerLevel = new System.Windows.Forms.TextBox();
			this.btnStartStop = new System.Windows.Forms.Button();
			this.btnConnect = new System.Windows.Forms.Button();
			this.SpdCC6xBit = new System.Windows.Forms.TextBox();
			this.lblSpdCC6x = new System.Windows.Forms.Label();
			this.tbSWBit6 = new System.Windows.Forms.TextBox();
			this.lblOverCur = new System.Windows.Forms.Label();
			this.tbSWBit5 = new System.Windows.Forms.TextBox();
			this.tbSWBit4 = new System.Windows.Forms.TextBox();
			this.tbSWBit3 = new System.Windows.Forms.TextBox();
			this.tbSWBit2 = new System.Windows.Forms.TextBox();
			this.tbSWBit1 = new System.Windows.Forms.TextBox();
			this.tbSWBit0 = new System.Windows.Forms.TextBox();
			this.lblCTrap = new System.Windows.Forms.Label();
			this.lblTimeOut = new System.Windows.Forms.Label();
			this.lblHallSenErr = new System.Windows.Forms.Label();
			this.lblIdleSte = new System.Windows.Forms.Label();
			this.lblOff = new System.Windows.Forms.Label();
			this.lblOn = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.CurrentBit = new System.Windows.Forms.TextBox();
			this.lblCur = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnTrapReset = new System.Windows.Forms.Button();
			this.tbSWBit7 = new System.Windows.Forms.TextBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.lblStatusWord = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.rbMotorDirRe = new System.Windows.Forms.RadioButton();
			this.rbMotorDirFw = new System.Windows.Forms.RadioButton();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.itemMenu1 = new System.Windows.Forms.MenuItem();
			this.itemMenu2 = new System.Windows.Forms.MenuItem();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cpToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.FOCTabPage = new System.Windows.Forms.TabPage();
			this.gbFOCCtlr1 = new System.Windows.Forms.GroupBox();
			this.lblFOCspdCtlrType = new System.Windows.Forms.Label();
			this.lblFOCspdPropGain = new System.Windows.Forms.Label();
			this.tbFOCspdCtlrType = new System.Windows.Forms.TextBox();
			this.tbFOCspdPropGain = new System.Windows.Forms.TextBox();
			this.lblFOCspdIntGain = new System.Windows.Forms.Label();
			this.tbFOCspdIntGain = new System.Windows.Forms.TextBox();
			this.lblFOCspdCtlr = new System.Windows.Forms.Label();
			this.lblFOCcurCtlrType = new System.Windows.Forms.Label();
			this.lblFOCcurPropGain = new System.Windows.Forms.Label();
			this.tbFOCcurCtlrType = new System.Windows.Forms.TextBox();
			this.tbFOCcurPropGain = new System.Windows.Forms.TextBox();
			this.lblFOCcurIntGain = new System.Windows.Forms.Label();
			this.tbFOCcurIntGain = new System.Windows.Forms.TextBox();
			this.lblFOCcurCtlr = new System.Windows.Forms.Label();
			this.lblFOCspdStrtRef = new System.Windows.Forms.Label();
			this.lblFOCspdEndRef = new System.Windows.Forms.Label();
			this.tbFOCspdStrtRef = new System.Windows.Forms.TextBox();
			this.tbFOCspdEndRef = new System.Windows.Forms.TextBox();
			this.lblFOCrampUpTime = new System.Windows.Forms.Label();
			this.tbFOCrampUpTime = new System.Windows.Forms.TextBox();
			this.lblFOCspdStrtRefUnit = new System.Windows.Forms.Label();
			this.lblFOCspdEndRefUnit = new System.Windows.Forms.Label();
			this.lblFOCrampUpTimeUnit = new System.Windows.Forms.Label();
			this.lblFOCphsCurRef = new System.Windows.Forms.Label();
			this.tbFOCphsCurRef = new System.Windows.Forms.TextBox();
			this.lblFOCphsCurRefUnit = new System.Windows.Forms.Label();
			this.SCTabPage = new System.Windows.Forms.TabPage();
			this.gbSCCtlr1 = new System.Windows.Forms.GroupBox();
			this.lblSCspdCtlrType = new System.Windows.Forms.Label();
			this.lblSCspdPropGain = new System.Windows.Forms.Label();
			this.tbSCspdCtlrType = new System.Windows.Forms.TextBox();
			this.tbSCspdPropGain = new System.Windows.Forms.TextBox();
			this.lblSCspdIntGain = new System.Windows.Forms.Label();
			this.tbSCspdIntGain = new System.Windows.Forms.TextBox();
			this.lblSCCtlr = new System.Windows.Forms.Label();
			this.lblSCspdStrtRef = new System.Windows.Forms.Label();
			this.lblSCspdEndRef = new System.Windows.Forms.Label();
			this.tbSCspdStrtRef = new System.Windows.Forms.TextBox();
			this.tbSCspdEndRef = new System.Windows.Forms.TextBox();
			this.lblSCspdrampUpTime = new System.Windows.Forms.Label();
			this.tbSCspdrampUpTime = new System.Windows.Forms.TextBox();
			this.lblSCspdStrtRefUnit = new System.Windows.Forms.Label();
			this.lblSCspdEndRefUnit = new System.Windows.Forms.Label();
			this.lblSCspdrampUpTimeUnit = new System.Windows.Forms.Label();
			this.VCTabPage = new System.Windows.Forms.TabPage();
			this.gbVCCtlr = new System.Windows.Forms.GroupBox();
			this.lblVCvStrtRef = new System.Windows.Forms.Label();
			this.lblVCvEndRef = new System.Windows.Forms.Label();
			this.tbVCvStrtRef = new System.Windows.Forms.TextBox();
			this.tbVCvEndRef = new System.Windows.Forms.TextBox();
			this.lblVCrampUpTime = new System.Windows.Forms.Label();
			this.tbVCrampUpTime = new System.Windows.Forms.TextBox();
			this.lblVCvStrtRefUnit = new System.Windows.Forms.Label();
			this.lblVCvEndRefUnit = new System.Windows.Forms.Label();
			this.lblVCrampUpTimeUnit = new System.Windows.Forms.Label();
			this.lblVCCtlr = new System.Windows.Forms.Label();
			this.CCTabPage = new System.Windows.Forms.TabPage();
			this.gbCCCtlr = new System.Windows.Forms.GroupBox();
			this.lblCCcurCtlrType = new System.Windows.Forms.Label();
			this.lblCCcurPosGain = new System.Windows.Forms.Label();
			this.tbCCcurCtlrType = new System.Windows.Forms.TextBox();
			this.tbCCcurPosGain = new System.Windows.Forms.TextBox();
			this.lblCCcurIntGain = new System.Windows.Forms.Label();
			this.tbCCcurIntGain = new System.Windows.Forms.TextBox();
			this.lblCCCtlr = new System.Windows.Forms.Label();
			this.lblCCcurRef = new System.Windows.Forms.Label();
			this.tbCCcurRef = new System.Windows.Forms.TextBox();
			this.lblCCcurRefUnit = new System.Windows.Forms.Label();
			this.SCCTabPage = new System.Windows.Forms.TabPage();
			this.gbSCCCtlr1 = new System.Windows.Forms.GroupBox();
			this.lblSCCspdCtlrType = new System.Windows.Forms.Label();
			this.lblSCCspdPropGain = new System.Windows.Forms.Label();
			this.tbSCCspdCtlrType = new System.Windows.Forms.TextBox();
			this.tbSCCspdPropGain = new System.Windows.Forms.TextBox();
			this.lblSCCspdIntGain = new System.Windows.Forms.Label();
			this.tbSCCspdIntGain = new System.Windows.Forms.TextBox();
			this.lblSCCspdCtlr = new System.Windows.Forms.Label();
			this.lblSCCcurCtlrType = new System.Windows.Forms.Label();
			this.lblSCCcurPropGain = new System.Windows.Forms.Label();
			this.tbSCCcurCtlrType = new System.Windows.Forms.TextBox();
			this.tbSCCcurPropGain = new System.Windows.Forms.TextBox();
			this.lblSCCcurIntGain = new System.Windows.Forms.Label();
			this.tbSCCcurIntGain = new System.Windows.Forms.TextBox();
			this.lblSCCcurCtlr = new System.Windows.Forms.Label();
			this.lblSCCspdStrtRef = new System.Windows.Forms.Label();
			this.lblSCCspdEndRef = new System.Windows.Forms.Label();
			this.tbSCCspdStrtRef = new System.Windows.Forms.TextBox();
			this.tbSCCspdEndRef = new System.Windows.Forms.TextBox();
			this.lblSCCrampUpTime = new System.Windows.Forms.Label();
			this.tbSCCrampUpTime = new System.Windows.Forms.TextBox();
			this.lblSCCspdStrtRefUnit = new System.Windows.Forms.Label();
			this.lblSCCspdEndRefUnit = new System.Windows.Forms.Label();
			this.lblSCCrampUpTimeUnit = new System.Windows.Forms.Label();
			this.FOCPOSTabPage = new System.Windows.Forms.TabPage();
			this.gbFOCPOSCtlr1 = new System.Windows.Forms.GroupBox();
			this.lblFOCPOSspdCtlrType = new System.Windows.Forms.Label();
			this.lblFOCPOSspdPropGain = new System.Windows.Forms.Label();
			this.tbFOCPOSspdCtlrType = new System.Windows.Forms.TextBox();
			this.tbFOCPOSspdPropGain = new System.Windows.Forms.TextBox();
			this.lblFOCPOSspdIntGain = new System.Windows.Forms.Label();
			this.tbFOCPOSspdIntGain = new System.Windows.Forms.TextBox();
			this.gbFOCPOSCtlr2 = new System.Windows.Forms.GroupBox();
			this.lblFOCPOSspdCtlr = new System.Windows.Forms.Label();
			this.lblFOCPOScurCtlrType = new System.Windows.Forms.Label();
			this.lblFOCPOScurPropGain = new System.Windows.Forms.Label();
			this.tbFOCPOScurCtlrType = new System.Windows.Forms.TextBox();
			this.tbFOCPOSCurPropGain = new System.Windows.Forms.TextBox();
			this.lblFOCPOScurIntGain = new System.Windows.Forms.Label();
			this.tbFOCPOScurIntGain = new System.Windows.Forms.TextBox();
			this.lblFOCPOScurCtlr = new System.Windows.Forms.Label();
			this.lblFOCPOSposCtlr = new System.Windows.Forms.Label();
			this.lblFOCPOSpcurRef = new System.Windows.Forms.Label();
			this.lblFOCPOSposRef = new System.Windows.Forms.Label();
			this.tbFOCPOSpcurRef = new System.Windows.Forms.TextBox();
			this.tbFOCPOSposRef = new System.Windows.Forms.TextBox();
			this.lblFOCPOSposCtlrType = new System.Windows.Forms.Label();
			this.lblFOCPOSposPropGain = new System.Windows.Forms.Label();
			this.tbFOCPOSposCtlrType = new System.Windows.Forms.TextBox();
			this.tbFOCPOSposPropGain = new System.Windows.Forms.TextBox();
			this.lblFOCPOSspdMaxRef = new System.Windows.Forms.Label();
			this.tbFOCPOSspdMaxRef = new System.Windows.Forms.TextBox();
			this.lblFOCPOSRampCTE = new System.Windows.Forms.Label();
			this.tbFOCPOSRampCTE = new System.Windows.Forms.TextBox();
			this.lblFOCPOSspdMaxRefUnit = new System.Windows.Forms.Label();
			this.lblFOCPOSpcurRefUnit = new System.Windows.Forms.Label();
			this.lblFOCPOSRampCTEUnit = new System.Windows.Forms.Label();
			this.gbFOCPOSRtrAngCal = new System.Windows.Forms.GroupBox();
			this.rbRtrAngCalEn = new System.Windows.Forms.RadioButton();
			this.rbRtrAngCalDis = new System.Windows.Forms.RadioButton();
			this.lblFOCPOSposCali = new System.Windows.Forms.Label();
			this.lblFOCPOSposCtrl = new System.Windows.Forms.Label();
			this.tbFOCPOSposCali = new System.Windows.Forms.TextBox();
			this.tbFOCPOSposCtrl = new System.Windows.Forms.TextBox();
			this.lblFOCPOSposRefUint = new System.Windows.Forms.Label();
			this.BEMFTabPage = new System.Windows.Forms.TabPage();
			this.lblStartFreq = new System.Windows.Forms.Label();
			this.lblStartDutyCycle = new System.Windows.Forms.Label();
			this.lblFreqInc = new System.Windows.Forms.Label();
			this.lblVoltageInc = new System.Windows.Forms.Label();
			this.tbStartFreq = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblParamSettings = new System.Windows.Forms.Label();
			this.nudStartDutyCycle = new System.Windows.Forms.NumericUpDown();
			this.lblStartDutyCycleUnit = new System.Windows.Forms.Label();
			this.lblFreqIncUnit = new System.Windows.Forms.Label();
			this.lblBEMFCheckFreq = new System.Windows.Forms.Label();
			this.tbBEMFCheckFreq = new System.Windows.Forms.TextBox();
			this.lbltbBEMFEndFreq = new System.Windows.Forms.Label();
			this.tbBEMFEndFreq = new System.Windows.Forms.TextBox();
			this.lblVoltageIncUnit = new System.Windows.Forms.Label();
			this.lblBEMFCheckFreqUnit = new System.Windows.Forms.Label();
			this.lblStartFreqUnit = new System.Windows.Forms.Label();
			this.lbltbBEMFEndFreqUnit = new System.Windows.Forms.Label();
			this.lblFreqIncUnitSub = new System.Windows.Forms.Label();
			this.tbFreqInc = new System.Windows.Forms.TextBox();
			this.tbVoltInc = new System.Windows.Forms.TextBox();
			this.tbAppCtl = new System.Windows.Forms.TabControl();
			this.tbctl.SuspendLayout();
			this.pgGeneral.SuspendLayout();
			this.pgAppCtl.SuspendLayout();
			this.pgGraphCtl.SuspendLayout();
			this.gbGraphicsCtrl.SuspendLayout();
			this.gbGraphicsStatus.SuspendLayout();
			this.gbGraphSettings.SuspendLayout();
			this.gbGraphVarSel.SuspendLayout();
			this.gbTriggerMode.SuspendLayout();
			this.gbTriggerFlanke.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.FOCTabPage.SuspendLayout();
			this.SCTabPage.SuspendLayout();
			this.VCTabPage.SuspendLayout();
			this.CCTabPage.SuspendLayout();
			this.SCCTabPage.SuspendLayout();
			this.FOCPOSTabPage.SuspendLayout();
			this.gbFOCPOSRtrAngCal.SuspendLayout();
			this.BEMFTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStartDutyCycle)).BeginInit();
			this.tbAppCtl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbctl
			// 
			this.tbctl.Controls.Add(this.pgGeneral);
			this.tbctl.Controls.Add(this.pgAppCtl);
			this.tbctl.Controls.Add(this.pgGraphCtl);
			this.tbctl.Location = new System.Drawing.Point(6, 4);
			this.tbctl.Name = "tbctl";
			this.tbctl.SelectedIndex = 0;
			this.tbctl.Size = new System.Drawing.Size(672, 268);
			this.tbctl.TabIndex = 0;
			// 
			// pgGeneral
			// 
			this.pgGeneral.Controls.Add(this.cbTargetList);
			this.pgGeneral.Controls.Add(this.lblTargetList);
			this.pgGeneral.Controls.Add(this.pbDownloadBar);
			this.pgGeneral.Controls.Add(this.label35);
			this.pgGeneral.Controls.Add(this.btnBrowse);
			this.pgGeneral.Controls.Add(this.tbHexPath);
			this.pgGeneral.Controls.Add(this.cbGenFlwCtrl);
			this.pgGeneral.Controls.Add(this.lblFlowCtrl);
			this.pgGeneral.Controls.Add(this.lblGenDnldOption);
			this.pgGeneral.Controls.Add(this.btnDownload);
			this.pgGeneral.Controls.Add(this.lblGenComSettings);
			this.pgGeneral.Controls.Add(this.groupBox9);
			this.pgGeneral.Controls.Add(this.cbGenDtaBits);
			this.pgGeneral.Controls.Add(this.lblDataBits);
			this.pgGeneral.Controls.Add(this.cbGenStpBits);
			this.pgGeneral.Controls.Add(this.lblStpBits);
			this.pgGeneral.Controls.Add(this.cbGenParity);
			this.pgGeneral.Controls.Add(this.lblParity);
			this.pgGeneral.Controls.Add(this.cbGenBaudRate);
			this.pgGeneral.Controls.Add(this.lblBaudRate);
			this.pgGeneral.Controls.Add(this.cbGenComPort);
			this.pgGeneral.Controls.Add(this.lblCommPort);
			this.pgGeneral.Controls.Add(this.btnLoadOpt);
			this.pgGeneral.Controls.Add(this.btnSaveOpt);
			this.pgGeneral.Location = new System.Drawing.Point(4, 22);
			this.pgGeneral.Name = "pgGeneral";
			this.pgGeneral.Size = new System.Drawing.Size(664, 242);
			this.pgGeneral.TabIndex = 0;
			this.pgGeneral.Text = "General Settings";
			// 
			// cbTargetList
			// 
			this.cbTargetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTargetList.Location = new System.Drawing.Point(326, 48);
			this.cbTargetList.Name = "cbTargetList";
			this.cbTargetList.Size = new System.Drawing.Size(160, 21);
			this.cbTargetList.TabIndex = 10;
			this.cbTargetList.SelectedIndexChanged += new System.EventHandler(this.cbTargetList_SelectedIndexChanged);
			// 
			// lblTargetList
			// 
			this.lblTargetList.Location = new System.Drawing.Point(248, 50);
			this.lblTargetList.Name = "lblTargetList";
			this.lblTargetList.Size = new System.Drawing.Size(72, 16);
			this.lblTargetList.TabIndex = 46;
			this.lblTargetList.Text = "Target";
			// 
			// pbDownloadBar
			// 
			this.pbDownloadBar.Location = new System.Drawing.Point(325, 120);
			this.pbDownloadBar.Name = "pbDownloadBar";
			this.pbDownloadBar.Size = new System.Drawing.Size(240, 16);
			this.pbDownloadBar.TabIndex = 42;
			this.pbDownloadBar.Visible = false;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(248, 92);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(72, 16);
			this.label35.TabIndex = 40;
			this.label35.Text = "Hex File Path";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(575, 88);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(80, 23);
			this.btnBrowse.TabIndex = 12;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.Button_Browse_Click);
			// 
			// tbHexPath
			// 
			this.tbHexPath.Location = new System.Drawing.Point(325, 88);
			this.tbHexPath.Name = "tbHexPath";
			this.tbHexPath.Size = new System.Drawing.Size(240, 20);
			this.tbHexPath.TabIndex = 11;
			// 
			// cbGenFlwCtrl
			// 
			this.cbGenFlwCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenFlwCtrl.Enabled = false;
			this.cbGenFlwCtrl.Items.AddRange(new object[] {
															  "None"});
			this.cbGenFlwCtrl.Location = new System.Drawing.Point(112, 200);
			this.cbGenFlwCtrl.Name = "cbGenFlwCtrl";
			this.cbGenFlwCtrl.Size = new System.Drawing.Size(112, 21);
			this.cbGenFlwCtrl.TabIndex = 9;
			// 
			// lblFlowCtrl
			// 
			this.lblFlowCtrl.Location = new System.Drawing.Point(24, 203);
			this.lblFlowCtrl.Name = "lblFlowCtrl";
			this.lblFlowCtrl.Size = new System.Drawing.Size(80, 23);
			this.lblFlowCtrl.TabIndex = 36;
			this.lblFlowCtrl.Text = "Flow Control";
			// 
			// lblGenDnldOption
			// 
			this.lblGenDnldOption.BackColor = System.Drawing.Color.Transparent;
			this.lblGenDnldOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGenDnldOption.Location = new System.Drawing.Point(232, 8);
			this.lblGenDnldOption.Name = "lblGenDnldOption";
			this.lblGenDnldOption.Size = new System.Drawing.Size(120, 13);
			this.lblGenDnldOption.TabIndex = 34;
			this.lblGenDnldOption.Text = "Download Options";
			this.lblGenDnldOption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnDownload
			// 
			this.btnDownload.Location = new System.Drawing.Point(575, 120);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(80, 23);
			this.btnDownload.TabIndex = 13;
			this.btnDownload.Text = "Download...";
			this.btnDownload.Click += new System.EventHandler(this.Button_Download_Click);
			// 
			// lblGenComSettings
			// 
			this.lblGenComSettings.BackColor = System.Drawing.Color.Transparent;
			this.lblGenComSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGenComSettings.Location = new System.Drawing.Point(16, 8);
			this.lblGenComSettings.Name = "lblGenComSettings";
			this.lblGenComSettings.Size = new System.Drawing.Size(128, 13);
			this.lblGenComSettings.TabIndex = 32;
			this.lblGenComSettings.Text = "Communication Settings";
			this.lblGenComSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox9
			// 
			this.groupBox9.Location = new System.Drawing.Point(8, 24);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(648, 8);
			this.groupBox9.TabIndex = 20;
			this.groupBox9.TabStop = false;
			// 
			// cbGenDtaBits
			// 
			this.cbGenDtaBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenDtaBits.Enabled = false;
			this.cbGenDtaBits.Items.AddRange(new object[] {
															  "8"});
			this.cbGenDtaBits.Location = new System.Drawing.Point(112, 168);
			this.cbGenDtaBits.Name = "cbGenDtaBits";
			this.cbGenDtaBits.Size = new System.Drawing.Size(112, 21);
			this.cbGenDtaBits.TabIndex = 8;
			// 
			// lblDataBits
			// 
			this.lblDataBits.Location = new System.Drawing.Point(24, 172);
			this.lblDataBits.Name = "lblDataBits";
			this.lblDataBits.Size = new System.Drawing.Size(80, 23);
			this.lblDataBits.TabIndex = 18;
			this.lblDataBits.Text = "Data Bits";
			// 
			// cbGenStpBits
			// 
			this.cbGenStpBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenStpBits.Enabled = false;
			this.cbGenStpBits.Items.AddRange(new object[] {
															  "1"});
			this.cbGenStpBits.Location = new System.Drawing.Point(112, 136);
			this.cbGenStpBits.Name = "cbGenStpBits";
			this.cbGenStpBits.Size = new System.Drawing.Size(112, 21);
			this.cbGenStpBits.TabIndex = 7;
			// 
			// lblStpBits
			// 
			this.lblStpBits.Location = new System.Drawing.Point(24, 140);
			this.lblStpBits.Name = "lblStpBits";
			this.lblStpBits.Size = new System.Drawing.Size(80, 23);
			this.lblStpBits.TabIndex = 16;
			this.lblStpBits.Text = "Stop Bits";
			// 
			// cbGenParity
			// 
			this.cbGenParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenParity.Enabled = false;
			this.cbGenParity.Items.AddRange(new object[] {
															 "None"});
			this.cbGenParity.Location = new System.Drawing.Point(112, 104);
			this.cbGenParity.Name = "cbGenParity";
			this.cbGenParity.Size = new System.Drawing.Size(112, 21);
			this.cbGenParity.TabIndex = 6;
			// 
			// lblParity
			// 
			this.lblParity.Location = new System.Drawing.Point(24, 108);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(80, 23);
			this.lblParity.TabIndex = 14;
			this.lblParity.Text = "Parity";
			// 
			// cbGenBaudRate
			// 
			this.cbGenBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGenBaudRate.Items.AddRange(new object[] {
															   "115200",
															   "57600",
															   "38400",
															   "19200",
															   "9600",
															   "4800",
															   "2400"});
			this.cbGenBaudRate.Location = new System.Drawing.Point(112, 72);
			this.cbGenBaudRate.Name = "cbGenBaudRate";
			this.cbGenBaudRate.Size = new System.Drawing.Size(112, 21);
			this.cbGenBaudRate.TabIndex = 5;
			this.cbGenBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbGenBaudRate_SelectedIndexChanged);
			// 
			// lblBaudRate
			// 
			this.lblBaudRate.Location = new System.Drawing.Point(24, 76);
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Size = new System.Drawing.Size(80, 23);
			this.lblBaudRate.TabIndex = 12;
			this.lblBaudRate.Text = "Baud Rate";
			// 
			// cbGenComPort
			// 
			this.cbGenComPort.Items.AddRange(new object[] {
															  "COM1",
															  "COM2",
															  "COM3",
															  "COM4"});
			this.cbGenComPort.Location = new System.Drawing.Point(112, 40);
			this.cbGenComPort.Name = "cbGenComPort";
			this.cbGenComPort.Size = new System.Drawing.Size(112, 21);
			this.cbGenComPort.TabIndex = 4;
			this.cbGenComPort.Validating += new System.ComponentModel.CancelEventHandler(this.cbGenComPort_Validating);
			// 
			// lblCommPort
			// 
			this.lblCommPort.Location = new System.Drawing.Point(24, 44);
			this.lblCommPort.Name = "lblCommPort";
			this.lblCommPort.Size = new System.Drawing.Size(80, 23);
			this.lblCommPort.TabIndex = 10;
			this.lblCommPort.Text = "Comm Port";
			// 
			// btnLoadOpt
			// 
			this.btnLoadOpt.Location = new System.Drawing.Point(575, 160);
			this.btnLoadOpt.Name = "btnLoadOpt";
			this.btnLoadOpt.Size = new System.Drawing.Size(80, 23);
			this.btnLoadOpt.TabIndex = 14;
			this.btnLoadOpt.Text = "Load Params";
			this.btnLoadOpt.Click += new System.EventHandler(this.Button_LoadOpt_Click);
			// 
			// btnSaveOpt
			// 
			this.btnSaveOpt.Location = new System.Drawing.Point(575, 192);
			this.btnSaveOpt.Name = "btnSaveOpt";
			this.btnSaveOpt.Size = new System.Drawing.Size(80, 23);
			this.btnSaveOpt.TabIndex = 15;
			this.btnSaveOpt.Text = "Save Params";
			this.btnSaveOpt.Click += new System.EventHandler(this.Button_SaveOpt_Click);
			// 
			// pgAppCtl
			// 
			this.pgAppCtl.Controls.Add(this.tbAppCtl);
			this.pgAppCtl.Location = new System.Drawing.Point(4, 22);
			this.pgAppCtl.Name = "pgAppCtl";
			this.pgAppCtl.Size = new System.Drawing.Size(664, 242);
			this.pgAppCtl.TabIndex = 1;
			this.pgAppCtl.Text = "Application Control";
			// 
			// pgGraphCtl
			// 
			this.pgGraphCtl.Controls.Add(this.gbGraphicsCtrl);
			this.pgGraphCtl.Controls.Add(this.gbGraphSettings);
			this.pgGraphCtl.Location = new System.Drawing.Point(4, 22);
			this.pgGraphCtl.Name = "pgGraphCtl";
			this.pgGraphCtl.Size = new System.Drawing.Size(664, 242);
			this.pgGraphCtl.TabIndex = 5;
			this.pgGraphCtl.Text = "Graphs";
			// 
			// gbGraphicsCtrl
			// 
			this.gbGraphicsCtrl.Controls.Add(this.gbGraphicsStatus);
			this.gbGraphicsCtrl.Controls.Add(this.btnEnSampling);
			this.gbGraphicsCtrl.Controls.Add(this.btnTraceGraph);
			this.gbGraphicsCtrl.Location = new System.Drawing.Point(512, 32);
			this.gbGraphicsCtrl.Name = "gbGraphicsCtrl";
			this.gbGraphicsCtrl.Size = new System.Drawing.Size(144, 184);
			this.gbGraphicsCtrl.TabIndex = 11;
			this.gbGraphicsCtrl.TabStop = false;
			this.gbGraphicsCtrl.Text = "Control";
			// 
			// gbGraphicsStatus
			// 
			this.gbGraphicsStatus.Controls.Add(this.lblGraphicsStatus);
			this.gbGraphicsStatus.Controls.Add(this.pbGraphicsBar);
			this.gbGraphicsStatus.Location = new System.Drawing.Point(8, 64);
			this.gbGraphicsStatus.Name = "gbGraphicsStatus";
			this.gbGraphicsStatus.Size = new System.Drawing.Size(124, 72);
			this.gbGraphicsStatus.TabIndex = 4;
			this.gbGraphicsStatus.TabStop = false;
			this.gbGraphicsStatus.Text = "Sampling Status";
			// 
			// lblGraphicsStatus
			// 
			this.lblGraphicsStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGraphicsStatus.Location = new System.Drawing.Point(8, 24);
			this.lblGraphicsStatus.Name = "lblGraphicsStatus";
			this.lblGraphicsStatus.Size = new System.Drawing.Size(112, 40);
			this.lblGraphicsStatus.TabIndex = 6;
			this.lblGraphicsStatus.Text = "Motor is Not Running";
			this.lblGraphicsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbGraphicsBar
			// 
			this.pbGraphicsBar.Location = new System.Drawing.Point(16, 48);
			this.pbGraphicsBar.Name = "pbGraphicsBar";
			this.pbGraphicsBar.Size = new System.Drawing.Size(96, 16);
			this.pbGraphicsBar.TabIndex = 5;
			// 
			// btnEnSampling
			// 
			this.btnEnSampling.Location = new System.Drawing.Point(24, 24);
			this.btnEnSampling.Name = "btnEnSampling";
			this.btnEnSampling.Size = new System.Drawing.Size(104, 24);
			this.btnEnSampling.TabIndex = 3;
			this.btnEnSampling.Text = "Enable Sampling";
			this.btnEnSampling.Click += new System.EventHandler(this.Button_Enable_Sampling_Click);
			// 
			// btnTraceGraph
			// 
			this.btnTraceGraph.Location = new System.Drawing.Point(24, 152);
			this.btnTraceGraph.Name = "btnTraceGraph";
			this.btnTraceGraph.Size = new System.Drawing.Size(80, 24);
			this.btnTraceGraph.TabIndex = 2;
			this.btnTraceGraph.Text = "View Graphs";
			this.btnTraceGraph.Click += new System.EventHandler(this.Button_TraceGraph_Click);
			// 
			// gbGraphSettings
			// 
			this.gbGraphSettings.Controls.Add(this.gbGraphVarSel);
			this.gbGraphSettings.Controls.Add(this.gbTriggerMode);
			this.gbGraphSettings.Controls.Add(this.gbTriggerFlanke);
			this.gbGraphSettings.Location = new System.Drawing.Point(8, 8);
			this.gbGraphSettings.Name = "gbGraphSettings";
			this.gbGraphSettings.Size = new System.Drawing.Size(656, 224);
			this.gbGraphSettings.TabIndex = 10;
			this.gbGraphSettings.TabStop = false;
			this.gbGraphSettings.Text = "Graphics Settings";
			// 
			// gbGraphVarSel
			// 
			this.gbGraphVarSel.Controls.Add(this.cbVar3);
			this.gbGraphVarSel.Controls.Add(this.cboxG3);
			this.gbGraphVarSel.Controls.Add(this.cbVar2);
			this.gbGraphVarSel.Controls.Add(this.cboxG2);
			this.gbGraphVarSel.Controls.Add(this.cbVar1);
			this.gbGraphVarSel.Controls.Add(this.cboxG1);
			this.gbGraphVarSel.Location = new System.Drawing.Point(8, 24);
			this.gbGraphVarSel.Name = "gbGraphVarSel";
			this.gbGraphVarSel.Size = new System.Drawing.Size(184, 136);
			this.gbGraphVarSel.TabIndex = 43;
			this.gbGraphVarSel.TabStop = false;
			this.gbGraphVarSel.Text = "Graph and Variable Selection";
			// 
			// cbVar3
			// 
			this.cbVar3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVar3.ItemHeight = 13;
			this.cbVar3.Location = new System.Drawing.Point(57, 96);
			this.cbVar3.Name = "cbVar3";
			this.cbVar3.Size = new System.Drawing.Size(121, 21);
			this.cbVar3.TabIndex = 48;
			// 
			// cboxG3
			// 
			this.cboxG3.Location = new System.Drawing.Point(9, 96);
			this.cboxG3.Name = "cboxG3";
			this.cboxG3.Size = new System.Drawing.Size(40, 24);
			this.cboxG3.TabIndex = 47;
			this.cboxG3.Text = "G3";
			// 
			// cbVar2
			// 
			this.cbVar2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVar2.ItemHeight = 13;
			this.cbVar2.Location = new System.Drawing.Point(57, 64);
			this.cbVar2.Name = "cbVar2";
			this.cbVar2.Size = new System.Drawing.Size(121, 21);
			this.cbVar2.TabIndex = 46;
			// 
			// cboxG2
			// 
			this.cboxG2.Location = new System.Drawing.Point(9, 64);
			this.cboxG2.Name = "cboxG2";
			this.cboxG2.Size = new System.Drawing.Size(40, 24);
			this.cboxG2.TabIndex = 45;
			this.cboxG2.Text = "G2";
			// 
			// cbVar1
			// 
			this.cbVar1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVar1.ItemHeight = 13;
			this.cbVar1.Location = new System.Drawing.Point(57, 32);
			this.cbVar1.Name = "cbVar1";
			this.cbVar1.Size = new System.Drawing.Size(121, 21);
			this.cbVar1.TabIndex = 44;
			// 
			// cboxG1
			// 
			this.cboxG1.Location = new System.Drawing.Point(9, 32);
			this.cboxG1.Name = "cboxG1";
			this.cboxG1.Size = new System.Drawing.Size(40, 24);
			this.cboxG1.TabIndex = 43;
			this.cboxG1.Text = "G1";
			// 
			// gbTriggerMode
			// 
			this.gbTriggerMode.Controls.Add(this.cbSamplePeriod);
			this.gbTriggerMode.Controls.Add(this.lblSamplePrd);
			this.gbTriggerMode.Controls.Add(this.rbManual);
			this.gbTriggerMode.Controls.Add(this.rbAutomatic);
			this.gbTriggerMode.Location = new System.Drawing.Point(200, 24);
			this.gbTriggerMode.Name = "gbTriggerMode";
			this.gbTriggerMode.Size = new System.Drawing.Size(296, 64);
			this.gbTriggerMode.TabIndex = 8;
			this.gbTriggerMode.TabStop = false;
			this.gbTriggerMode.Text = "Trigger Mode";
			// 
			// cbSamplePeriod
			// 
			this.cbSamplePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSamplePeriod.Location = new System.Drawing.Point(96, 24);
			this.cbSamplePeriod.Name = "cbSamplePeriod";
			this.cbSamplePeriod.Size = new System.Drawing.Size(80, 21);
			this.cbSamplePeriod.TabIndex = 6;
			// 
			// lblSamplePrd
			// 
			this.lblSamplePrd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSamplePrd.Location = new System.Drawing.Point(8, 24);
			this.lblSamplePrd.Name = "lblSamplePrd";
			this.lblSamplePrd.Size = new System.Drawing.Size(80, 23);
			this.lblSamplePrd.TabIndex = 4;
			this.lblSamplePrd.Text = "Sample Period  ";
			this.lblSamplePrd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbManual
			// 
			this.rbManual.Location = new System.Drawing.Point(200, 45);
			this.rbManual.Name = "rbManual";
			this.rbManual.Size = new System.Drawing.Size(64, 16);
			this.rbManual.TabIndex = 1;
			this.rbManual.Text = "Manual";
			this.rbManual.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbAutomatic
			// 
			this.rbAutomatic.Location = new System.Drawing.Point(200, 21);
			this.rbAutomatic.Name = "rbAutomatic";
			this.rbAutomatic.Size = new System.Drawing.Size(88, 16);
			this.rbAutomatic.TabIndex = 0;
			this.rbAutomatic.Text = "Automatic";		
			this.rbAutomatic.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// gbTriggerFlanke
			// 
			this.gbTriggerFlanke.Controls.Add(this.cbTrigVar);
			this.gbTriggerFlanke.Controls.Add(this.lblTrigVar);
			this.gbTriggerFlanke.Controls.Add(this.lblTrigLbl);
			this.gbTriggerFlanke.Controls.Add(this.rbFFlanke);
			this.gbTriggerFlanke.Controls.Add(this.rbSFlanke);
			this.gbTriggerFlanke.Controls.Add(this.tbTriggerLevel);
			this.gbTriggerFlanke.Enabled = false;
			this.gbTriggerFlanke.Location = new System.Drawing.Point(200, 104);
			this.gbTriggerFlanke.Name = "gbTriggerFlanke";
			this.gbTriggerFlanke.Size = new System.Drawing.Size(296, 88);
			this.gbTriggerFlanke.TabIndex = 9;
			this.gbTriggerFlanke.TabStop = false;
			this.gbTriggerFlanke.Text = "Manual Mode Selection";
			// 
			// cbTrigVar
			// 
			this.cbTrigVar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTrigVar.Location = new System.Drawing.Point(208, 24);
			this.cbTrigVar.Name = "cbTrigVar";
			this.cbTrigVar.Size = new System.Drawing.Size(80, 21);
			this.cbTrigVar.TabIndex = 5;
			// 
			// lblTrigVar
			// 
			this.lblTrigVar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTrigVar.Location = new System.Drawing.Point(112, 24);
			this.lblTrigVar.Name = "lblTrigVar";
			this.lblTrigVar.Size = new System.Drawing.Size(88, 23);
			this.lblTrigVar.TabIndex = 4;
			this.lblTrigVar.Text = "Trigger Variable";
			this.lblTrigVar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTrigLbl
			// 
			this.lblTrigLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTrigLbl.Location = new System.Drawing.Point(112, 56);
			this.lblTrigLbl.Name = "lblTrigLbl";
			this.lblTrigLbl.Size = new System.Drawing.Size(72, 23);
			this.lblTrigLbl.TabIndex = 2;
			this.lblTrigLbl.Text = "Trigger Level";
			this.lblTrigLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbFFlanke
			// 
			this.rbFFlanke.Location = new System.Drawing.Point(8, 48);
			this.rbFFlanke.Name = "rbFFlanke";
			this.rbFFlanke.Size = new System.Drawing.Size(88, 24);
			this.rbFFlanke.TabIndex = 1;
			this.rbFFlanke.Text = "Falling Edge";
			// 
			// rbSFlanke
			// 
			this.rbSFlanke.Location = new System.Drawing.Point(8, 24);
			this.rbSFlanke.Name = "rbSFlanke";
			this.rbSFlanke.Size = new System.Drawing.Size(88, 24);
			this.rbSFlanke.TabIndex = 0;
			this.rbSFlanke.Text = "Rising Edge";
			// 
			// tbTriggerLevel
			// 
			this.tbTriggerLevel.Location = new System.Drawing.Point(208, 56);
			this.tbTriggerLevel.Name = "tbTriggerLevel";
			this.tbTriggerLevel.Size = new System.Drawing.Size(80, 20);
			this.tbTriggerLevel.TabIndex = 0;
			this.tbTriggerLevel.Click += new System.EventHandler(this.Control_Clicked);
			this.tbTriggerLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbTriggerLevel.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Trigger_Level_V);

			// 
			// btnStartStop
			// 
			this.btnStartStop.Location = new System.Drawing.Point(8, 64);
			this.btnStartStop.Name = "btnStartStop";
			this.btnStartStop.Size = new System.Drawing.Size(96, 24);
			this.btnStartStop.TabIndex = 47;
			this.btnStartStop.Text = "Start";
			this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(8, 32);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(96, 24);
			this.btnConnect.TabIndex = 46;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.Button_Connect_Clicked);
			// 
			// SpdCC6xBit
			// 
			this.SpdCC6xBit.Enabled = false;
			this.SpdCC6xBit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SpdCC6xBit.Location = new System.Drawing.Point(96, 24);
			this.SpdCC6xBit.Name = "SpdCC6xBit";
			this.SpdCC6xBit.Size = new System.Drawing.Size(60, 20);
			this.SpdCC6xBit.TabIndex = 49;
			this.SpdCC6xBit.Tag = "Speed";
			this.SpdCC6xBit.Text = "0";
			this.SpdCC6xBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblSpdCC6x
			// 
			this.lblSpdCC6x.Location = new System.Drawing.Point(21, 24);
			this.lblSpdCC6x.Name = "lblSpdCC6x";
			this.lblSpdCC6x.Size = new System.Drawing.Size(59, 20);
			this.lblSpdCC6x.TabIndex = 51;
			this.lblSpdCC6x.Text = "Speed";
			// 
			// tbSWBit6
			// 
			this.tbSWBit6.Enabled = false;
			this.tbSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit6.Location = new System.Drawing.Point(104, 24);
			this.tbSWBit6.Name = "tbSWBit6";
			this.tbSWBit6.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit6.TabIndex = 52;
			this.tbSWBit6.Tag = "";
			this.tbSWBit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblOverCur
			// 
			this.lblOverCur.Location = new System.Drawing.Point(8, 128);
			this.lblOverCur.Name = "lblOverCur";
			this.lblOverCur.Size = new System.Drawing.Size(96, 20);
			this.lblOverCur.TabIndex = 49;
			this.lblOverCur.Text = "Bit5 : CTrap";
			this.lblOverCur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSWBit5
			// 
			this.tbSWBit5.Enabled = false;
			this.tbSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.tbSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.tbSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit2.Location = new System.Drawing.Point(200, 24);
			this.tbSWBit2.Name = "tbSWBit2";
			this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit2.TabIndex = 56;
			this.tbSWBit2.Tag = "";
			this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit1
			// 
			this.tbSWBit1.Enabled = false;
			this.tbSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit1.Location = new System.Drawing.Point(224, 24);
			this.tbSWBit1.Name = "tbSWBit1";
			this.tbSWBit1.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit1.TabIndex = 57;
			this.tbSWBit1.Tag = "";
			this.tbSWBit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit0
			// 
			this.tbSWBit0.Enabled = false;
			this.tbSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit0.Location = new System.Drawing.Point(248, 24);
			this.tbSWBit0.Name = "tbSWBit0";
			this.tbSWBit0.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit0.TabIndex = 58;
			this.tbSWBit0.Tag = "";
			this.tbSWBit0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCTrap
			// 
			this.lblCTrap.Location = new System.Drawing.Point(8, 104);
			this.lblCTrap.Name = "lblCTrap";
			this.lblCTrap.Size = new System.Drawing.Size(96, 20);
			this.lblCTrap.TabIndex = 42;
			this.lblCTrap.Text = "Bit6 : OverCurrent";
			this.lblCTrap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// lblTimeOut
			// 
			this.lblTimeOut.Location = new System.Drawing.Point(8, 152);
			this.lblTimeOut.Name = "lblTimeOut";
			this.lblTimeOut.Size = new System.Drawing.Size(96, 20);
			this.lblTimeOut.TabIndex = 41;
			this.lblTimeOut.Text = "Bit4 : Timeout";
			this.lblTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHallSenErr
			// 
			this.lblHallSenErr.Location = new System.Drawing.Point(144, 80);
			this.lblHallSenErr.Name = "lblHallSenErr";
			this.lblHallSenErr.Size = new System.Drawing.Size(120, 20);
			this.lblHallSenErr.TabIndex = 40;
			this.lblHallSenErr.Text = "Bit3 : Hall Sensor Error";
			this.lblHallSenErr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblIdleSte
			// 
			this.lblIdleSte.Location = new System.Drawing.Point(144, 104);
			this.lblIdleSte.Name = "lblIdleSte";
			this.lblIdleSte.Size = new System.Drawing.Size(88, 20);
			this.lblIdleSte.TabIndex = 39;
			this.lblIdleSte.Text = "Bit2 : Idle State";
			this.lblIdleSte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblOff
			// 
			this.lblOff.Location = new System.Drawing.Point(144, 128);
			this.lblOff.Name = "lblOff";
			this.lblOff.Size = new System.Drawing.Size(56, 20);
			this.lblOff.TabIndex = 38;
			this.lblOff.Text = "Bit1 : OFF";
			this.lblOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblOn
			// 
			this.lblOn.Location = new System.Drawing.Point(144, 152);
			this.lblOn.Name = "lblOn";
			this.lblOn.Size = new System.Drawing.Size(56, 20);
			this.lblOn.TabIndex = 37;
			this.lblOn.Text = "Bit0 : ON";
			this.lblOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(32, 112);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 23);
			this.btnExit.TabIndex = 61;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.Button_Exit_Click);
			// 
			// CurrentBit
			// 
			this.CurrentBit.Enabled = false;
			this.CurrentBit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CurrentBit.Location = new System.Drawing.Point(96, 56);
			this.CurrentBit.Name = "CurrentBit";
			this.CurrentBit.Size = new System.Drawing.Size(60, 20);
			this.CurrentBit.TabIndex = 50;
			this.CurrentBit.Tag = "Current";
			this.CurrentBit.Text = "0";
			this.CurrentBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCur
			// 
			this.lblCur.Location = new System.Drawing.Point(20, 56);
			this.lblCur.Name = "lblCur";
			this.lblCur.Size = new System.Drawing.Size(56, 20);
			this.lblCur.TabIndex = 56;
			this.lblCur.Text = "Current";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(32, 72);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(72, 23);
			this.btnApply.TabIndex = 60;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.Button_Apply_Clicked);
			this.btnApply.ContextMenuChanged += new System.EventHandler(this.Button_Apply_Clicked);
			// 
			// btnTrapReset
			// 
			this.btnTrapReset.Location = new System.Drawing.Point(32, 32);
			this.btnTrapReset.Name = "btnTrapReset";
			this.btnTrapReset.Size = new System.Drawing.Size(75, 23);
			this.btnTrapReset.TabIndex = 59;
			this.btnTrapReset.Text = "Trap Reset";
			this.btnTrapReset.Click += new System.EventHandler(this.Button_TrapReset_Click);
			// 
			// tbSWBit7
			// 
			this.tbSWBit7.Enabled = false;
			this.tbSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit7.Location = new System.Drawing.Point(80, 24);
			this.tbSWBit7.Name = "tbSWBit7";
			this.tbSWBit7.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit7.TabIndex = 51;
			this.tbSWBit7.Tag = "";
			this.tbSWBit7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.groupBox19);
			this.groupBox15.Controls.Add(this.label14);
			this.groupBox15.Controls.Add(this.lblStatusWord);
			this.groupBox15.Controls.Add(this.label11);
			this.groupBox15.Controls.Add(this.label12);
			this.groupBox15.Controls.Add(this.label9);
			this.groupBox15.Controls.Add(this.label10);
			this.groupBox15.Controls.Add(this.label7);
			this.groupBox15.Controls.Add(this.label8);
			this.groupBox15.Controls.Add(this.label6);
			this.groupBox15.Controls.Add(this.label5);
			this.groupBox15.Controls.Add(this.tbSWBit1);
			this.groupBox15.Controls.Add(this.tbSWBit7);
			this.groupBox15.Controls.Add(this.tbSWBit0);
			this.groupBox15.Controls.Add(this.tbSWBit6);
			this.groupBox15.Controls.Add(this.tbSWBit5);
			this.groupBox15.Controls.Add(this.tbSWBit4);
			this.groupBox15.Controls.Add(this.tbSWBit3);
			this.groupBox15.Controls.Add(this.tbSWBit2);
			this.groupBox15.Controls.Add(this.lblOn);
			this.groupBox15.Controls.Add(this.lblOff);
			this.groupBox15.Controls.Add(this.lblIdleSte);
			this.groupBox15.Controls.Add(this.lblHallSenErr);
			this.groupBox15.Controls.Add(this.lblTimeOut);
			this.groupBox15.Controls.Add(this.lblOverCur);
			this.groupBox15.Controls.Add(this.lblCTrap);
			this.groupBox15.Controls.Add(this.groupBox18);
			this.groupBox15.Location = new System.Drawing.Point(257, 278);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(280, 192);
			this.groupBox15.TabIndex = 62;
			this.groupBox15.TabStop = false;
			this.groupBox15.Tag = "Status Word";
			this.groupBox15.Text = "Status Word Information";
			// 
			// groupBox19
			// 
			this.groupBox19.Location = new System.Drawing.Point(8, 176);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(264, 8);
			this.groupBox19.TabIndex = 72;
			this.groupBox19.TabStop = false;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 80);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 20);
			this.label14.TabIndex = 71;
			this.label14.Text = "Bit7 : X";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStatusWord
			// 
			this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatusWord.Location = new System.Drawing.Point(16, 44);
			this.lblStatusWord.Name = "lblStatusWord";
			this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
			this.lblStatusWord.TabIndex = 70;
			this.lblStatusWord.Text = "Status Bits";
			this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(248, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 16);
			this.label11.TabIndex = 69;
			this.label11.Text = "0";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(224, 48);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 16);
			this.label12.TabIndex = 68;
			this.label12.Text = "1";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(200, 48);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 16);
			this.label9.TabIndex = 67;
			this.label9.Text = "2";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(176, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 16);
			this.label10.TabIndex = 66;
			this.label10.Text = "3";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(152, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(16, 16);
			this.label7.TabIndex = 65;
			this.label7.Text = "4";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(128, 48);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(16, 16);
			this.label8.TabIndex = 64;
			this.label8.Text = "5";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(104, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 16);
			this.label6.TabIndex = 63;
			this.label6.Text = "6";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(80, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(16, 16);
			this.label5.TabIndex = 62;
			this.label5.Text = "7";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox18
			// 
			this.groupBox18.Location = new System.Drawing.Point(8, 72);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(264, 8);
			this.groupBox18.TabIndex = 68;
			this.groupBox18.TabStop = false;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.rbMotorDirRe);
			this.groupBox5.Controls.Add(this.rbMotorDirFw);
			this.groupBox5.Location = new System.Drawing.Point(122, 16);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(104, 72);
			this.groupBox5.TabIndex = 64;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Set Direction";
			// 
			// rbMotorDirRe
			// 
			this.rbMotorDirRe.Location = new System.Drawing.Point(12, 44);
			this.rbMotorDirRe.Name = "rbMotorDirRe";
			this.rbMotorDirRe.Size = new System.Drawing.Size(88, 20);
			this.rbMotorDirRe.TabIndex = 1;
			this.rbMotorDirRe.Text = "  Reverse  ";
			this.rbMotorDirRe.Click += new System.EventHandler(this.Motor_Direction_Changed);
			// 
			// rbMotorDirFw
			// 
			this.rbMotorDirFw.Location = new System.Drawing.Point(12, 20);
			this.rbMotorDirFw.Name = "rbMotorDirFw";
			this.rbMotorDirFw.Size = new System.Drawing.Size(88, 20);
			this.rbMotorDirFw.TabIndex = 0;
			this.rbMotorDirFw.Text = "  Forward  ";
			this.rbMotorDirFw.Click += new System.EventHandler(this.Motor_Direction_Changed);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.btnStartStop);
			this.groupBox8.Controls.Add(this.btnConnect);
			this.groupBox8.Controls.Add(this.groupBox5);
			this.groupBox8.Location = new System.Drawing.Point(6, 374);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(240, 96);
			this.groupBox8.TabIndex = 65;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Motor Control Operation";
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.SpdCC6xBit);
			this.groupBox17.Controls.Add(this.lblSpdCC6x);
			this.groupBox17.Controls.Add(this.CurrentBit);
			this.groupBox17.Controls.Add(this.lblCur);
			this.groupBox17.Controls.Add(this.label20);
			this.groupBox17.Controls.Add(this.label21);
			this.groupBox17.Location = new System.Drawing.Point(6, 278);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(240, 96);
			this.groupBox17.TabIndex = 67;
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
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Location = new System.Drawing.Point(160, 56);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(32, 20);
			this.label21.TabIndex = 85;
			this.label21.Text = "A";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.itemMenu1,
																					 this.itemMenu2});

			// 
			// itemMenu1
			// 
			this.itemMenu1.Index = 0;
			this.itemMenu1.Text = "Item1";
			this.itemMenu1.Click += new System.EventHandler(this.ControlPanel_ItemMenu1_Click);
			// 
			// itemMenu2
			// 
			this.itemMenu2.Index = 1;
			this.itemMenu2.Text = "Item2";
			this.itemMenu2.Click += new System.EventHandler(this.ControlPanel_ItemMenu2_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnTrapReset);
			this.groupBox3.Controls.Add(this.btnApply);		
			this.groupBox3.Controls.Add(this.btnExit);

			this.groupBox3.Location = new System.Drawing.Point(550, 278);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(128, 192);
			this.groupBox3.TabIndex = 68;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Control Keys";
			// 
			// cpToolTip
			// 
			this.cpToolTip.AutoPopDelay = 15000;
			this.cpToolTip.InitialDelay = 500;
			this.cpToolTip.ReshowDelay = 100;
			// 
			// FOCTabPage
			// 
			this.FOCTabPage.Controls.Add(this.lblFOCphsCurRefUnit);
			this.FOCTabPage.Controls.Add(this.tbFOCphsCurRef);
			this.FOCTabPage.Controls.Add(this.lblFOCphsCurRef);
			this.FOCTabPage.Controls.Add(this.lblFOCrampUpTimeUnit);
			this.FOCTabPage.Controls.Add(this.lblFOCspdEndRefUnit);
			this.FOCTabPage.Controls.Add(this.lblFOCspdStrtRefUnit);			
			this.FOCTabPage.Controls.Add(this.tbFOCrampUpTime);
			this.FOCTabPage.Controls.Add(this.lblFOCrampUpTime);
			this.FOCTabPage.Controls.Add(this.tbFOCspdEndRef);
			this.FOCTabPage.Controls.Add(this.tbFOCspdStrtRef);
			this.FOCTabPage.Controls.Add(this.lblFOCspdEndRef);
			this.FOCTabPage.Controls.Add(this.lblFOCspdStrtRef);
			this.FOCTabPage.Controls.Add(this.lblFOCcurCtlr);
			this.FOCTabPage.Controls.Add(this.tbFOCcurIntGain);
			this.FOCTabPage.Controls.Add(this.lblFOCcurIntGain);
			this.FOCTabPage.Controls.Add(this.tbFOCcurPropGain);
			this.FOCTabPage.Controls.Add(this.tbFOCcurCtlrType);
			this.FOCTabPage.Controls.Add(this.lblFOCcurPropGain);
			this.FOCTabPage.Controls.Add(this.lblFOCcurCtlrType);
			this.FOCTabPage.Controls.Add(this.lblFOCspdCtlr);
			this.FOCTabPage.Controls.Add(this.tbFOCspdIntGain);
			this.FOCTabPage.Controls.Add(this.lblFOCspdIntGain);
			this.FOCTabPage.Controls.Add(this.tbFOCspdPropGain);
			this.FOCTabPage.Controls.Add(this.tbFOCspdCtlrType);
			this.FOCTabPage.Controls.Add(this.lblFOCspdPropGain);
			this.FOCTabPage.Controls.Add(this.lblFOCspdCtlrType);
			this.FOCTabPage.Controls.Add(this.gbFOCCtlr1);

			this.FOCTabPage.Location = new System.Drawing.Point(4, 22);
			this.FOCTabPage.Name = "FOCTabPage";
			this.FOCTabPage.Size = new System.Drawing.Size(656, 214);
			this.FOCTabPage.TabIndex = 7;
			this.FOCTabPage.Text = "FOC Parameters";

			// 
			// gbFOCCtlr1
			// 
			this.gbFOCCtlr1.Location = new System.Drawing.Point(24, 24);
			this.gbFOCCtlr1.Name = "gbFOCCtlr1";
			this.gbFOCCtlr1.Size = new System.Drawing.Size(624, 8);
			this.gbFOCCtlr1.TabIndex = 134;
			this.gbFOCCtlr1.TabStop = false;
			// 
			// lblFOCspdCtlrType
			// 
			this.lblFOCspdCtlrType.Location = new System.Drawing.Point(24, 40);
			this.lblFOCspdCtlrType.Name = "lblFOCspdCtlrType";
			this.lblFOCspdCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblFOCspdCtlrType.TabIndex = 135;
			this.lblFOCspdCtlrType.Text = "Controller Type";
			this.lblFOCspdCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCspdPropGain
			// 
			this.lblFOCspdPropGain.Location = new System.Drawing.Point(24, 72);
			this.lblFOCspdPropGain.Name = "lblFOCspdPropGain";
			this.lblFOCspdPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblFOCspdPropGain.TabIndex = 136;
			this.lblFOCspdPropGain.Text = "Proportional Gain";
			this.lblFOCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCspdCtlrType
			// 
			this.tbFOCspdCtlrType.Enabled = false;
			this.tbFOCspdCtlrType.Location = new System.Drawing.Point(120, 40);
			this.tbFOCspdCtlrType.Name = "tbFOCspdCtlrType";
			this.tbFOCspdCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbFOCspdCtlrType.TabIndex = 137;
			this.tbFOCspdCtlrType.Text = "PI";
			this.tbFOCspdCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbFOCspdPropGain
			// 
			this.tbFOCspdPropGain.Location = new System.Drawing.Point(120, 72);
			this.tbFOCspdPropGain.Name = "tbFOCspdPropGain";
			this.tbFOCspdPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCspdPropGain.TabIndex = 138;
			this.tbFOCspdPropGain.Tag = "Speed Proportional Gain";
			this.tbFOCspdPropGain.Text = "12";
			this.tbFOCspdPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCspdPropGain.Click += new System.EventHandler(this.Control_Clicked);

			this.tbFOCspdPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCspdPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCspdIntGain
			// 
			this.lblFOCspdIntGain.Location = new System.Drawing.Point(24, 104);
			this.lblFOCspdIntGain.Name = "lblFOCspdIntGain";
			this.lblFOCspdIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblFOCspdIntGain.TabIndex = 141;
			this.lblFOCspdIntGain.Text = "Integral Gain";
			this.lblFOCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCspdIntGain
			// 
			this.tbFOCspdIntGain.Location = new System.Drawing.Point(120, 104);
			this.tbFOCspdIntGain.Name = "tbFOCspdIntGain";
			this.tbFOCspdIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCspdIntGain.TabIndex = 139;
			this.tbFOCspdIntGain.Tag = "Speed Integral Gain";
			this.tbFOCspdIntGain.Text = "0.0014954";
			this.tbFOCspdIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCspdIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCspdIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCspdIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCspdCtlr
			// 
			this.lblFOCspdCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCspdCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFOCspdCtlr.Location = new System.Drawing.Point(24, 8);
			this.lblFOCspdCtlr.Name = "lblFOCspdCtlr";
			this.lblFOCspdCtlr.Size = new System.Drawing.Size(96, 13);
			this.lblFOCspdCtlr.TabIndex = 145;
			this.lblFOCspdCtlr.Text = "Speed Control";
			this.lblFOCspdCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCcurCtlrType
			// 
			this.lblFOCcurCtlrType.Location = new System.Drawing.Point(216, 40);
			this.lblFOCcurCtlrType.Name = "lblFOCcurCtlrType";
			this.lblFOCcurCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblFOCcurCtlrType.TabIndex = 147;
			this.lblFOCcurCtlrType.Text = "Controller Type";
			this.lblFOCcurCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCcurPropGain
			// 
			this.lblFOCcurPropGain.Location = new System.Drawing.Point(216, 72);
			this.lblFOCcurPropGain.Name = "lblFOCcurPropGain";
			this.lblFOCcurPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblFOCcurPropGain.TabIndex = 148;
			this.lblFOCcurPropGain.Text = "Proportional Gain";
			this.lblFOCcurPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCcurCtlrType
			// 
			this.tbFOCcurCtlrType.Enabled = false;
			this.tbFOCcurCtlrType.Location = new System.Drawing.Point(320, 40);
			this.tbFOCcurCtlrType.Name = "tbFOCcurCtlrType";
			this.tbFOCcurCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbFOCcurCtlrType.TabIndex = 140;
			this.tbFOCcurCtlrType.Text = "PI";
			this.tbFOCcurCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbFOCcurPropGain
			// 
			this.tbFOCcurPropGain.Location = new System.Drawing.Point(320, 72);
			this.tbFOCcurPropGain.Name = "tbFOCcurPropGain";
			this.tbFOCcurPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCcurPropGain.TabIndex = 142;
			this.tbFOCcurPropGain.Tag = "Current Proportional Gain";
			this.tbFOCcurPropGain.Text = "0.019531";
			this.tbFOCcurPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCcurPropGain.Click += new System.EventHandler(this.Control_Clicked);

			this.tbFOCcurPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCcurPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCcurIntGain
			// 
			this.lblFOCcurIntGain.Location = new System.Drawing.Point(216, 104);
			this.lblFOCcurIntGain.Name = "lblFOCcurIntGain";
			this.lblFOCcurIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblFOCcurIntGain.TabIndex = 150;
			this.lblFOCcurIntGain.Text = "Integral Gain";
			this.lblFOCcurIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCcurIntGain
			// 
			this.tbFOCcurIntGain.Location = new System.Drawing.Point(320, 104);
			this.tbFOCcurIntGain.Name = "tbFOCcurIntGain";
			this.tbFOCcurIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCcurIntGain.TabIndex = 143;
			this.tbFOCcurIntGain.Tag = "Current Integral Gain"; 
			this.tbFOCcurIntGain.Text = "0.029999";
			this.tbFOCcurIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCcurIntGain.Click += new System.EventHandler(this.Control_Clicked);

			this.tbFOCcurIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCcurIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCcurCtlr
			// 
			this.lblFOCcurCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCcurCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFOCcurCtlr.Location = new System.Drawing.Point(216, 8);
			this.lblFOCcurCtlr.Name = "lblFOCcurCtlr";
			this.lblFOCcurCtlr.Size = new System.Drawing.Size(100, 13);
			this.lblFOCcurCtlr.TabIndex = 151;
			this.lblFOCcurCtlr.Text = "Current Control";
			this.lblFOCcurCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCspdStrtRef
			// 
			this.lblFOCspdStrtRef.Location = new System.Drawing.Point(408, 40);
			this.lblFOCspdStrtRef.Name = "lblFOCspdStrtRef";
			this.lblFOCspdStrtRef.Size = new System.Drawing.Size(96, 20);
			this.lblFOCspdStrtRef.TabIndex = 152;
			this.lblFOCspdStrtRef.Text = "Speed Start Ref.";
			this.lblFOCspdStrtRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCspdEndRef
			// 
			this.lblFOCspdEndRef.Location = new System.Drawing.Point(408, 72);
			this.lblFOCspdEndRef.Name = "lblFOCspdEndRef";
			this.lblFOCspdEndRef.Size = new System.Drawing.Size(96, 20);
			this.lblFOCspdEndRef.TabIndex = 153;
			this.lblFOCspdEndRef.Text = "Speed End Ref.";
			this.lblFOCspdEndRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCspdStrtRef
			// 
			this.tbFOCspdStrtRef.Location = new System.Drawing.Point(520, 40);
			this.tbFOCspdStrtRef.Name = "tbFOCspdStrtRef";
			this.tbFOCspdStrtRef.Size = new System.Drawing.Size(60, 20);
			this.tbFOCspdStrtRef.TabIndex = 144;
			this.tbFOCspdStrtRef.Tag = "Speed Start Reference";
			this.tbFOCspdStrtRef.Text = "500";
			this.tbFOCspdStrtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCspdStrtRef.Click += new System.EventHandler(this.Control_Clicked);

			this.tbFOCspdStrtRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);

			this.tbFOCspdStrtRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Int_Validating);
			// 
			// tbFOCspdEndRef
			// 
			this.tbFOCspdEndRef.Location = new System.Drawing.Point(520, 72);
			this.tbFOCspdEndRef.Name = "tbFOCspdEndRef";
			this.tbFOCspdEndRef.Size = new System.Drawing.Size(60, 20);
			this.tbFOCspdEndRef.TabIndex = 146;
			this.tbFOCspdEndRef.Tag = "Speed End Reference";
			this.tbFOCspdEndRef.Text = "2000";
			this.tbFOCspdEndRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCspdEndRef.Click += new System.EventHandler(this.Control_Clicked);

			this.tbFOCspdEndRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);

			this.tbFOCspdEndRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Int_Validating);
			// 
			// lblFOCrampUpTime
			// 
			this.lblFOCrampUpTime.Location = new System.Drawing.Point(408, 104);
			this.lblFOCrampUpTime.Name = "lblFOCrampUpTime";
			this.lblFOCrampUpTime.Size = new System.Drawing.Size(96, 20);
			this.lblFOCrampUpTime.TabIndex = 154;
			this.lblFOCrampUpTime.Text = "Ramp Up Time";
			this.lblFOCrampUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCrampUpTime
			// 
			this.tbFOCrampUpTime.Location = new System.Drawing.Point(520, 104);
			this.tbFOCrampUpTime.Name = "tbFOCrampUpTime";
			this.tbFOCrampUpTime.Size = new System.Drawing.Size(60, 20);
			this.tbFOCrampUpTime.TabIndex = 149;
			this.tbFOCrampUpTime.Tag = "RampUp Time";
			this.tbFOCrampUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCrampUpTime.Click += new System.EventHandler(this.Control_Clicked);

			this.tbFOCrampUpTime.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCrampUpTime.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCspdStrtRefUnit
			// 
			this.lblFOCspdStrtRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCspdStrtRefUnit.Location = new System.Drawing.Point(592, 40);
			this.lblFOCspdStrtRefUnit.Name = "lblFOCspdStrtRefUnit";
			this.lblFOCspdStrtRefUnit.Size = new System.Drawing.Size(32, 20);
			this.lblFOCspdStrtRefUnit.TabIndex = 155;
			this.lblFOCspdStrtRefUnit.Text = "rpm";
			this.lblFOCspdStrtRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCspdEndRefUnit
			// 
			this.lblFOCspdEndRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCspdEndRefUnit.Location = new System.Drawing.Point(592, 72);
			this.lblFOCspdEndRefUnit.Name = "lblFOCspdEndRefUnit";
			this.lblFOCspdEndRefUnit.Size = new System.Drawing.Size(32, 20);
			this.lblFOCspdEndRefUnit.TabIndex = 156;
			this.lblFOCspdEndRefUnit.Text = "rpm";
			this.lblFOCspdEndRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCrampUpTimeUnit
			// 
			this.lblFOCrampUpTimeUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCrampUpTimeUnit.Location = new System.Drawing.Point(592, 104);
			this.lblFOCrampUpTimeUnit.Name = "lblFOCrampUpTimeUnit";
			this.lblFOCrampUpTimeUnit.Size = new System.Drawing.Size(20, 20);
			this.lblFOCrampUpTimeUnit.TabIndex = 157;
			this.lblFOCrampUpTimeUnit.Text = "ms";
			this.lblFOCrampUpTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCphsCurRef
			// 
			this.lblFOCphsCurRef.Location = new System.Drawing.Point(408, 136);
			this.lblFOCphsCurRef.Name = "lblFOCphsCurRef";
			this.lblFOCphsCurRef.Size = new System.Drawing.Size(104, 24);
			this.lblFOCphsCurRef.TabIndex = 159;
			this.lblFOCphsCurRef.Text = "Phase Current Ref.";
			this.lblFOCphsCurRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCphsCurRef
			// 
			this.tbFOCphsCurRef.Location = new System.Drawing.Point(520, 136);
			this.tbFOCphsCurRef.Name = "tbFOCphsCurRef";
			this.tbFOCphsCurRef.Size = new System.Drawing.Size(60, 20);
			this.tbFOCphsCurRef.TabIndex = 158;
			this.tbFOCphsCurRef.Tag = "Phase Current Reference";
			this.tbFOCphsCurRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCphsCurRef.Click += new System.EventHandler(this.Control_Clicked);

			this.tbFOCphsCurRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCphsCurRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCphsCurRefUnit
			// 
			this.lblFOCphsCurRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCphsCurRefUnit.Location = new System.Drawing.Point(592, 136);
			this.lblFOCphsCurRefUnit.Name = "lblFOCphsCurRefUnit";
			this.lblFOCphsCurRefUnit.Size = new System.Drawing.Size(16, 20);
			this.lblFOCphsCurRefUnit.TabIndex = 160;
			this.lblFOCphsCurRefUnit.Text = "A";
			this.lblFOCphsCurRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// SCTabPage
			// 
			this.SCTabPage.Controls.Add(this.lblSCspdrampUpTimeUnit);
			this.SCTabPage.Controls.Add(this.lblSCspdEndRefUnit);
			this.SCTabPage.Controls.Add(this.lblSCspdStrtRefUnit);			
			this.SCTabPage.Controls.Add(this.tbSCspdrampUpTime);
			this.SCTabPage.Controls.Add(this.lblSCspdrampUpTime);
			this.SCTabPage.Controls.Add(this.tbSCspdEndRef);
			this.SCTabPage.Controls.Add(this.tbSCspdStrtRef);
			this.SCTabPage.Controls.Add(this.lblSCspdEndRef);
			this.SCTabPage.Controls.Add(this.lblSCspdStrtRef);
			this.SCTabPage.Controls.Add(this.lblSCCtlr);
			this.SCTabPage.Controls.Add(this.tbSCspdIntGain);
			this.SCTabPage.Controls.Add(this.lblSCspdIntGain);
			this.SCTabPage.Controls.Add(this.tbSCspdPropGain);
			this.SCTabPage.Controls.Add(this.tbSCspdCtlrType);
			this.SCTabPage.Controls.Add(this.lblSCspdPropGain);
			this.SCTabPage.Controls.Add(this.lblSCspdCtlrType);
			this.SCTabPage.Controls.Add(this.gbSCCtlr1);
			this.SCTabPage.Location = new System.Drawing.Point(4, 22);
			this.SCTabPage.Name = "SCTabPage";
			this.SCTabPage.Size = new System.Drawing.Size(656, 214);
			this.SCTabPage.TabIndex = 3;
			this.SCTabPage.Text = "SC Parameters";
			// 
			// gbSCCtlr1
			// 
			this.gbSCCtlr1.Location = new System.Drawing.Point(24, 24);
			this.gbSCCtlr1.Name = "gbSCCtlr1";
			this.gbSCCtlr1.Size = new System.Drawing.Size(624, 8);
			this.gbSCCtlr1.TabIndex = 89;
			this.gbSCCtlr1.TabStop = false;
			// 
			// lblSCspdCtlrType
			// 
			this.lblSCspdCtlrType.Location = new System.Drawing.Point(24, 40);
			this.lblSCspdCtlrType.Name = "lblSCspdCtlrType";
			this.lblSCspdCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblSCspdCtlrType.TabIndex = 90;
			this.lblSCspdCtlrType.Text = "Controller Type";
			this.lblSCspdCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCspdPropGain
			// 
			this.lblSCspdPropGain.Location = new System.Drawing.Point(24, 72);
			this.lblSCspdPropGain.Name = "lblSCspdPropGain";
			this.lblSCspdPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCspdPropGain.TabIndex = 91;
			this.lblSCspdPropGain.Text = "Proportional Gain";
			this.lblSCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCspdCtlrType
			// 
			this.tbSCspdCtlrType.Enabled = false;
			this.tbSCspdCtlrType.Location = new System.Drawing.Point(120, 40);
			this.tbSCspdCtlrType.Name = "tbSCspdCtlrType";
			this.tbSCspdCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbSCspdCtlrType.TabIndex = 92;
			this.tbSCspdCtlrType.Text = "PI";
			this.tbSCspdCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbSCspdPropGain
			// 
			this.tbSCspdPropGain.Location = new System.Drawing.Point(120, 72);
			this.tbSCspdPropGain.Name = "tbSCspdPropGain";
			this.tbSCspdPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCspdPropGain.TabIndex = 93;
			this.tbSCspdPropGain.Tag = "Speed Proportional Gain";
			this.tbSCspdPropGain.Text = "12";
			this.tbSCspdPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCspdPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCspdPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			this.tbSCspdPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCspdPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCspdIntGain
			// 
			this.lblSCspdIntGain.Location = new System.Drawing.Point(24, 104);
			this.lblSCspdIntGain.Name = "lblSCspdIntGain";
			this.lblSCspdIntGain.Size = new System.Drawing.Size(88, 20);
			this.lblSCspdIntGain.TabIndex = 96;
			this.lblSCspdIntGain.Text = "Integral Gain";
			this.lblSCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCspdIntGain
			// 
			this.tbSCspdIntGain.Location = new System.Drawing.Point(120, 104);
			this.tbSCspdIntGain.Name = "tbSCspdIntGain";
			this.tbSCspdIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCspdIntGain.TabIndex = 94;
			this.tbSCspdIntGain.Tag = "Speed Integral Gain";
			this.tbSCspdIntGain.Text = "0.0014954";
			this.tbSCspdIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCspdIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCspdIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			this.tbSCspdIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCspdIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCCtlr
			// 
			this.lblSCCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSCCtlr.Location = new System.Drawing.Point(24, 8);
			this.lblSCCtlr.Name = "lblSCCtlr";
			this.lblSCCtlr.Size = new System.Drawing.Size(100, 13);
			this.lblSCCtlr.TabIndex = 106;
			this.lblSCCtlr.Text = "Speed Control";
			this.lblSCCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCspdStrtRef
			// 
			this.lblSCspdStrtRef.Location = new System.Drawing.Point(216, 40);
			this.lblSCspdStrtRef.Name = "lblSCspdStrtRef";
			this.lblSCspdStrtRef.Size = new System.Drawing.Size(96, 20);
			this.lblSCspdStrtRef.TabIndex = 119;
			this.lblSCspdStrtRef.Text = "Speed Start Ref.";
			this.lblSCspdStrtRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCspdEndRef
			// 
			this.lblSCspdEndRef.Location = new System.Drawing.Point(216, 72);
			this.lblSCspdEndRef.Name = "lblSCspdEndRef";
			this.lblSCspdEndRef.Size = new System.Drawing.Size(96, 20);
			this.lblSCspdEndRef.TabIndex = 120;
			this.lblSCspdEndRef.Text = "Speed End Ref.";
			this.lblSCspdEndRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCspdStrtRef
			// 
			this.tbSCspdStrtRef.Location = new System.Drawing.Point(328, 40);
			this.tbSCspdStrtRef.Name = "tbSCspdStrtRef";
			this.tbSCspdStrtRef.Size = new System.Drawing.Size(60, 20);
			this.tbSCspdStrtRef.TabIndex = 105;
			this.tbSCspdStrtRef.Tag = "Speed Start Reference";
			this.tbSCspdStrtRef.Text = "500";
			this.tbSCspdStrtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCspdStrtRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCspdStrtRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCspdStrtRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCspdStrtRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Int_Validating);
			// 
			// tbSCspdEndRef
			// 
			this.tbSCspdEndRef.Location = new System.Drawing.Point(328, 72);
			this.tbSCspdEndRef.Name = "tbSCspdEndRef";
			this.tbSCspdEndRef.Size = new System.Drawing.Size(60, 20);
			this.tbSCspdEndRef.TabIndex = 107;
			this.tbSCspdEndRef.Tag = "Speed End Reference";
			this.tbSCspdEndRef.Text = "2000";
			this.tbSCspdEndRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCspdEndRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCspdEndRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCspdEndRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCspdEndRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Int_Validating);
			// 
			// lblSCspdrampUpTime
			// 
			this.lblSCspdrampUpTime.Location = new System.Drawing.Point(216, 104);
			this.lblSCspdrampUpTime.Name = "lblSCspdrampUpTime";
			this.lblSCspdrampUpTime.Size = new System.Drawing.Size(96, 20);
			this.lblSCspdrampUpTime.TabIndex = 126;
			this.lblSCspdrampUpTime.Text = "Ramp Up Time";
			this.lblSCspdrampUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCspdrampUpTime
			// 
			this.tbSCspdrampUpTime.Location = new System.Drawing.Point(328, 104);
			this.tbSCspdrampUpTime.Name = "tbSCspdrampUpTime";
			this.tbSCspdrampUpTime.Size = new System.Drawing.Size(60, 20);
			this.tbSCspdrampUpTime.TabIndex = 110;
			this.tbSCspdrampUpTime.Tag = "RampUp Time";
			this.tbSCspdrampUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCspdrampUpTime.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCspdrampUpTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCspdrampUpTime.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCspdrampUpTime.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCspdStrtRefUnit
			// 
			this.lblSCspdStrtRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblSCspdStrtRefUnit.Location = new System.Drawing.Point(400, 40);
			this.lblSCspdStrtRefUnit.Name = "lblSCspdStrtRefUnit";
			this.lblSCspdStrtRefUnit.Size = new System.Drawing.Size(32, 20);
			this.lblSCspdStrtRefUnit.TabIndex = 131;
			this.lblSCspdStrtRefUnit.Text = "rpm";
			this.lblSCspdStrtRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCspdEndRefUnit
			// 
			this.lblSCspdEndRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblSCspdEndRefUnit.Location = new System.Drawing.Point(400, 72);
			this.lblSCspdEndRefUnit.Name = "lblSCspdEndRefUnit";
			this.lblSCspdEndRefUnit.Size = new System.Drawing.Size(32, 20);
			this.lblSCspdEndRefUnit.TabIndex = 132;
			this.lblSCspdEndRefUnit.Text = "rpm";
			this.lblSCspdEndRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCspdrampUpTimeUnit
			// 
			this.lblSCspdrampUpTimeUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblSCspdrampUpTimeUnit.Location = new System.Drawing.Point(400, 104);
			this.lblSCspdrampUpTimeUnit.Name = "lblSCspdrampUpTimeUnit";
			this.lblSCspdrampUpTimeUnit.Size = new System.Drawing.Size(20, 20);
			this.lblSCspdrampUpTimeUnit.TabIndex = 133;
			this.lblSCspdrampUpTimeUnit.Text = "ms";
			this.lblSCspdrampUpTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// VCTabPage
			// 
			this.VCTabPage.Controls.Add(this.lblVCCtlr);
			this.VCTabPage.Controls.Add(this.lblVCrampUpTimeUnit);
			this.VCTabPage.Controls.Add(this.lblVCvEndRefUnit);
			this.VCTabPage.Controls.Add(this.lblVCvStrtRefUnit);
			this.VCTabPage.Controls.Add(this.tbVCrampUpTime);
			this.VCTabPage.Controls.Add(this.lblVCrampUpTime);
			this.VCTabPage.Controls.Add(this.tbVCvEndRef);
			this.VCTabPage.Controls.Add(this.tbVCvStrtRef);
			this.VCTabPage.Controls.Add(this.lblVCvEndRef);
			this.VCTabPage.Controls.Add(this.lblVCvStrtRef);
			this.VCTabPage.Controls.Add(this.gbVCCtlr);
			this.VCTabPage.Location = new System.Drawing.Point(4, 22);
			this.VCTabPage.Name = "VCTabPage";
			this.VCTabPage.Size = new System.Drawing.Size(656, 214);
			this.VCTabPage.TabIndex = 2;
			this.VCTabPage.Text = "VC Parameters";
			// 
			// gbVCCtlr
			// 
			this.gbVCCtlr.Location = new System.Drawing.Point(24, 24);
			this.gbVCCtlr.Name = "gbVCCtlr";
			this.gbVCCtlr.Size = new System.Drawing.Size(624, 8);
			this.gbVCCtlr.TabIndex = 89;
			this.gbVCCtlr.TabStop = false;
			// 
			// lblVCvStrtRef
			// 
			this.lblVCvStrtRef.Location = new System.Drawing.Point(24, 40);
			this.lblVCvStrtRef.Name = "lblVCvStrtRef";
			this.lblVCvStrtRef.Size = new System.Drawing.Size(96, 20);
			this.lblVCvStrtRef.TabIndex = 91;
			this.lblVCvStrtRef.Text = "Voltage Start Ref.";
			this.lblVCvStrtRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVCvEndRef
			// 
			this.lblVCvEndRef.Location = new System.Drawing.Point(24, 72);
			this.lblVCvEndRef.Name = "lblVCvEndRef";
			this.lblVCvEndRef.Size = new System.Drawing.Size(96, 20);
			this.lblVCvEndRef.TabIndex = 92;
			this.lblVCvEndRef.Text = "Voltage End Ref.";
			this.lblVCvEndRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbVCvStrtRef
			// 
			this.tbVCvStrtRef.Location = new System.Drawing.Point(128, 40);
			this.tbVCvStrtRef.Name = "tbVCvStrtRef";
			this.tbVCvStrtRef.Size = new System.Drawing.Size(60, 20);
			this.tbVCvStrtRef.TabIndex = 87;
			this.tbVCvStrtRef.Tag = "Voltage Start Reference";
			this.tbVCvStrtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbVCvStrtRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbVCvStrtRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbVCvStrtRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbVCvStrtRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// tbVCvEndRef
			// 
			this.tbVCvEndRef.Location = new System.Drawing.Point(128, 72);
			this.tbVCvEndRef.Name = "tbVCvEndRef";
			this.tbVCvEndRef.Size = new System.Drawing.Size(60, 20);
			this.tbVCvEndRef.TabIndex = 88;
			this.tbVCvEndRef.Tag = "Voltage End Reference";
			this.tbVCvEndRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbVCvEndRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbVCvEndRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbVCvEndRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbVCvEndRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblVCrampUpTime
			// 
			this.lblVCrampUpTime.Location = new System.Drawing.Point(24, 104);
			this.lblVCrampUpTime.Name = "lblVCrampUpTime";
			this.lblVCrampUpTime.Size = new System.Drawing.Size(96, 20);
			this.lblVCrampUpTime.TabIndex = 93;
			this.lblVCrampUpTime.Text = "Ramp Up Time";
			this.lblVCrampUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbVCrampUpTime
			// 
			this.tbVCrampUpTime.Location = new System.Drawing.Point(128, 104);
			this.tbVCrampUpTime.Name = "tbVCrampUpTime";
			this.tbVCrampUpTime.Size = new System.Drawing.Size(60, 20);
			this.tbVCrampUpTime.TabIndex = 90;
			this.tbVCrampUpTime.Tag = "RampUp Time";
			this.tbVCrampUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbVCrampUpTime.Click += new System.EventHandler(this.Control_Clicked);
			this.tbVCrampUpTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbVCrampUpTime.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbVCrampUpTime.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblVCvStrtRefUnit
			// 
			this.lblVCvStrtRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblVCvStrtRefUnit.Location = new System.Drawing.Point(200, 40);
			this.lblVCvStrtRefUnit.Name = "lblVCvStrtRefUnit";
			this.lblVCvStrtRefUnit.Size = new System.Drawing.Size(10, 20);
			this.lblVCvStrtRefUnit.TabIndex = 94;
			this.lblVCvStrtRefUnit.Text = "V";
			this.lblVCvStrtRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVCvEndRefUnit
			// 
			this.lblVCvEndRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblVCvEndRefUnit.Location = new System.Drawing.Point(200, 72);
			this.lblVCvEndRefUnit.Name = "lblVCvEndRefUnit";
			this.lblVCvEndRefUnit.Size = new System.Drawing.Size(10, 20);
			this.lblVCvEndRefUnit.TabIndex = 95;
			this.lblVCvEndRefUnit.Text = "V";
			this.lblVCvEndRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVCrampUpTimeUnit
			// 
			this.lblVCrampUpTimeUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblVCrampUpTimeUnit.Location = new System.Drawing.Point(200, 104);
			this.lblVCrampUpTimeUnit.Name = "lblVCrampUpTimeUnit";
			this.lblVCrampUpTimeUnit.Size = new System.Drawing.Size(20, 20);
			this.lblVCrampUpTimeUnit.TabIndex = 96;
			this.lblVCrampUpTimeUnit.Text = "ms";
			this.lblVCrampUpTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVCCtlr
			// 
			this.lblVCCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblVCCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVCCtlr.Location = new System.Drawing.Point(24, 8);
			this.lblVCCtlr.Name = "lblVCCtlr";
			this.lblVCCtlr.Size = new System.Drawing.Size(100, 13);
			this.lblVCCtlr.TabIndex = 97;
			this.lblVCCtlr.Text = "Voltage Control";
			this.lblVCCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CCTabPage
			// 
			this.CCTabPage.Controls.Add(this.lblCCcurRefUnit);
			this.CCTabPage.Controls.Add(this.tbCCcurRef);
			this.CCTabPage.Controls.Add(this.lblCCcurRef);
			this.CCTabPage.Controls.Add(this.lblCCCtlr);
			this.CCTabPage.Controls.Add(this.tbCCcurIntGain);
			this.CCTabPage.Controls.Add(this.lblCCcurIntGain);
			this.CCTabPage.Controls.Add(this.tbCCcurPosGain);
			this.CCTabPage.Controls.Add(this.tbCCcurCtlrType);
			this.CCTabPage.Controls.Add(this.lblCCcurPosGain);
			this.CCTabPage.Controls.Add(this.lblCCcurCtlrType);
			this.CCTabPage.Controls.Add(this.gbCCCtlr);
			this.CCTabPage.Location = new System.Drawing.Point(4, 22);
			this.CCTabPage.Name = "CCTabPage";
			this.CCTabPage.Size = new System.Drawing.Size(656, 214);
			this.CCTabPage.TabIndex = 4;
			this.CCTabPage.Text = "CC Parameters";
			// 
			// gbCCCtlr
			// 
			this.gbCCCtlr.Location = new System.Drawing.Point(24, 24);
			this.gbCCCtlr.Name = "gbCCCtlr";
			this.gbCCCtlr.Size = new System.Drawing.Size(624, 8);
			this.gbCCCtlr.TabIndex = 89;
			this.gbCCCtlr.TabStop = false;
			// 
			// lblCCcurCtlrType
			// 
			this.lblCCcurCtlrType.Location = new System.Drawing.Point(24, 40);
			this.lblCCcurCtlrType.Name = "lblCCcurCtlrType";
			this.lblCCcurCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblCCcurCtlrType.TabIndex = 108;
			this.lblCCcurCtlrType.Text = "Controller Type";
			this.lblCCcurCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCCcurPosGain
			// 
			this.lblCCcurPosGain.Location = new System.Drawing.Point(24, 72);
			this.lblCCcurPosGain.Name = "lblCCcurPosGain";
			this.lblCCcurPosGain.Size = new System.Drawing.Size(96, 20);
			this.lblCCcurPosGain.TabIndex = 109;
			this.lblCCcurPosGain.Text = "Proportional Gain";
			this.lblCCcurPosGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbCCcurCtlrType
			// 
			this.tbCCcurCtlrType.Enabled = false;
			this.tbCCcurCtlrType.Location = new System.Drawing.Point(128, 40);
			this.tbCCcurCtlrType.Name = "tbCCcurCtlrType";
			this.tbCCcurCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbCCcurCtlrType.TabIndex = 95;
			this.tbCCcurCtlrType.Text = "PI";
			this.tbCCcurCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbCCcurPosGain
			// 
			this.tbCCcurPosGain.Location = new System.Drawing.Point(128, 72);
			this.tbCCcurPosGain.Name = "tbCCcurPosGain";
			this.tbCCcurPosGain.Size = new System.Drawing.Size(60, 20);
			this.tbCCcurPosGain.TabIndex = 97;
			this.tbCCcurPosGain.Tag = "Current Proportional Gain";
			this.tbCCcurPosGain.Text = "0.019531";
			this.tbCCcurPosGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCCcurPosGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbCCcurPosGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbCCcurPosGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbCCcurPosGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblCCcurIntGain
			// 
			this.lblCCcurIntGain.Location = new System.Drawing.Point(24, 104);
			this.lblCCcurIntGain.Name = "lblCCcurIntGain";
			this.lblCCcurIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblCCcurIntGain.TabIndex = 114;
			this.lblCCcurIntGain.Text = "Integral Gain";
			this.lblCCcurIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbCCcurIntGain
			// 
			this.tbCCcurIntGain.Location = new System.Drawing.Point(128, 104);
			this.tbCCcurIntGain.Name = "tbCCcurIntGain";
			this.tbCCcurIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbCCcurIntGain.TabIndex = 98;
			this.tbCCcurIntGain.Tag = "Current Integral Gain";
			this.tbCCcurIntGain.Text = "0.029999";
			this.tbCCcurIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCCcurIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbCCcurIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbCCcurIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbCCcurIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblCCCtlr
			// 
			this.lblCCCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblCCCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCCCtlr.Location = new System.Drawing.Point(24, 8);
			this.lblCCCtlr.Name = "lblCCCtlr";
			this.lblCCCtlr.Size = new System.Drawing.Size(86, 13);
			this.lblCCCtlr.TabIndex = 115;
			this.lblCCCtlr.Text = "Current Control";
			this.lblCCCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCCcurRef
			// 
			this.lblCCcurRef.Location = new System.Drawing.Point(24, 136);
			this.lblCCcurRef.Name = "lblCCcurRef";
			this.lblCCcurRef.Size = new System.Drawing.Size(96, 24);
			this.lblCCcurRef.TabIndex = 121;
			this.lblCCcurRef.Text = "Current Ref.";
			this.lblCCcurRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbCCcurRef
			// 
			this.tbCCcurRef.Location = new System.Drawing.Point(128, 136);
			this.tbCCcurRef.Name = "tbCCcurRef";
			this.tbCCcurRef.Size = new System.Drawing.Size(60, 20);
			this.tbCCcurRef.TabIndex = 111;
			this.tbCCcurRef.Tag = "Phase Current Reference";
			this.tbCCcurRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCCcurRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbCCcurRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbCCcurRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbCCcurRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblCCcurRefUnit
			// 
			this.lblCCcurRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblCCcurRefUnit.Location = new System.Drawing.Point(192, 136);
			this.lblCCcurRefUnit.Name = "lblCCcurRefUnit";
			this.lblCCcurRefUnit.Size = new System.Drawing.Size(16, 20);
			this.lblCCcurRefUnit.TabIndex = 134;
			this.lblCCcurRefUnit.Text = "A";
			this.lblCCcurRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SCCTabPage
			// 
			this.SCCTabPage.Controls.Add(this.lblSCCrampUpTimeUnit);
			this.SCCTabPage.Controls.Add(this.lblSCCspdEndRefUnit);
			this.SCCTabPage.Controls.Add(this.lblSCCspdStrtRefUnit);			
			this.SCCTabPage.Controls.Add(this.tbSCCrampUpTime);
			this.SCCTabPage.Controls.Add(this.lblSCCrampUpTime);
			this.SCCTabPage.Controls.Add(this.tbSCCspdEndRef);
			this.SCCTabPage.Controls.Add(this.tbSCCspdStrtRef);
			this.SCCTabPage.Controls.Add(this.lblSCCspdEndRef);
			this.SCCTabPage.Controls.Add(this.lblSCCspdStrtRef);
			this.SCCTabPage.Controls.Add(this.lblSCCcurCtlr);
			this.SCCTabPage.Controls.Add(this.tbSCCcurIntGain);
			this.SCCTabPage.Controls.Add(this.lblSCCcurIntGain);
			this.SCCTabPage.Controls.Add(this.tbSCCcurPropGain);
			this.SCCTabPage.Controls.Add(this.tbSCCcurCtlrType);
			this.SCCTabPage.Controls.Add(this.lblSCCcurPropGain);
			this.SCCTabPage.Controls.Add(this.lblSCCcurCtlrType);
			this.SCCTabPage.Controls.Add(this.lblSCCspdCtlr);
			this.SCCTabPage.Controls.Add(this.tbSCCspdIntGain);
			this.SCCTabPage.Controls.Add(this.lblSCCspdIntGain);
			this.SCCTabPage.Controls.Add(this.tbSCCspdPropGain);
			this.SCCTabPage.Controls.Add(this.tbSCCspdCtlrType);
			this.SCCTabPage.Controls.Add(this.lblSCCspdPropGain);
			this.SCCTabPage.Controls.Add(this.lblSCCspdCtlrType);
			this.SCCTabPage.Controls.Add(this.gbSCCCtlr1);
			this.SCCTabPage.Location = new System.Drawing.Point(4, 22);
			this.SCCTabPage.Name = "SCCTabPage";
			this.SCCTabPage.Size = new System.Drawing.Size(656, 214);
			this.SCCTabPage.TabIndex = 5;
			this.SCCTabPage.Text = "SCC Parameters";
			// 
			// gbSCCCtlr1
			// 
			this.gbSCCCtlr1.Location = new System.Drawing.Point(24, 24);
			this.gbSCCCtlr1.Name = "gbSCCCtlr1";
			this.gbSCCCtlr1.Size = new System.Drawing.Size(624, 8);
			this.gbSCCCtlr1.TabIndex = 89;
			this.gbSCCCtlr1.TabStop = false;
			// 
			// lblSCCspdCtlrType
			// 
			this.lblSCCspdCtlrType.Location = new System.Drawing.Point(24, 40);
			this.lblSCCspdCtlrType.Name = "lblSCCspdCtlrType";
			this.lblSCCspdCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblSCCspdCtlrType.TabIndex = 90;
			this.lblSCCspdCtlrType.Text = "Controller Type";
			this.lblSCCspdCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdPropGain
			// 
			this.lblSCCspdPropGain.Location = new System.Drawing.Point(24, 72);
			this.lblSCCspdPropGain.Name = "lblSCCspdPropGain";
			this.lblSCCspdPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCspdPropGain.TabIndex = 91;
			this.lblSCCspdPropGain.Text = "Proportional Gain";
			this.lblSCCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCspdCtlrType
			// 
			this.tbSCCspdCtlrType.Enabled = false;
			this.tbSCCspdCtlrType.Location = new System.Drawing.Point(120, 40);
			this.tbSCCspdCtlrType.Name = "tbSCCspdCtlrType";
			this.tbSCCspdCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdCtlrType.TabIndex = 92;
			this.tbSCCspdCtlrType.Text = "PI";
			this.tbSCCspdCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbSCCspdPropGain
			// 
			this.tbSCCspdPropGain.Location = new System.Drawing.Point(120, 72);
			this.tbSCCspdPropGain.Name = "tbSCCspdPropGain";
			this.tbSCCspdPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdPropGain.TabIndex = 93;
			this.tbSCCspdPropGain.Tag = "Speed Proportional Gain";
			this.tbSCCspdPropGain.Text = "12";
			this.tbSCCspdPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCCspdPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCCspdIntGain
			// 
			this.lblSCCspdIntGain.Location = new System.Drawing.Point(24, 104);
			this.lblSCCspdIntGain.Name = "lblSCCspdIntGain";
			this.lblSCCspdIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblSCCspdIntGain.TabIndex = 96;
			this.lblSCCspdIntGain.Text = "Integral Gain";
			this.lblSCCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCspdIntGain
			// 
			this.tbSCCspdIntGain.Location = new System.Drawing.Point(120, 104);
			this.tbSCCspdIntGain.Name = "tbSCCspdIntGain";
			this.tbSCCspdIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdIntGain.TabIndex = 94;
			this.tbSCCspdIntGain.Tag = "Speed Integral Gain";
			this.tbSCCspdIntGain.Text = "0.0014954";
			this.tbSCCspdIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCCspdIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCCspdCtlr
			// 
			this.lblSCCspdCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCspdCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSCCspdCtlr.Location = new System.Drawing.Point(24, 8);
			this.lblSCCspdCtlr.Name = "lblSCCspdCtlr";
			this.lblSCCspdCtlr.Size = new System.Drawing.Size(96, 13);
			this.lblSCCspdCtlr.TabIndex = 106;
			this.lblSCCspdCtlr.Text = "Speed Control";
			this.lblSCCspdCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCcurCtlrType
			// 
			this.lblSCCcurCtlrType.Location = new System.Drawing.Point(216, 40);
			this.lblSCCcurCtlrType.Name = "lblSCCcurCtlrType";
			this.lblSCCcurCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblSCCcurCtlrType.TabIndex = 108;
			this.lblSCCcurCtlrType.Text = "Controller Type";
			this.lblSCCcurCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCcurPropGain
			// 
			this.lblSCCcurPropGain.Location = new System.Drawing.Point(216, 72);
			this.lblSCCcurPropGain.Name = "lblSCCcurPropGain";
			this.lblSCCcurPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCcurPropGain.TabIndex = 109;
			this.lblSCCcurPropGain.Text = "Proportional Gain";
			this.lblSCCcurPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCcurCtlrType
			// 
			this.tbSCCcurCtlrType.Enabled = false;
			this.tbSCCcurCtlrType.Location = new System.Drawing.Point(320, 40);
			this.tbSCCcurCtlrType.Name = "tbSCCcurCtlrType";
			this.tbSCCcurCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbSCCcurCtlrType.TabIndex = 95;
			this.tbSCCcurCtlrType.Text = "PI";
			this.tbSCCcurCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbSCCcurPropGain
			// 
			this.tbSCCcurPropGain.Location = new System.Drawing.Point(320, 72);
			this.tbSCCcurPropGain.Name = "tbSCCcurPropGain";
			this.tbSCCcurPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCcurPropGain.TabIndex = 97;
			this.tbSCCcurPropGain.Tag = "Current Proportional Gain";
			this.tbSCCcurPropGain.Text = "0.019531";
			this.tbSCCcurPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCcurPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCcurPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCcurPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCCcurPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCCcurIntGain
			// 
			this.lblSCCcurIntGain.Location = new System.Drawing.Point(216, 104);
			this.lblSCCcurIntGain.Name = "lblSCCcurIntGain";
			this.lblSCCcurIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblSCCcurIntGain.TabIndex = 114;
			this.lblSCCcurIntGain.Text = "Integral Gain";
			this.lblSCCcurIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCcurIntGain
			// 
			this.tbSCCcurIntGain.Location = new System.Drawing.Point(320, 104);
			this.tbSCCcurIntGain.Name = "tbSCCcurIntGain";
			this.tbSCCcurIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbSCCcurIntGain.TabIndex = 98;
			this.tbSCCcurIntGain.Tag = "Current Integral Gain";
			this.tbSCCcurIntGain.Text = "0.029999";
			this.tbSCCcurIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCcurIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCcurIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCcurIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCCcurIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCCcurCtlr
			// 
			this.lblSCCcurCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCcurCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSCCcurCtlr.Location = new System.Drawing.Point(216, 8);
			this.lblSCCcurCtlr.Name = "lblSCCcurCtlr";
			this.lblSCCcurCtlr.Size = new System.Drawing.Size(100, 13);
			this.lblSCCcurCtlr.TabIndex = 115;
			this.lblSCCcurCtlr.Text = "Current Control";
			this.lblSCCcurCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdStrtRef
			// 
			this.lblSCCspdStrtRef.Location = new System.Drawing.Point(408, 40);
			this.lblSCCspdStrtRef.Name = "lblSCCspdStrtRef";
			this.lblSCCspdStrtRef.Size = new System.Drawing.Size(96, 20);
			this.lblSCCspdStrtRef.TabIndex = 119;
			this.lblSCCspdStrtRef.Text = "Speed Start Ref.";
			this.lblSCCspdStrtRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdEndRef
			// 
			this.lblSCCspdEndRef.Location = new System.Drawing.Point(408, 72);
			this.lblSCCspdEndRef.Name = "lblSCCspdEndRef";
			this.lblSCCspdEndRef.Size = new System.Drawing.Size(96, 20);
			this.lblSCCspdEndRef.TabIndex = 120;
			this.lblSCCspdEndRef.Text = "Speed End Ref.";
			this.lblSCCspdEndRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCspdStrtRef
			// 
			this.tbSCCspdStrtRef.Location = new System.Drawing.Point(520, 40);
			this.tbSCCspdStrtRef.Name = "tbSCCspdStrtRef";
			this.tbSCCspdStrtRef.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdStrtRef.TabIndex = 105;
			this.tbSCCspdStrtRef.Tag = "Speed Start Reference";
			this.tbSCCspdStrtRef.Text = "500";
			this.tbSCCspdStrtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdStrtRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdStrtRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdStrtRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCCspdStrtRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Int_Validating);
			// 
			// tbSCCspdEndRef
			// 
			this.tbSCCspdEndRef.Location = new System.Drawing.Point(520, 72);
			this.tbSCCspdEndRef.Name = "tbSCCspdEndRef";
			this.tbSCCspdEndRef.Size = new System.Drawing.Size(60, 20);
			this.tbSCCspdEndRef.TabIndex = 107;
			this.tbSCCspdEndRef.Tag = "Speed End Reference";
			this.tbSCCspdEndRef.Text = "2000";
			this.tbSCCspdEndRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCspdEndRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCspdEndRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCspdEndRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCCspdEndRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Int_Validating);
			// 
			// lblSCCrampUpTime
			// 
			this.lblSCCrampUpTime.Location = new System.Drawing.Point(408, 104);
			this.lblSCCrampUpTime.Name = "lblSCCrampUpTime";
			this.lblSCCrampUpTime.Size = new System.Drawing.Size(96, 20);
			this.lblSCCrampUpTime.TabIndex = 126;
			this.lblSCCrampUpTime.Text = "Ramp Up Time";
			this.lblSCCrampUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSCCrampUpTime
			// 
			this.tbSCCrampUpTime.Location = new System.Drawing.Point(520, 104);
			this.tbSCCrampUpTime.Name = "tbSCCrampUpTime";
			this.tbSCCrampUpTime.Size = new System.Drawing.Size(60, 20);
			this.tbSCCrampUpTime.TabIndex = 110;
			this.tbSCCrampUpTime.Tag = "RampUp Time";
			this.tbSCCrampUpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbSCCrampUpTime.Click += new System.EventHandler(this.Control_Clicked);
			this.tbSCCrampUpTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbSCCrampUpTime.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbSCCrampUpTime.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblSCCspdStrtRefUnit
			// 
			this.lblSCCspdStrtRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCspdStrtRefUnit.Location = new System.Drawing.Point(592, 40);
			this.lblSCCspdStrtRefUnit.Name = "lblSCCspdStrtRefUnit";
			this.lblSCCspdStrtRefUnit.Size = new System.Drawing.Size(32, 20);
			this.lblSCCspdStrtRefUnit.TabIndex = 131;
			this.lblSCCspdStrtRefUnit.Text = "rpm";
			this.lblSCCspdStrtRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdEndRefUnit
			// 
			this.lblSCCspdEndRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCspdEndRefUnit.Location = new System.Drawing.Point(592, 72);
			this.lblSCCspdEndRefUnit.Name = "lblSCCspdEndRefUnit";
			this.lblSCCspdEndRefUnit.Size = new System.Drawing.Size(32, 20);
			this.lblSCCspdEndRefUnit.TabIndex = 132;
			this.lblSCCspdEndRefUnit.Text = "rpm";
			this.lblSCCspdEndRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCrampUpTimeUnit
			// 
			this.lblSCCrampUpTimeUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCrampUpTimeUnit.Location = new System.Drawing.Point(592, 104);
			this.lblSCCrampUpTimeUnit.Name = "lblSCCrampUpTimeUnit";
			this.lblSCCrampUpTimeUnit.Size = new System.Drawing.Size(20, 20);
			this.lblSCCrampUpTimeUnit.TabIndex = 133;
			this.lblSCCrampUpTimeUnit.Text = "ms";
			this.lblSCCrampUpTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// FOCPOSTabPage
			// 
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposRefUint);
			this.FOCPOSTabPage.Controls.Add(this.gbFOCPOSRtrAngCal);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSRampCTEUnit);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSpcurRefUnit);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdMaxRefUnit);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSRampCTE);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSRampCTE);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdMaxRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdMaxRef);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSposPropGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSposCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposPropGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSposRef);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSpcurRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSpcurRef);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSposCtlr);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurCtlr);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOScurIntGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurIntGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSCurPropGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOScurCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurPropGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOScurCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdCtlr);
			this.FOCPOSTabPage.Controls.Add(this.gbFOCPOSCtlr2);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdIntGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdIntGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdPropGain);
			this.FOCPOSTabPage.Controls.Add(this.tbFOCPOSspdCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdPropGain);
			this.FOCPOSTabPage.Controls.Add(this.lblFOCPOSspdCtlrType);
			this.FOCPOSTabPage.Controls.Add(this.gbFOCPOSCtlr1);

			this.FOCPOSTabPage.Location = new System.Drawing.Point(4, 22);
			this.FOCPOSTabPage.Name = "FOCPOSTabPage";
			this.FOCPOSTabPage.Size = new System.Drawing.Size(656, 214);
			this.FOCPOSTabPage.TabIndex = 6;
			this.FOCPOSTabPage.Text = "FOCPOS Parameters";
			// 
			// gbFOCPOSCtlr1
			// 
			this.gbFOCPOSCtlr1.Location = new System.Drawing.Point(24, 24);
			this.gbFOCPOSCtlr1.Name = "gbFOCPOSCtlr1";
			this.gbFOCPOSCtlr1.Size = new System.Drawing.Size(624, 8);
			this.gbFOCPOSCtlr1.TabIndex = 89;
			this.gbFOCPOSCtlr1.TabStop = false;
			// 
			// lblFOCPOSspdCtlrType
			// 
			this.lblFOCPOSspdCtlrType.Location = new System.Drawing.Point(24, 40);
			this.lblFOCPOSspdCtlrType.Name = "lblFOCPOSspdCtlrType";
			this.lblFOCPOSspdCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblFOCPOSspdCtlrType.TabIndex = 90;
			this.lblFOCPOSspdCtlrType.Text = "Controller Type";
			this.lblFOCPOSspdCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSspdPropGain
			// 
			this.lblFOCPOSspdPropGain.Location = new System.Drawing.Point(24, 72);
			this.lblFOCPOSspdPropGain.Name = "lblFOCPOSspdPropGain";
			this.lblFOCPOSspdPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblFOCPOSspdPropGain.TabIndex = 91;
			this.lblFOCPOSspdPropGain.Text = "Proportional Gain";
			this.lblFOCPOSspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOSspdCtlrType
			// 
			this.tbFOCPOSspdCtlrType.Enabled = false;
			this.tbFOCPOSspdCtlrType.Location = new System.Drawing.Point(120, 40);
			this.tbFOCPOSspdCtlrType.Name = "tbFOCPOSspdCtlrType";
			this.tbFOCPOSspdCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSspdCtlrType.TabIndex = 92;
			this.tbFOCPOSspdCtlrType.Text = "PI";
			this.tbFOCPOSspdCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbFOCPOSspdPropGain
			// 
			this.tbFOCPOSspdPropGain.Location = new System.Drawing.Point(120, 72);
			this.tbFOCPOSspdPropGain.Name = "tbFOCPOSspdPropGain";
			this.tbFOCPOSspdPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSspdPropGain.TabIndex = 93;
			this.tbFOCPOSspdPropGain.Tag = "Speed Proportional Gain";
			this.tbFOCPOSspdPropGain.Text = "12";
			this.tbFOCPOSspdPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSspdPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSspdPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			this.tbFOCPOSspdPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCPOSspdPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCPOSspdIntGain
			// 
			this.lblFOCPOSspdIntGain.Location = new System.Drawing.Point(24, 104);
			this.lblFOCPOSspdIntGain.Name = "lblFOCPOSspdIntGain";
			this.lblFOCPOSspdIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblFOCPOSspdIntGain.TabIndex = 96;
			this.lblFOCPOSspdIntGain.Text = "Integral Gain";
			this.lblFOCPOSspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOSspdIntGain
			// 
			this.tbFOCPOSspdIntGain.Location = new System.Drawing.Point(120, 104);
			this.tbFOCPOSspdIntGain.Name = "tbFOCPOSspdIntGain";
			this.tbFOCPOSspdIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSspdIntGain.TabIndex = 94;
			this.tbFOCPOSspdIntGain.Tag = "Speed Integral Gain";
			this.tbFOCPOSspdIntGain.Text = "0.0014954";
			this.tbFOCPOSspdIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSspdIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSspdIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbFOCPOSspdIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCPOSspdIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// gbFOCPOSCtlr2
			// 
			this.gbFOCPOSCtlr2.Location = new System.Drawing.Point(24, 128);
			this.gbFOCPOSCtlr2.Name = "gbFOCPOSCtlr2";
			this.gbFOCPOSCtlr2.Size = new System.Drawing.Size(416, 8);
			this.gbFOCPOSCtlr2.TabIndex = 103;
			this.gbFOCPOSCtlr2.TabStop = false;
			// 
			// lblFOCPOSspdCtlr
			// 
			this.lblFOCPOSspdCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCPOSspdCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFOCPOSspdCtlr.Location = new System.Drawing.Point(24, 8);
			this.lblFOCPOSspdCtlr.Name = "lblFOCPOSspdCtlr";
			this.lblFOCPOSspdCtlr.Size = new System.Drawing.Size(100, 13);
			this.lblFOCPOSspdCtlr.TabIndex = 106;
			this.lblFOCPOSspdCtlr.Text = "Speed Control";
			this.lblFOCPOSspdCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOScurCtlrType
			// 
			this.lblFOCPOScurCtlrType.Location = new System.Drawing.Point(216, 40);
			this.lblFOCPOScurCtlrType.Name = "lblFOCPOScurCtlrType";
			this.lblFOCPOScurCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblFOCPOScurCtlrType.TabIndex = 108;
			this.lblFOCPOScurCtlrType.Text = "Controller Type";
			this.lblFOCPOScurCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOScurPropGain
			// 
			this.lblFOCPOScurPropGain.Location = new System.Drawing.Point(216, 72);
			this.lblFOCPOScurPropGain.Name = "lblFOCPOScurPropGain";
			this.lblFOCPOScurPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblFOCPOScurPropGain.TabIndex = 109;
			this.lblFOCPOScurPropGain.Text = "Proportional Gain";
			this.lblFOCPOScurPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOScurCtlrType
			// 
			this.tbFOCPOScurCtlrType.Enabled = false;
			this.tbFOCPOScurCtlrType.Location = new System.Drawing.Point(320, 40);
			this.tbFOCPOScurCtlrType.Name = "tbFOCPOScurCtlrType";
			this.tbFOCPOScurCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOScurCtlrType.TabIndex = 95;
			this.tbFOCPOScurCtlrType.Text = "PI";
			this.tbFOCPOScurCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbFOCPOSCurPropGain
			// 
			this.tbFOCPOSCurPropGain.Location = new System.Drawing.Point(320, 72);
			this.tbFOCPOSCurPropGain.Name = "tbFOCPOSCurPropGain";
			this.tbFOCPOSCurPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSCurPropGain.TabIndex = 97;
			this.tbFOCPOSCurPropGain.Tag = "Current Proportional Gain";
			this.tbFOCPOSCurPropGain.Text = "0.019531";
			this.tbFOCPOSCurPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSCurPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSCurPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbFOCPOSCurPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCPOSCurPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCPOScurIntGain
			// 
			this.lblFOCPOScurIntGain.Location = new System.Drawing.Point(216, 104);
			this.lblFOCPOScurIntGain.Name = "lblFOCPOScurIntGain";
			this.lblFOCPOScurIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblFOCPOScurIntGain.TabIndex = 114;
			this.lblFOCPOScurIntGain.Text = "Integral Gain";
			this.lblFOCPOScurIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOScurIntGain
			// 
			this.tbFOCPOScurIntGain.Location = new System.Drawing.Point(320, 104);
			this.tbFOCPOScurIntGain.Name = "tbFOCPOScurIntGain";
			this.tbFOCPOScurIntGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOScurIntGain.TabIndex = 98;
			this.tbFOCPOScurIntGain.Tag = "Current Integral Gain";
			this.tbFOCPOScurIntGain.Text = "0.029999";
			this.tbFOCPOScurIntGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOScurIntGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOScurIntGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbFOCPOScurIntGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCPOScurIntGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCPOScurCtlr
			// 
			this.lblFOCPOScurCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCPOScurCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFOCPOScurCtlr.Location = new System.Drawing.Point(216, 8);
			this.lblFOCPOScurCtlr.Name = "lblFOCPOScurCtlr";
			this.lblFOCPOScurCtlr.Size = new System.Drawing.Size(86, 13);
			this.lblFOCPOScurCtlr.TabIndex = 115;
			this.lblFOCPOScurCtlr.Text = "Current Control";
			this.lblFOCPOScurCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSposCtlr
			// 
			this.lblFOCPOSposCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCPOSposCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFOCPOSposCtlr.Location = new System.Drawing.Point(424, 8);
			this.lblFOCPOSposCtlr.Name = "lblFOCPOSposCtlr";
			this.lblFOCPOSposCtlr.Size = new System.Drawing.Size(98, 13);
			this.lblFOCPOSposCtlr.TabIndex = 116;
			this.lblFOCPOSposCtlr.Text = "Position Control";
			this.lblFOCPOSposCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSpcurRef
			// 
			this.lblFOCPOSpcurRef.Location = new System.Drawing.Point(24, 144);
			this.lblFOCPOSpcurRef.Name = "lblFOCPOSpcurRef";
			this.lblFOCPOSpcurRef.Size = new System.Drawing.Size(104, 24);
			this.lblFOCPOSpcurRef.TabIndex = 121;
			this.lblFOCPOSpcurRef.Text = "Phase Current Ref.";
			this.lblFOCPOSpcurRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSposRef
			// 
			this.lblFOCPOSposRef.Location = new System.Drawing.Point(24, 176);
			this.lblFOCPOSposRef.Name = "lblFOCPOSposRef";
			this.lblFOCPOSposRef.Size = new System.Drawing.Size(104, 20);
			this.lblFOCPOSposRef.TabIndex = 122;
			this.lblFOCPOSposRef.Text = "Position Ref.";
			this.lblFOCPOSposRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOSpcurRef
			// 
			this.tbFOCPOSpcurRef.Location = new System.Drawing.Point(136, 144);
			this.tbFOCPOSpcurRef.Name = "tbFOCPOSpcurRef";
			this.tbFOCPOSpcurRef.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSpcurRef.TabIndex = 111;
			this.tbFOCPOSpcurRef.Tag = "Phase Current Reference";
			this.tbFOCPOSpcurRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSpcurRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSpcurRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbFOCPOSpcurRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCPOSpcurRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// tbFOCPOSposRef
			// 
			this.tbFOCPOSposRef.Location = new System.Drawing.Point(136, 176);
			this.tbFOCPOSposRef.Name = "tbFOCPOSposRef";
			this.tbFOCPOSposRef.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSposRef.TabIndex = 112;
			this.tbFOCPOSposRef.Tag = "Position Reference";
			this.tbFOCPOSposRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSposRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSposRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			this.tbFOCPOSposRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);

			this.tbFOCPOSposRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Int_Validating);
			// 
			// lblFOCPOSposCtlrType
			// 
			this.lblFOCPOSposCtlrType.Location = new System.Drawing.Point(424, 40);
			this.lblFOCPOSposCtlrType.Name = "lblFOCPOSposCtlrType";
			this.lblFOCPOSposCtlrType.Size = new System.Drawing.Size(88, 20);
			this.lblFOCPOSposCtlrType.TabIndex = 123;
			this.lblFOCPOSposCtlrType.Text = "Controller Type";
			this.lblFOCPOSposCtlrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSposPropGain
			// 
			this.lblFOCPOSposPropGain.Location = new System.Drawing.Point(424, 72);
			this.lblFOCPOSposPropGain.Name = "lblFOCPOSposPropGain";
			this.lblFOCPOSposPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblFOCPOSposPropGain.TabIndex = 124;
			this.lblFOCPOSposPropGain.Text = "Proportional Gain";
			this.lblFOCPOSposPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOSposCtlrType
			// 
			this.tbFOCPOSposCtlrType.Enabled = false;
			this.tbFOCPOSposCtlrType.Location = new System.Drawing.Point(544, 40);
			this.tbFOCPOSposCtlrType.Name = "tbFOCPOSposCtlrType";
			this.tbFOCPOSposCtlrType.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSposCtlrType.TabIndex = 99;
			this.tbFOCPOSposCtlrType.Text = "P";
			this.tbFOCPOSposCtlrType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbFOCPOSposPropGain
			// 
			this.tbFOCPOSposPropGain.Enabled = false;
			this.tbFOCPOSposPropGain.Location = new System.Drawing.Point(544, 72);
			this.tbFOCPOSposPropGain.Name = "tbFOCPOSposPropGain";
			this.tbFOCPOSposPropGain.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSposPropGain.TabIndex = 100;
			this.tbFOCPOSposPropGain.Tag = "Position Proportional Gain";
			this.tbFOCPOSposPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSposPropGain.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSposPropGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbFOCPOSposPropGain.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFOCPOSposPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// lblFOCPOSspdMaxRef
			// 
			this.lblFOCPOSspdMaxRef.Location = new System.Drawing.Point(248, 144);
			this.lblFOCPOSspdMaxRef.Name = "lblFOCPOSspdMaxRef";
			this.lblFOCPOSspdMaxRef.Size = new System.Drawing.Size(96, 20);
			this.lblFOCPOSspdMaxRef.TabIndex = 125;
			this.lblFOCPOSspdMaxRef.Text = "Speed Ref. Max";
			this.lblFOCPOSspdMaxRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOSspdMaxRef
			// 
			this.tbFOCPOSspdMaxRef.Location = new System.Drawing.Point(352, 144);
			this.tbFOCPOSspdMaxRef.Name = "tbFOCPOSspdMaxRef";
			this.tbFOCPOSspdMaxRef.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSspdMaxRef.TabIndex = 104;
			this.tbFOCPOSspdMaxRef.Tag = "Speed Maximum Reference";
			this.tbFOCPOSspdMaxRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSspdMaxRef.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSspdMaxRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			this.tbFOCPOSspdMaxRef.MouseHover += new System.EventHandler(this.MouseHoverToolTip);

			this.tbFOCPOSspdMaxRef.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Short_Validating);
			// 
			// lblFOCPOSRampCTE
			// 
			this.lblFOCPOSRampCTE.Location = new System.Drawing.Point(248, 176);
			this.lblFOCPOSRampCTE.Name = "lblFOCPOSRampCTE";
			this.lblFOCPOSRampCTE.Size = new System.Drawing.Size(88, 20);
			this.lblFOCPOSRampCTE.TabIndex = 127;
			this.lblFOCPOSRampCTE.Text = "Ramp cte";
			this.lblFOCPOSRampCTE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOSRampCTE
			// 
			this.tbFOCPOSRampCTE.Location = new System.Drawing.Point(352, 176);
			this.tbFOCPOSRampCTE.Name = "tbFOCPOSRampCTE";
			this.tbFOCPOSRampCTE.Size = new System.Drawing.Size(60, 20);
			this.tbFOCPOSRampCTE.TabIndex = 113;
			this.tbFOCPOSRampCTE.Tag = "Ramp Cte";
			this.tbFOCPOSRampCTE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbFOCPOSRampCTE.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFOCPOSRampCTE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			this.tbFOCPOSRampCTE.MouseHover += new System.EventHandler(this.MouseHoverToolTip);

			this.tbFOCPOSRampCTE.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Short_Validating);
			// 
			// lblFOCPOSspdMaxRefUnit
			// 
			this.lblFOCPOSspdMaxRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCPOSspdMaxRefUnit.Location = new System.Drawing.Point(424, 144);
			this.lblFOCPOSspdMaxRefUnit.Name = "lblFOCPOSspdMaxRefUnit";
			this.lblFOCPOSspdMaxRefUnit.Size = new System.Drawing.Size(32, 20);
			this.lblFOCPOSspdMaxRefUnit.TabIndex = 130;
			this.lblFOCPOSspdMaxRefUnit.Text = "rpm";
			this.lblFOCPOSspdMaxRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSpcurRefUnit
			// 
			this.lblFOCPOSpcurRefUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCPOSpcurRefUnit.Location = new System.Drawing.Point(208, 144);
			this.lblFOCPOSpcurRefUnit.Name = "lblFOCPOSpcurRefUnit";
			this.lblFOCPOSpcurRefUnit.Size = new System.Drawing.Size(16, 20);
			this.lblFOCPOSpcurRefUnit.TabIndex = 134;
			this.lblFOCPOSpcurRefUnit.Text = "A";
			this.lblFOCPOSpcurRefUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSRampCTEUnit
			// 
			this.lblFOCPOSRampCTEUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCPOSRampCTEUnit.Location = new System.Drawing.Point(424, 176);
			this.lblFOCPOSRampCTEUnit.Name = "lblFOCPOSRampCTEUnit";
			this.lblFOCPOSRampCTEUnit.Size = new System.Drawing.Size(32, 20);
			this.lblFOCPOSRampCTEUnit.TabIndex = 135;
			this.lblFOCPOSRampCTEUnit.Text = "rpm";
			this.lblFOCPOSRampCTEUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbFOCPOSRtrAngCal
			// 
			this.gbFOCPOSRtrAngCal.Controls.Add(this.tbFOCPOSposCtrl);
			this.gbFOCPOSRtrAngCal.Controls.Add(this.tbFOCPOSposCali);
			this.gbFOCPOSRtrAngCal.Controls.Add(this.lblFOCPOSposCtrl);
			this.gbFOCPOSRtrAngCal.Controls.Add(this.lblFOCPOSposCali);
			this.gbFOCPOSRtrAngCal.Controls.Add(this.rbRtrAngCalDis);
			this.gbFOCPOSRtrAngCal.Controls.Add(this.rbRtrAngCalEn);
			this.gbFOCPOSRtrAngCal.Location = new System.Drawing.Point(456, 104);
			this.gbFOCPOSRtrAngCal.Name = "gbFOCPOSRtrAngCal";
			this.gbFOCPOSRtrAngCal.Size = new System.Drawing.Size(192, 104);
			this.gbFOCPOSRtrAngCal.TabIndex = 136;
			this.gbFOCPOSRtrAngCal.TabStop = false;
			this.gbFOCPOSRtrAngCal.Tag = "Rotor Angle Calibration";
			this.gbFOCPOSRtrAngCal.Text = "Rotor Angle Calibration";
			// 
			// rbRtrAngCalEn
			// 
			this.rbRtrAngCalEn.Checked = true;
			this.rbRtrAngCalEn.Location = new System.Drawing.Point(24, 24);
			this.rbRtrAngCalEn.Name = "rbRtrAngCalEn";
			this.rbRtrAngCalEn.Size = new System.Drawing.Size(72, 16);
			this.rbRtrAngCalEn.TabIndex = 17;
			this.rbRtrAngCalEn.TabStop = true;
			this.rbRtrAngCalEn.Text = "Enabled";
			this.rbRtrAngCalEn.CheckedChanged += new System.EventHandler(this.RB_Yes_Click);
			// 
			// rbRtrAngCalDis
			// 
			this.rbRtrAngCalDis.Location = new System.Drawing.Point(96, 24);
			this.rbRtrAngCalDis.Name = "rbRtrAngCalDis";
			this.rbRtrAngCalDis.Size = new System.Drawing.Size(72, 16);
			this.rbRtrAngCalDis.TabIndex = 18;
			this.rbRtrAngCalDis.Text = "Disabled";
			this.rbRtrAngCalDis.CheckedChanged += new System.EventHandler(this.RB_No_Click);

			// 
			// lblFOCPOSposCali
			// 
			this.lblFOCPOSposCali.Location = new System.Drawing.Point(8, 48);
			this.lblFOCPOSposCali.Name = "lblFOCPOSposCali";
			this.lblFOCPOSposCali.Size = new System.Drawing.Size(60, 15);
			this.lblFOCPOSposCali.TabIndex = 19;
			this.lblFOCPOSposCali.Text = "Calibration";
			this.lblFOCPOSposCali.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFOCPOSposCtrl
			// 
			this.lblFOCPOSposCtrl.Location = new System.Drawing.Point(8, 74);
			this.lblFOCPOSposCtrl.Name = "lblFOCPOSposCtrl";
			this.lblFOCPOSposCtrl.Size = new System.Drawing.Size(60, 15);
			this.lblFOCPOSposCtrl.TabIndex = 20;
			this.lblFOCPOSposCtrl.Text = "Control";
			this.lblFOCPOSposCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFOCPOSposCali
			// 
			this.tbFOCPOSposCali.Enabled = false;
			this.tbFOCPOSposCali.Location = new System.Drawing.Point(88, 45);
			this.tbFOCPOSposCali.Name = "tbFOCPOSposCali";
			this.tbFOCPOSposCali.Size = new System.Drawing.Size(96, 20);
			this.tbFOCPOSposCali.TabIndex = 21;
			// 
			// tbFOCPOSposCtrl
			// 
			this.tbFOCPOSposCtrl.Enabled = false;
			this.tbFOCPOSposCtrl.Location = new System.Drawing.Point(88, 74);
			this.tbFOCPOSposCtrl.Name = "tbFOCPOSposCtrl";
			this.tbFOCPOSposCtrl.Size = new System.Drawing.Size(96, 20);
			this.tbFOCPOSposCtrl.TabIndex = 22;
			// 
			// lblFOCPOSposRefUint
			// 
			this.lblFOCPOSposRefUint.BackColor = System.Drawing.Color.Transparent;
			this.lblFOCPOSposRefUint.Location = new System.Drawing.Point(208, 176);
			this.lblFOCPOSposRefUint.Name = "lblFOCPOSposRefUint";
			this.lblFOCPOSposRefUint.Size = new System.Drawing.Size(24, 20);
			this.lblFOCPOSposRefUint.TabIndex = 137;
			this.lblFOCPOSposRefUint.Text = "deg";
			this.lblFOCPOSposRefUint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// BEMFTabPage
			// 
			this.BEMFTabPage.Controls.Add(this.tbVoltInc);
			this.BEMFTabPage.Controls.Add(this.tbFreqInc);
			this.BEMFTabPage.Controls.Add(this.lblFreqIncUnitSub);
			this.BEMFTabPage.Controls.Add(this.lbltbBEMFEndFreqUnit);
			this.BEMFTabPage.Controls.Add(this.lblStartFreqUnit);
			this.BEMFTabPage.Controls.Add(this.lblBEMFCheckFreqUnit);
			this.BEMFTabPage.Controls.Add(this.lblVoltageIncUnit);
			this.BEMFTabPage.Controls.Add(this.tbBEMFEndFreq);
			this.BEMFTabPage.Controls.Add(this.lbltbBEMFEndFreq);
			this.BEMFTabPage.Controls.Add(this.tbBEMFCheckFreq);
			this.BEMFTabPage.Controls.Add(this.lblBEMFCheckFreq);
			this.BEMFTabPage.Controls.Add(this.lblFreqIncUnit);
			this.BEMFTabPage.Controls.Add(this.lblStartDutyCycleUnit);
			this.BEMFTabPage.Controls.Add(this.nudStartDutyCycle);
			this.BEMFTabPage.Controls.Add(this.lblParamSettings);
			this.BEMFTabPage.Controls.Add(this.groupBox1);
			this.BEMFTabPage.Controls.Add(this.tbStartFreq);
			this.BEMFTabPage.Controls.Add(this.lblVoltageInc);
			this.BEMFTabPage.Controls.Add(this.lblFreqInc);
			this.BEMFTabPage.Controls.Add(this.lblStartDutyCycle);
			this.BEMFTabPage.Controls.Add(this.lblStartFreq);

			this.BEMFTabPage.Location = new System.Drawing.Point(4, 22);
			this.BEMFTabPage.Name = "BEMFTabPage";
			this.BEMFTabPage.Size = new System.Drawing.Size(656, 214);

			this.BEMFTabPage.TabIndex = 0;
			this.BEMFTabPage.Text = "BackEMF Parameters";
			// 
			// lblStartFreq
			// 
			this.lblStartFreq.Location = new System.Drawing.Point(24, 48);
			this.lblStartFreq.Name = "lblStartFreq";
			this.lblStartFreq.Size = new System.Drawing.Size(112, 20);
			this.lblStartFreq.TabIndex = 19;
			this.lblStartFreq.Text = "Start Frequency";
			this.lblStartFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartDutyCycle
			// 
			this.lblStartDutyCycle.Location = new System.Drawing.Point(24, 80);
			this.lblStartDutyCycle.Name = "lblStartDutyCycle";
			this.lblStartDutyCycle.Size = new System.Drawing.Size(112, 20);
			this.lblStartDutyCycle.TabIndex = 20;
			this.lblStartDutyCycle.Text = "Start Duty Cycle";
			this.lblStartDutyCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFreqInc
			// 
			this.lblFreqInc.Location = new System.Drawing.Point(24, 112);
			this.lblFreqInc.Name = "lblFreqInc";
			this.lblFreqInc.Size = new System.Drawing.Size(112, 20);
			this.lblFreqInc.TabIndex = 21;
			this.lblFreqInc.Text = "Frequency Increment";
			this.lblFreqInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVoltageInc
			// 
			this.lblVoltageInc.Location = new System.Drawing.Point(24, 144);
			this.lblVoltageInc.Name = "lblVoltageInc";
			this.lblVoltageInc.Size = new System.Drawing.Size(112, 20);
			this.lblVoltageInc.TabIndex = 22;
			this.lblVoltageInc.Text = "Voltage Increment";
			this.lblVoltageInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbStartFreq
			// 
			this.tbStartFreq.Location = new System.Drawing.Point(152, 48);
			this.tbStartFreq.Name = "tbStartFreq";
			this.tbStartFreq.Size = new System.Drawing.Size(64, 20);
			this.tbStartFreq.TabIndex = 13;
			this.tbStartFreq.Tag = "Start Frequency";
			this.tbStartFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbStartFreq.Click += new System.EventHandler(this.Control_Clicked);
			this.tbStartFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			this.tbStartFreq.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbStartFreq.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(24, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(624, 8);
			this.groupBox1.TabIndex = 27;
			this.groupBox1.TabStop = false;
			// 
			// lblParamSettings
			// 
			this.lblParamSettings.BackColor = System.Drawing.Color.Transparent;
			this.lblParamSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblParamSettings.Location = new System.Drawing.Point(24, 8);
			this.lblParamSettings.Name = "lblParamSettings";
			this.lblParamSettings.Size = new System.Drawing.Size(136, 13);
			this.lblParamSettings.TabIndex = 32;
			this.lblParamSettings.Text = "Ramp Parameter Settings";
			this.lblParamSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudStartDutyCycle
			// 
			this.nudStartDutyCycle.Location = new System.Drawing.Point(152, 80);
			this.nudStartDutyCycle.Name = "nudStartDutyCycle";
			this.nudStartDutyCycle.Size = new System.Drawing.Size(64, 20);
			this.nudStartDutyCycle.TabIndex = 14;
			this.nudStartDutyCycle.Tag = "Start Duty Cycle";
			this.nudStartDutyCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudStartDutyCycle.KeyPress +=	new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.nudStartDutyCycle.Validating += new System.ComponentModel.CancelEventHandler(this.NumUpDown_Float_Validating);
			// 
			// lblStartDutyCycleUnit
			// 
			this.lblStartDutyCycleUnit.Location = new System.Drawing.Point(224, 80);
			this.lblStartDutyCycleUnit.Name = "lblStartDutyCycleUnit";
			this.lblStartDutyCycleUnit.Size = new System.Drawing.Size(8, 24);
			this.lblStartDutyCycleUnit.TabIndex = 40;
			this.lblStartDutyCycleUnit.Text = "%";
			this.lblStartDutyCycleUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFreqIncUnit
			// 
			this.lblFreqIncUnit.Location = new System.Drawing.Point(216, 112);
			this.lblFreqIncUnit.Name = "lblFreqIncUnit";
			this.lblFreqIncUnit.Size = new System.Drawing.Size(32, 24);
			this.lblFreqIncUnit.TabIndex = 41;
			this.lblFreqIncUnit.Text = "Hz/s";
			this.lblFreqIncUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblBEMFCheckFreq
			// 
			this.lblBEMFCheckFreq.Location = new System.Drawing.Point(264, 48);
			this.lblBEMFCheckFreq.Name = "lblBEMFCheckFreq";
			this.lblBEMFCheckFreq.Size = new System.Drawing.Size(112, 20);
			this.lblBEMFCheckFreq.TabIndex = 43;
			this.lblBEMFCheckFreq.Text = "BEMF Check Freq.";
			this.lblBEMFCheckFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbBEMFCheckFreq
			// 
			this.tbBEMFCheckFreq.Location = new System.Drawing.Point(392, 48);
			this.tbBEMFCheckFreq.Name = "tbBEMFCheckFreq";
			this.tbBEMFCheckFreq.Size = new System.Drawing.Size(64, 20);
			this.tbBEMFCheckFreq.TabIndex = 42;
			this.tbBEMFCheckFreq.Tag = "B-EMF Check Freq";
			this.tbBEMFCheckFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		
			this.tbBEMFCheckFreq.Click += new System.EventHandler(this.Control_Clicked);
			this.tbBEMFCheckFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbBEMFCheckFreq.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbBEMFCheckFreq.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_UShort_Validating);
			// 
			// lbltbBEMFEndFreq
			// 
			this.lbltbBEMFEndFreq.Location = new System.Drawing.Point(264, 80);
			this.lbltbBEMFEndFreq.Name = "lbltbBEMFEndFreq";
			this.lbltbBEMFEndFreq.Size = new System.Drawing.Size(112, 20);
			this.lbltbBEMFEndFreq.TabIndex = 45;
			this.lbltbBEMFEndFreq.Text = "BEMF End Freq.";
			this.lbltbBEMFEndFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbBEMFEndFreq
			// 
			this.tbBEMFEndFreq.Location = new System.Drawing.Point(392, 80);
			this.tbBEMFEndFreq.Name = "tbBEMFEndFreq";
			this.tbBEMFEndFreq.Size = new System.Drawing.Size(64, 20);
			this.tbBEMFEndFreq.TabIndex = 44;
			this.tbBEMFEndFreq.Tag = "B-EMF End Freq";
			this.tbBEMFEndFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		
			this.tbBEMFEndFreq.Click += new System.EventHandler(this.Control_Clicked);
			this.tbBEMFEndFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbBEMFEndFreq.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbBEMFEndFreq.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_UShort_Validating);
			// 
			// lblVoltageIncUnit
			// 
			this.lblVoltageIncUnit.Location = new System.Drawing.Point(216, 144);
			this.lblVoltageIncUnit.Name = "lblVoltageIncUnit";
			this.lblVoltageIncUnit.Size = new System.Drawing.Size(32, 24);
			this.lblVoltageIncUnit.TabIndex = 48;
			this.lblVoltageIncUnit.Text = "V/s";
			this.lblVoltageIncUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblBEMFCheckFreqUnit
			// 
			this.lblBEMFCheckFreqUnit.Location = new System.Drawing.Point(456, 48);
			this.lblBEMFCheckFreqUnit.Name = "lblBEMFCheckFreqUnit";
			this.lblBEMFCheckFreqUnit.Size = new System.Drawing.Size(24, 16);
			this.lblBEMFCheckFreqUnit.TabIndex = 49;
			this.lblBEMFCheckFreqUnit.Text = "Hz";
			this.lblBEMFCheckFreqUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStartFreqUnit
			// 
			this.lblStartFreqUnit.Location = new System.Drawing.Point(216, 48);
			this.lblStartFreqUnit.Name = "lblStartFreqUnit";
			this.lblStartFreqUnit.Size = new System.Drawing.Size(24, 16);
			this.lblStartFreqUnit.TabIndex = 49;
			this.lblStartFreqUnit.Text = "Hz";
			this.lblStartFreqUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbltbBEMFEndFreqUnit
			// 
			this.lbltbBEMFEndFreqUnit.Location = new System.Drawing.Point(456, 80);
			this.lbltbBEMFEndFreqUnit.Name = "lbltbBEMFEndFreqUnit";
			this.lbltbBEMFEndFreqUnit.Size = new System.Drawing.Size(24, 16);
			this.lbltbBEMFEndFreqUnit.TabIndex = 50;
			this.lbltbBEMFEndFreqUnit.Text = "Hz";
			this.lbltbBEMFEndFreqUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFreqIncUnitSub
			// 
			this.lblFreqIncUnitSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFreqIncUnitSub.Location = new System.Drawing.Point(244, 116);
			this.lblFreqIncUnitSub.Name = "lblFreqIncUnitSub";
			this.lblFreqIncUnitSub.Size = new System.Drawing.Size(8, 8);
			this.lblFreqIncUnitSub.TabIndex = 51;
			this.lblFreqIncUnitSub.Text = "2";
			// 
			// tbFreqInc
			// 
			this.tbFreqInc.Location = new System.Drawing.Point(152, 112);
			this.tbFreqInc.Name = "tbFreqInc";
			this.tbFreqInc.Size = new System.Drawing.Size(64, 20);
			this.tbFreqInc.TabIndex = 52;
			this.tbFreqInc.Tag = "Frequency Increment";
			this.tbFreqInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.tbFreqInc.Click += new System.EventHandler(this.Control_Clicked);
			this.tbFreqInc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbFreqInc.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbFreqInc.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// tbVoltInc
			// 
			this.tbVoltInc.Location = new System.Drawing.Point(152, 144);
			this.tbVoltInc.Name = "tbVoltInc";
			this.tbVoltInc.Size = new System.Drawing.Size(64, 20);
			this.tbVoltInc.TabIndex = 53;
			this.tbVoltInc.Tag = "Voltage Increment";
			this.tbVoltInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			
			this.tbVoltInc.Click += new System.EventHandler(this.Control_Clicked);
			this.tbVoltInc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.tbVoltInc.MouseHover += new System.EventHandler(this.MouseHoverToolTip);
			this.tbVoltInc.Validating += new System.ComponentModel.CancelEventHandler(this.TestBox_Float_Validating);
			// 
			// tbAppCtl
			// 
			this.tbAppCtl.Controls.Add(this.BEMFTabPage);
			this.tbAppCtl.Controls.Add(this.FOCPOSTabPage);
			this.tbAppCtl.Controls.Add(this.SCCTabPage);
			this.tbAppCtl.Controls.Add(this.CCTabPage);
			this.tbAppCtl.Controls.Add(this.VCTabPage);
			this.tbAppCtl.Controls.Add(this.SCTabPage);
			this.tbAppCtl.Controls.Add(this.FOCTabPage);

			this.tbAppCtl.Location = new System.Drawing.Point(0, 0);
			this.tbAppCtl.Name = "tbAppCtl";
			this.tbAppCtl.SelectedIndex = 0;
			this.tbAppCtl.Size = new System.Drawing.Size(664, 240);
			this.tbAppCtl.TabIndex = 0;
			// 
			// MotorControlPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(682, 479);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox17);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox15);
			this.Controls.Add(this.tbctl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MotorControlPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DAvE Drive Runtime Control Panel (UART)";
			this.Enter += new System.EventHandler(this.MotorControlPanel_Enter);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ControlPanel_Closing);
			this.tbctl.ResumeLayout(false);
			this.pgGeneral.ResumeLayout(false);
			this.pgGeneral.PerformLayout();
			this.pgAppCtl.ResumeLayout(false);
			this.pgGraphCtl.ResumeLayout(false);
			this.gbGraphicsCtrl.ResumeLayout(false);
			this.gbGraphicsStatus.ResumeLayout(false);
			this.gbGraphSettings.ResumeLayout(false);
			this.gbGraphVarSel.ResumeLayout(false);
			this.gbTriggerMode.ResumeLayout(false);
			this.gbTriggerFlanke.ResumeLayout(false);
			this.gbTriggerFlanke.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.FOCTabPage.ResumeLayout(false);
			this.FOCTabPage.PerformLayout();
			this.SCTabPage.ResumeLayout(false);
			this.SCTabPage.PerformLayout();
			this.VCTabPage.ResumeLayout(false);
			this.VCTabPage.PerformLayout();
			this.CCTabPage.ResumeLayout(false);
			this.CCTabPage.PerformLayout();
			this.SCCTabPage.ResumeLayout(false);
			this.SCCTabPage.PerformLayout();
			this.FOCPOSTabPage.ResumeLayout(false);
			this.FOCPOSTabPage.PerformLayout();
			this.gbFOCPOSRtrAngCal.ResumeLayout(false);
			this.gbFOCPOSRtrAngCal.PerformLayout();
			this.BEMFTabPage.ResumeLayout(false);
			this.BEMFTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStartDutyCycle)).EndInit();
			this.tbAppCtl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
