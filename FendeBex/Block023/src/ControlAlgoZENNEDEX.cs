/*
 * Keeps the ZENNEDEX configuration page's selections in named variables and derives timer,
 * duty-cycle and scaling values from them, drawing each change on the dialog. OnControlEvent
 * routes each control event by page to one of two show handlers, and PutVar triggers a
 * recalculation from outside. The handlers write the raw selection and its dependent flags first,
 * then always call CA_varUpdate, CA_GUIUpdate and CA_ToolTip in that order. The controls show
 * values that CA_varUpdate has just computed, and the tooltips follow the BEMF flag that the
 * handlers set. All state lives in the variables behind GetInt/GetString/SetV, not in fields.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Common;
using Common.UIControls;

namespace FendeBex
{
	public class ControlAlgoZENNEDEX : global::Common.CfgWindow
	{
		#region Declarations

		/// <summary>
		/// Helper bound to this window in the constructor; it is used only at the end of
		/// CA_varUpdate, where PI_Update runs after every derived value has been written.
		/// </summary>
		Common common;
		#endregion
		#region Constructor

		public ControlAlgoZENNEDEX()
		{
			// ModuleName also serves as the caption of the warning box shown when a handler
			// throws.
			ModuleName = "ControlAlgoZENNEDEX";

			common = new Common(this);
		}

		#endregion

		#region Event Handler
		/// <summary>
		/// Page1 events go to the control-algorithm handler and Page2 events to the general
		/// handler, and events from any other page are ignored. The empty string is returned in
		/// every case.
		/// </summary>
		public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
		{
			switch (pageName)
			{
				case "Page1":
					OnShowPageControlAlgorithm(ctrlName, eventType, data);
					break;
				case "Page2":
					OnShowPageGeneral(ctrlName, eventType, data);
					break;
			}
			return ("");
		}

		/// <summary>
		/// varName is ignored, so a change to any variable recomputes the whole derived set.
		/// </summary>
		public override void PutVar(string varName)
		{
			CA_varUpdate();
		}
		#endregion

		#region Show Methods
		/// <summary>
		/// Handles the technique, commutation, start-ramp and prepositioning controls. Any
		/// exception, including a null data on the checkbox, ends in a warning box, and the three
		/// update calls are then skipped.
		/// </summary>
		private void OnShowPageControlAlgorithm(string ctrlName, string eventType, object data)
		{
			try
			{
				switch (ctrlName)
				{
					#region CbControlTechnique

					// The stored selection is changed first, because the switches below read
					// ControlTechnique and CommutationType back from the variables rather than
					// from data.
					case "CbControlTechnique":
						SetV("ControlTechnique", data);

						// Any technique change resets the control panel to default PI and default
						// application settings with the potentiometer off. It also resets the PWM
						// frequency and its mirror to 20.
						SetV("ControlPanelZENNEDEX", "POT_ENABLE", 0);
						SetV("ControlPanelZENNEDEX", "AppDefaultPI", 1);
						SetV("ControlPanelZENNEDEX", "AppUserPI", 0);
						SetV("ControlPanelZENNEDEX", "AppDefault", 1);
						SetV("ControlPanelZENNEDEX", "AppUserDefined", 0);
						SetV("PWMFrequency", 20);
						SetV("PWMFrequencyVal", 20);

						// Hall commutation clears the four sensorless flags and then sets exactly
						// one Hall flag per known technique. An unknown technique hits the default
						// case, which leaves the Hall flags as they were.
						if (GetString("CommutationType") == "Hall Sensor")
						{
							SetInt("VCB", 0);
							SetInt("SCB", 0);
							SetInt("CCB", 0);
							SetInt("SCCB", 0);
							switch (GetString("ControlTechnique"))
							{
								// Block commutation - Hall Sensor

								case "Voltage Control":
									SetInt("VCH", 1);
									SetInt("SCH", 0);
									SetInt("CCH", 0);
									SetInt("SCCH", 0);
									SetString("BlockDiagramImage", "8BitVCH");
									SetString("ImagePI", "8BitSpeedPI");
									// Ramp-up default and value are written as a pair: 1 for Hall
									// voltage control, 500 for Hall speed and speed-inner-current
									// control, 2 and 200 for the sensorless counterparts.
									SetV("ControlPanelZENNEDEX", "RampupTimeDef", 1);
									SetV("ControlPanelZENNEDEX", "RampupTimeVal", 1);
									break;
								case "Speed Control (Trapezoidal)":
									SetInt("VCH", 0);
									SetInt("SCH", 1);
									SetInt("CCH", 0);
									SetInt("SCCH", 0);
									SetString("BlockDiagramImage", "8BitSCH");
									SetString("ImagePI", "8BitSpeedPI");
									SetV("ControlPanelZENNEDEX", "RampupTimeDef", 500);
									SetV("ControlPanelZENNEDEX", "RampupTimeVal", 500);
									break;
								// Current control sets no ramp-up time, so the panel keeps
								// whatever ramp-up value the previous technique left.
								case "Current Control":
									SetInt("VCH", 0);
									SetInt("SCH", 0);
									SetInt("CCH", 1);
									SetInt("SCCH", 0);
									SetString("BlockDiagramImage", "8BitCCH");
									SetString("ImagePI", "8BitSpeedPI");
									break;
								case "Speed Inner Current Control":
									SetInt("VCH", 0);
									SetInt("SCH", 0);
									SetInt("CCH", 0);
									SetInt("SCCH", 1);
									SetString("BlockDiagramImage", "8BitSCCH");
									SetString("ImagePI", "8BitSpeedCurPI");
									SetV("ControlPanelZENNEDEX", "RampupTimeDef", 500);
									SetV("ControlPanelZENNEDEX", "RampupTimeVal", 500);
									break;
								default:
									break;
							}
						}
						else
						{
							// Sensorless path: the Hall flags are cleared before the switch, and
							// each sensorless case writes all four B flags. With no default case,
							// an unknown technique leaves the B flags unchanged.
							SetInt("VCH", 0);
							SetInt("SCH", 0);
							SetInt("CCH", 0);
							SetInt("SCCH", 0);
							switch (GetString("ControlTechnique"))
							{
								// Back EMF - Sensorless

								case "Voltage Control":
									SetInt("VCB", 1);
									SetInt("SCB", 0);
									SetInt("CCB", 0);
									SetInt("SCCB", 0);
									SetString("BlockDiagramImage", "8BitVCB");
									SetString("ImagePI", "8BitSpeedPI");
									SetV("ControlPanelZENNEDEX", "RampupTimeDef", 2);
									SetV("ControlPanelZENNEDEX", "RampupTimeVal", 2);
									break;

								case "Speed Control (Trapezoidal)":
									SetInt("VCB", 0);
									SetInt("SCB", 1);
									SetInt("CCB", 0);
									SetInt("SCCB", 0);
									SetString("BlockDiagramImage", "8BitSCB");
									SetString("ImagePI", "8BitSpeedPI");
									SetV("ControlPanelZENNEDEX", "RampupTimeDef", 200);
									SetV("ControlPanelZENNEDEX", "RampupTimeVal", 200);
									break;

								case "Current Control":
									SetInt("VCB", 0);
									SetInt("SCB", 0);
									SetInt("CCB", 1);
									SetInt("SCCB", 0);
									SetString("BlockDiagramImage", "8BitCCB");
									SetString("ImagePI", "8BitSpeedPI");
									break;

								case "Speed Inner Current Control":
									SetInt("VCB", 0);
									SetInt("SCB", 0);
									SetInt("CCB", 0);
									SetInt("SCCB", 1);
									SetString("BlockDiagramImage", "8BitSCCB");
									SetString("ImagePI", "8BitSpeedCurPI");
									SetV("ControlPanelZENNEDEX", "RampupTimeDef", 200);
									SetV("ControlPanelZENNEDEX", "RampupTimeVal", 200);
									break;
							}
						}

						// Each combined flag is the OR of its Hall and sensorless flag. Because
						// one side was just cleared, this equals the flag of the active
						// commutation type. Only this handler writes the combined flags.
						SetInt("VOLTAGE_CTRL", GetInt("VCH") | GetInt("VCB"));
						SetInt("CURRENT_CTRL", GetInt("CCH") | GetInt("CCB"));
						SetInt("SPEED_CTRL", GetInt("SCH") | GetInt("SCB"));
						SetInt("SPEED_CURRENT_CTRL", GetInt("SCCH") | GetInt("SCCB"));
						// In each gph group, entries 1 to 3 are set to 1 and the rest to 0. The
						// SCC group has eight entries, SC seven, VC six and CC five.
						SetV("ControlPanelZENNEDEX", "gphSCC1", 1);
						SetV("ControlPanelZENNEDEX", "gphSCC2", 1);
						SetV("ControlPanelZENNEDEX", "gphSCC3", 1);
						SetV("ControlPanelZENNEDEX", "gphSCC4", 0);
						SetV("ControlPanelZENNEDEX", "gphSCC5", 0);
						SetV("ControlPanelZENNEDEX", "gphSCC6", 0);
						SetV("ControlPanelZENNEDEX", "gphSCC7", 0);
						SetV("ControlPanelZENNEDEX", "gphSCC8", 0);

						SetV("ControlPanelZENNEDEX", "gphSC1", 1);
						SetV("ControlPanelZENNEDEX", "gphSC2", 1);
						SetV("ControlPanelZENNEDEX", "gphSC3", 1);
						SetV("ControlPanelZENNEDEX", "gphSC4", 0);
						SetV("ControlPanelZENNEDEX", "gphSC5", 0);
						SetV("ControlPanelZENNEDEX", "gphSC6", 0);
						SetV("ControlPanelZENNEDEX", "gphSC7", 0);

						SetV("ControlPanelZENNEDEX", "gphCC1", 1);
						SetV("ControlPanelZENNEDEX", "gphCC2", 1);
						SetV("ControlPanelZENNEDEX", "gphCC3", 1);
						SetV("ControlPanelZENNEDEX", "gphCC4", 0);
						SetV("ControlPanelZENNEDEX", "gphCC5", 0);

						SetV("ControlPanelZENNEDEX", "gphVC1", 1);
						SetV("ControlPanelZENNEDEX", "gphVC2", 1);
						SetV("ControlPanelZENNEDEX", "gphVC3", 1);
						SetV("ControlPanelZENNEDEX", "gphVC4", 0);
						SetV("ControlPanelZENNEDEX", "gphVC5", 0);
						SetV("ControlPanelZENNEDEX", "gphVC6", 0);

						break;
					#endregion

					#region CbCommutationType

					// Same reset and flag logic as the technique handler, plus the HALL/BEMF pair
					// and the two settings booleans, which CA_GUIUpdate and CA_ToolTip read.
					case "CbCommutationType":
						{
							SetV("CommutationType", data);

							SetV("ControlPanelZENNEDEX", "POT_ENABLE", 0);
							SetV("ControlPanelZENNEDEX", "AppDefaultPI", 1);
							SetV("ControlPanelZENNEDEX", "AppUserPI", 0);
							SetV("ControlPanelZENNEDEX", "AppDefault", 1);
							SetV("ControlPanelZENNEDEX", "AppUserDefined", 0);
							SetV("PWMFrequency", 20);
							SetV("PWMFrequencyVal", 20);
							// Any value other than exactly "Hall Sensor" selects the sensorless
							// branch.
							if (GetString("CommutationType") == "Hall Sensor")
							{
								SetInt("HALL", 1);
								SetInt("BEMF", 0);
								// The two settings booleans are always written as opposites,
								// matching HALL and BEMF.
								SetV("BC_HALL_Settings", true);
								SetV("BC_BEMF_Settings", false);
								SetInt("VCB", 0);
								SetInt("SCB", 0);
								SetInt("CCB", 0);
								SetInt("SCCB", 0);
								switch (GetString("ControlTechnique"))
								{
									// Block commutation - Hall Sensor

									case "Voltage Control":
										SetInt("VCH", 1);
										SetInt("SCH", 0);
										SetInt("CCH", 0);
										SetInt("SCCH", 0);
										SetString("BlockDiagramImage", "8BitVCH");
										SetString("ImagePI", "8BitSpeedPI");
										SetV("ControlPanelZENNEDEX", "RampupTimeDef", 1);
										SetV("ControlPanelZENNEDEX", "RampupTimeVal", 1);
										break;
									case "Speed Control (Trapezoidal)":
										SetInt("VCH", 0);
										SetInt("SCH", 1);
										SetInt("CCH", 0);
										SetInt("SCCH", 0);
										SetString("BlockDiagramImage", "8BitSCH");
										SetString("ImagePI", "8BitSpeedPI");
										SetV("ControlPanelZENNEDEX", "RampupTimeDef", 500);
										SetV("ControlPanelZENNEDEX", "RampupTimeVal", 500);
										break;
									case "Current Control":
										SetInt("VCH", 0);
										SetInt("SCH", 0);
										SetInt("CCH", 1);
										SetInt("SCCH", 0);
										SetString("BlockDiagramImage", "8BitCCH");
										SetString("ImagePI", "8BitSpeedPI");
										break;
									case "Speed Inner Current Control":
										SetInt("VCH", 0);
										SetInt("SCH", 0);
										SetInt("CCH", 0);
										SetInt("SCCH", 1);
										SetString("BlockDiagramImage", "8BitSCCH");
										SetString("ImagePI", "8BitSpeedCurPI");
										SetV("ControlPanelZENNEDEX", "RampupTimeDef", 500);
										SetV("ControlPanelZENNEDEX", "RampupTimeVal", 500);
										break;
									default:
										break;
								}
							}
							else
							{
								SetInt("HALL", 0);
								SetInt("BEMF", 1);
								SetV("BC_BEMF_Settings", true);
								SetV("BC_HALL_Settings", false);

								SetInt("VCH", 0);
								SetInt("SCH", 0);
								SetInt("CCH", 0);
								SetInt("SCCH", 0);
								// The technique is re-applied with the stored ControlTechnique, so
								// switching commutation keeps the chosen technique but moves its
								// flag to the other set. For example, SCH becomes SCB and the
								// ramp-up changes from 500 to 200.
								switch (GetString("ControlTechnique"))
								{
									// Back EMF - Sensorless

									case "Voltage Control":
										SetInt("VCB", 1);
										SetInt("SCB", 0);
										SetInt("CCB", 0);
										SetInt("SCCB", 0);
										SetString("BlockDiagramImage", "8BitVCB");
										SetString("ImagePI", "8BitSpeedPI");
										SetV("ControlPanelZENNEDEX", "RampupTimeDef", 2);
										SetV("ControlPanelZENNEDEX", "RampupTimeVal", 2);
										break;
									case "Speed Control (Trapezoidal)":
										SetInt("VCB", 0);
										SetInt("SCB", 1);
										SetInt("CCB", 0);
										SetInt("SCCB", 0);
										SetString("BlockDiagramImage", "8BitSCB");
										SetString("ImagePI", "8BitSpeedPI");
										SetV("ControlPanelZENNEDEX", "RampupTimeDef", 200);
										SetV("ControlPanelZENNEDEX", "RampupTimeVal", 200);
										break;
									case "Current Control":
										SetInt("VCB", 0);
										SetInt("SCB", 0);
										SetInt("CCB", 1);
										SetInt("SCCB", 0);
										SetString("BlockDiagramImage", "8BitCCB");
										SetString("ImagePI", "8BitSpeedPI");
										break;
									case "Speed Inner Current Control":
										SetInt("VCB", 0);
										SetInt("SCB", 0);
										SetInt("CCB", 0);
										SetInt("SCCB", 1);
										SetString("BlockDiagramImage", "8BitSCCB");
										SetString("ImagePI", "8BitSpeedCurPI");
										SetV("ControlPanelZENNEDEX", "RampupTimeDef", 200);
										SetV("ControlPanelZENNEDEX", "RampupTimeVal", 200);
										break;
								}
							}
							// The gph defaults are applied here as well, so either combo box
							// leaves the panel with the same graph flag layout.
							SetV("ControlPanelZENNEDEX", "gphSCC1", 1);
							SetV("ControlPanelZENNEDEX", "gphSCC2", 1);
							SetV("ControlPanelZENNEDEX", "gphSCC3", 1);
							SetV("ControlPanelZENNEDEX", "gphSCC4", 0);
							SetV("ControlPanelZENNEDEX", "gphSCC5", 0);
							SetV("ControlPanelZENNEDEX", "gphSCC6", 0);
							SetV("ControlPanelZENNEDEX", "gphSCC7", 0);
							SetV("ControlPanelZENNEDEX", "gphSCC8", 0);

							SetV("ControlPanelZENNEDEX", "gphSC1", 1);
							SetV("ControlPanelZENNEDEX", "gphSC2", 1);
							SetV("ControlPanelZENNEDEX", "gphSC3", 1);
							SetV("ControlPanelZENNEDEX", "gphSC4", 0);
							SetV("ControlPanelZENNEDEX", "gphSC5", 0);
							SetV("ControlPanelZENNEDEX", "gphSC6", 0);
							SetV("ControlPanelZENNEDEX", "gphSC7", 0);

							SetV("ControlPanelZENNEDEX", "gphCC1", 1);
							SetV("ControlPanelZENNEDEX", "gphCC2", 1);
							SetV("ControlPanelZENNEDEX", "gphCC3", 1);
							SetV("ControlPanelZENNEDEX", "gphCC4", 0);
							SetV("ControlPanelZENNEDEX", "gphCC5", 0);

							SetV("ControlPanelZENNEDEX", "gphVC1", 1);
							SetV("ControlPanelZENNEDEX", "gphVC2", 1);
							SetV("ControlPanelZENNEDEX", "gphVC3", 1);
							SetV("ControlPanelZENNEDEX", "gphVC4", 0);
							SetV("ControlPanelZENNEDEX", "gphVC5", 0);
							SetV("ControlPanelZENNEDEX", "gphVC6", 0);

						}
						break;
					#endregion

					#region CbStartRamp

					// data is stored as it arrives; CA_GUIUpdate then writes it back to the combo
					// box.
					case "CbStartRamp":
						SetV("StartRamp", data);
						break;
					#endregion

					#region ChkboxPrepositioning

					case "ChkboxPrepositioning":
						// A checkbox passes a bool, and bool.ToString gives "True" or "False", so
						// the comparison maps the state to 1 or 0.
						if (data.ToString() == "True")
							SetInt("Prepositioning", 1);
						else
							SetInt("Prepositioning", 0);
						break;

					#endregion
				}

				// CA_varUpdate must run before CA_GUIUpdate, because the GUI update and the PI
				// update read the values it derives.
				CA_varUpdate();
				CA_GUIUpdate();
				CA_ToolTip();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Handles the compiler radio buttons and the PWM frequency box, then runs the same three
		/// updates as the algorithm page.
		/// </summary>
		private void OnShowPageGeneral(string ctrlName, string eventType, object data)
		{
			try
			{

				switch (ctrlName)
				{
					#region optKeil

					// The two compiler flags are always written as a pair, so exactly one of them
					// is 1 after either radio button is clicked.
					case "optKeil":
						{
							SetInt("KeilCompiler", 1);
							SetInt("TaskingCompiler", 0);
						}
						break;
					#endregion

					#region optTasking

					case "optTasking":
						{
							SetInt("TaskingCompiler", 1);
							SetInt("KeilCompiler", 0);
						}
						break;
					#endregion

					#region txtPWMGenPWMFreq

					// The entered value is checked against PWMMin and PWMMax before either PWM
					// variable changes.
					case "txtPWMGenPWMFreq":
						// Check the valid range
						if (ValidateMinMax(GetFloat("PWMMin"), GetFloat("PWMMax"), data, "txtPWMGenPWMFreq", "PWMFrequencyVal", ""))
						{
							SetV("PWMFrequency", data);
							SetV("PWMFrequencyVal", data);
						}
						else
						{
							MessageBox.Show("Enter Value with in Range [" + GetFloat("PWMMin").ToString() + " - " + GetFloat("PWMMax").ToString() + "] kHz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
							// On an out-of-range entry the method returns before the updates, so
							// the text box is not redrawn from the stored frequency.
							return;
						}
						break;
					#endregion
				}

				CA_varUpdate();
				CA_GUIUpdate();
				CA_ToolTip();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

		#region Variables
		/// <summary>
		/// Copies each motor parameter into its *Val mirror through a getter of that parameter's
		/// type. CA_varUpdate reads NomVoltageVal, NomSpeedVal and PolePairsVal, so this must run
		/// first.
		/// </summary>
		private void Motor_varUpdate()
		{
			SetV("ControlAlgoZENNEDEX", "MotorTypeVal", GetString("ControlAlgoZENNEDEX", "MotorType"));
			SetV("ControlAlgoZENNEDEX", "NomVoltageVal", GetInt("ControlAlgoZENNEDEX", "NomVoltage"));
			SetV("ControlAlgoZENNEDEX", "NomSpeedVal", GetInt("ControlAlgoZENNEDEX", "NomSpeed"));
			SetV("ControlAlgoZENNEDEX", "PolePairsVal", GetInt("ControlAlgoZENNEDEX", "PolePairs"));
			SetV("ControlAlgoZENNEDEX", "NomCurrentVal", GetFloat("ControlAlgoZENNEDEX", "NomCurrent"));
			SetV("ControlAlgoZENNEDEX", "NomTorqueVal", GetFloat("ControlAlgoZENNEDEX", "NomTorque"));
			SetV("ControlAlgoZENNEDEX", "PhaseResistanceVal", GetFloat("ControlAlgoZENNEDEX", "PhaseResistance"));
			SetV("ControlAlgoZENNEDEX", "PhaseInductanceVal", GetFloat("ControlAlgoZENNEDEX", "PhaseInductance"));
			SetV("ControlAlgoZENNEDEX", "BEMFConstantVal", GetFloat("ControlAlgoZENNEDEX", "BEMFConstant"));
			SetV("ControlAlgoZENNEDEX", "TorqueConstantVal", GetFloat("ControlAlgoZENNEDEX", "TorqueConstant"));
			SetV("ControlAlgoZENNEDEX", "MInertiaVal", GetDouble("ControlAlgoZENNEDEX", "MInertia"));
			SetV("ControlAlgoZENNEDEX", "MechTimeConstantVal", GetFloat("ControlAlgoZENNEDEX", "MechTimeConstant"));
		}
		#endregion

		#region GUIUpdate
		/// <summary>
		/// Writes the stored variables into the controls. Only FrmBEMFTechnique's visibility
		/// depends on state, and it is shown only when BEMF is 1.
		/// </summary>
		private void CA_GUIUpdate()
		{
			ComboBox("CbControlTechnique").Value = GetString("ControlTechnique");
			ComboBox("CbCommutationType").Value = GetString("CommutationType");

			Picture("PicBlockDiagram").Image = GetString("BlockDiagramImage");

			GroupBox("FrmBEMFTechnique").Visible = ((GetInt("BEMF") == 1) ? true : false);
			ComboBox("CbStartRamp").Value = GetString("StartRamp");
			CheckBox("ChkboxPrepositioning").Value = ((GetInt("Prepositioning") == 1) ? true : false);

			RadioButton("optKeil").Value = ((GetInt("KeilCompiler") == 1) ? true : false);
			RadioButton("optTasking").Value = ((GetInt("TaskingCompiler") == 1) ? true : false);
			// The PWM box shows PWMFrequency as a float string, for example "20" after a reset.
			TextBox("txtPWMGenPWMFreq").Text = GetFloat("PWMFrequency").ToString();
			ComboBox("CbPWMGenCPUFreq").Value = GetFloat("CPUFrequency").ToString();
		}
		#endregion

		#region varUpdate
		/// <summary>
		/// Derives the compiler switches, PWM timer counts, duty limits, byte-split frequency
		/// constants, commutation constant, speed resolution and mode booleans, in the order shown,
		/// because later lines read values written by earlier ones.
		/// </summary>
		private void CA_varUpdate()
		{
			Motor_varUpdate();

			// Only a KeilCompiler value of exactly 1 takes this branch, and any other value takes
			// the Tasking branch. Keildv is written only here and Taskingdv only in the else
			// branch.
			if (GetInt("ControlAlgoZENNEDEX", "KeilCompiler") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "Keildv", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
				SetV("ControlAlgoZENNEDEX", "KEIL_COMPILER", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
				SetV("ControlAlgoZENNEDEX", "KEIL", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
				SetV("ControlAlgoZENNEDEX", "Tasking_COMPILER", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));
				SetV("ControlAlgoZENNEDEX", "Tasking", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));
				// FOC_KEIL8 is true only in the Keil branch, and Compoption and Compileroption
				// name the same compiler.
				SetV("ControlAlgoZENNEDEX", "FOC_KEIL8", true);
				SetV("Compoption", "Keil");
			    SetV("Compileroption", "Keil");
			}
			else
			{
				SetV("ControlAlgoZENNEDEX", "Taskingdv", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));
				SetV("ControlAlgoZENNEDEX", "Tasking_COMPILER", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));
				SetV("ControlAlgoZENNEDEX", "Tasking", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));
				SetV("ControlAlgoZENNEDEX", "KEIL_COMPILER", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
				SetV("ControlAlgoZENNEDEX", "KEIL", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
				SetV("ControlAlgoZENNEDEX", "FOC_KEIL8", false);
				SetV("Compoption", "Tasking");
			    SetV("Compileroption", "Tasking");
			}

			// These two booleans read the KEIL and Tasking mirrors written just above, so they
			// follow the compiler flags.
			SetV("ControlAlgoZENNEDEX", "Taskingcg", (GetInt("ControlAlgoZENNEDEX", "Tasking") == 1) ? true : false);
			SetV("ControlAlgoZENNEDEX", "KEILcg", (GetInt("ControlAlgoZENNEDEX", "KEIL") == 1) ? true : false);

			// Every branch writes GraphRate 10 and SwitchCounter 1, so the result does not depend
			// on which mode flag is set.
			if (GetInt("VCH") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}
			else if (GetInt("SCH") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}
			else if (GetInt("CCH") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}
			else if (GetInt("SCCH") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}
			else if (GetInt("SCCB") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}
			else if (GetInt("SCB") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}
			else if (GetInt("CCB") == 1)
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}
			else
			{
				SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
				SetV("ControlAlgoZENNEDEX", "SwitchCounter", 1);
			}

			// PWMFrequencyVal is in kHz, so 1000 / f gives the period in microseconds. The reset
			// value of 20 gives 50.
			SetV("ControlAlgoZENNEDEX", "PWMTime", 1000 / GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"));
			// The period is multiplied by CPUFrequency, truncated, and reduced by 1. For a
			// CPUFrequency of 24 and PWMTime 50, this gives 1200 - 1 = 1199.
			SetV("ControlAlgoZENNEDEX", "T13Count", ((int)(GetFloat("ControlAlgoZENNEDEX", "CPUFrequency") * GetFloat("ControlAlgoZENNEDEX", "PWMTime"))) - 1);
			// The minimum duty is 2 % of T13Count, truncated. For 1199 this is 23.98, which
			// becomes 23.
			SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MIN", ((int)(0.02 * GetInt("ControlAlgoZENNEDEX", "T13Count"))));
			// At 20 kHz, 66000 / 20 = 3300. T13Period is then 3299 formatted as four hex digits,
			// "0x0CE3".
			SetV("ControlAlgoZENNEDEX", "PULSE_PERIOD", ((int)(66000 / GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"))));
			SetV("ControlAlgoZENNEDEX", "T13Period", "0x" + (GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD") - 1).ToString("X4"));
			SetV("ControlAlgoZENNEDEX", "PP", GetInt("ControlAlgoZENNEDEX", "PolePairsVal"));
			SetV("ControlAlgoZENNEDEX", "GUI_PP", GetInt("ControlAlgoZENNEDEX", "PolePairsVal"));
			// There are six commutation steps per pole pair. Four pole pairs give PP_FACTOR 24 and
			// INDEX_LIMIT 23.
			SetV("ControlAlgoZENNEDEX", "PP_FACTOR", 6 * GetInt("ControlAlgoZENNEDEX", "PP"));
			SetV("ControlAlgoZENNEDEX", "INDEX_LIMIT", (GetInt("ControlAlgoZENNEDEX", "PP_FACTOR") - 1));
			// T13_TIME is 2000 divided by the product of the PWM frequency and T12Clk, truncated
			// to int.
			SetV("ControlAlgoZENNEDEX", "T13_TIME", (int)(2000 / (GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * GetFloat("ControlAlgoZENNEDEX", "T12Clk"))));
			// N_V scales NomVoltageVal by 2^15 over T13Count and is stored as a double. For 24 and
			// 1199 this is 786432 / 1199, about 655.9.
			SetV("ControlAlgoZENNEDEX", "N_V", (GetInt("ControlAlgoZENNEDEX", "NomVoltageVal") * System.Math.Pow(2, 15) / GetInt("ControlAlgoZENNEDEX", "T13Count")));
			// This uses integer division, so a T13Count of 1199 gives 5. The scale is clamped to
			// at least 1, which only matters when T13Count exceeds 6600.
			if ((6600 / GetInt("ControlAlgoZENNEDEX", "T13Count")) < 1)
				SetV("ControlAlgoZENNEDEX", "GUI_SPEED_SCALE", 1);
			else
				SetV("ControlAlgoZENNEDEX", "GUI_SPEED_SCALE", (6600 / GetInt("ControlAlgoZENNEDEX", "T13Count")));
			SetV("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD", GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD"));
			// X4 pads to four digits. For 3300, "0CE4" gives the low byte "0xE4" from characters
			// 2–3 and the high byte "0x0C" from characters 0–1. The split holds for values up to
			// 0xFFFF.
			SetV("ControlAlgoZENNEDEX", "PULSE_PERIOD_HEX", GetInt("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD").ToString("X4"));
			SetV("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD_L", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_PERIOD_HEX").Substring(2, 2));
			SetV("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD_H", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_PERIOD_HEX").Substring(0, 2));
			// The frequency is converted to Hz: 20 kHz gives 20000, or "4E20", split into "0x20"
			// low and "0x4E" high.
			SetV("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY", (int)(GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 1000));
			SetV("ControlAlgoZENNEDEX", "PULSE_FREQUENCY_HEX", GetInt("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY").ToString("X4"));
			SetV("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY_L", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_FREQUENCY_HEX").Substring(2, 2));
			SetV("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY_H", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_FREQUENCY_HEX").Substring(0, 2));

			// With Hall sensors the maximum duty is the full T13Count. Sensorless operation uses a
			// reduced limit.
			if (GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
				SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", GetInt("ControlAlgoZENNEDEX", "T13Count"));
			else
			{
				// The stock motor always gets 92.5 % of T13Count. For 1199 this is 1109.075,
				// truncated to 1109.
				if (GetString("ControlAlgoZENNEDEX", "MotorMake") == GetString("ControlAlgoZENNEDEX", "DefaultMotor"))
					SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", (int)(0.925 * GetInt("ControlAlgoZENNEDEX", "T13Count")));
				else
				{
					// Other motors give up a fixed 100 counts once 5 % of T13Count exceeds 100.
					// For example, 2399 gives 2299, while 1199 (5 % is 59) falls back to 92.5 %.
					if (((int)(0.05 * GetInt("ControlAlgoZENNEDEX", "T13Count"))) > 100)
					{
						SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", (GetInt("ControlAlgoZENNEDEX", "T13Count") - 100));
					}
					else
					{
						SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", (int)(0.925 * GetInt("ControlAlgoZENNEDEX", "T13Count")));
					}
				}

			}
			// The frequency in Hz is squared, truncated, then divided by 384 as an integer. At 20
			// kHz, 400000000 / 384 = 1041666, shown as "0x000FE502" by the eight-digit format.
			SetV("ControlAlgoZENNEDEX", "COMMUTATION_HEX", ((int)System.Math.Pow((GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 1000), 2)) / 384);
			SetV("ControlAlgoZENNEDEX", "COMMUTATION_ANGLE", "0x" + GetInt("ControlAlgoZENNEDEX", "COMMUTATION_HEX").ToString("X8"));

			// Below 30000 rpm the resolution is 6600 / T13Count. Otherwise the larger of that
			// value and NomSpeedVal / 30000 is used. For example, T13Count 1199 and 60000 rpm give
			// 5.50 against 2.0, so 5.50 is kept.
			if (GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") < 30000)
			{
				SetV("ControlAlgoZENNEDEX", "SpeedRes", (6600.0) / GetInt("ControlAlgoZENNEDEX", "T13Count"));
			}
			else if ((6600.0 / GetInt("ControlAlgoZENNEDEX", "T13Count")) < (GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / 30000.0))
			{
				SetV("ControlAlgoZENNEDEX", "SpeedRes", (GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / 30000.0));
			}
			else
			{
				SetV("ControlAlgoZENNEDEX", "SpeedRes", (6600.0) / GetInt("ControlAlgoZENNEDEX", "T13Count"));
			}

			// Each mode boolean is true only when its integer flag is exactly 1, so at most one
			// Hall and one sensorless boolean can be true after the handlers run.
			SetV("ControlAlgoZENNEDEX", "V_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "VCH") == 1 ? true : false));
			SetV("ControlAlgoZENNEDEX", "V_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "VCB") == 1 ? true : false));
			SetV("ControlAlgoZENNEDEX", "S_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "SCH") == 1 ? true : false));
			SetV("ControlAlgoZENNEDEX", "S_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "SCB") == 1 ? true : false));
			SetV("ControlAlgoZENNEDEX", "C_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "CCH") == 1 ? true : false));
			SetV("ControlAlgoZENNEDEX", "C_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "CCB") == 1 ? true : false));
			SetV("ControlAlgoZENNEDEX", "SC_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "SCCH") == 1 ? true : false));
			SetV("ControlAlgoZENNEDEX", "SC_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "SCCB") == 1 ? true : false));
			// Prepositioning is passed on as 0 or 1 even under Hall commutation, where its group
			// box is hidden.
			SetV("ControlAlgoZENNEDEX", "ENABLE_PREPOSITIONING", GetInt("ControlAlgoZENNEDEX", "Prepositioning"));

			// The PI update runs last so that it sees every value written above.
			common.PI_Update();
		}
		#endregion

		#region ToolTip
		/// <summary>
		/// The tooltips follow the same BEMF flag that controls the group box's visibility in
		/// CA_GUIUpdate, so they explain why the startup controls are hidden under Hall
		/// commutation.
		/// </summary>
		private void CA_ToolTip()
		{
			if (GetInt("BEMF") == 1)
			{
				GroupBox("FrmBEMFTechnique").ToolTip = "Configure for Motor Startup condition";
				ComboBox("CbStartRamp").ToolTip = "Select the Start ramp method";
				CheckBox("ChkboxPrepositioning").ToolTip = "Select for Prepositioning enable/disable method";
			}
			else
			{
				GroupBox("FrmBEMFTechnique").ToolTip = "Disabled as Sensorless Control Method is not selected";
				ComboBox("CbStartRamp").ToolTip = "Disabled as Sensorless Control Method is not selected";
				CheckBox("ChkboxPrepositioning").ToolTip = "Disabled as Sensorless Control Method is not selected";
			}
		}
		#endregion
	}
}
