/*
 * Builds a project options dialog at run time from two XML definitions,
 * Compiler\<compilerName>.xml and Target\<targetName>.xml under the application path. Each Group
 * becomes a tab page and each of its child nodes a column. Each variable node becomes a label with
 * a combo box (Options), a range-checked text box (Range) or a plain text box. Controls are named
 * after the variable, and that name keys the IDEVar entries in the active project's VarMap, which
 * supply initial values and receive edits on Apply. Apply validates the range boxes, writes all
 * values back, marks the project changed if any differ, clears isCancelled and closes. Load errors
 * are logged rather than thrown, so the dialog can open with only the tabs built before the
 * failure.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using static NormeMex.IDECommon;

namespace NormeMex
{
	/// <summary>
	/// The Compiler Settings GUI dialog
	/// </summary>
	public class frmConfigDlg : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private string compilerName;
		private string targetName;

		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tabSetting;

		/// <summary>
		/// Saving file or not
		/// </summary>
		public bool isCancelled	= true;

		/// <summary>
		/// Kept in the Tag of range text boxes for ValidateInputs; plain text boxes have a null
		/// Tag, which is how the two are told apart. An empty max means no upper bound.
		/// </summary>
		private struct RangeProperties
		{
			public string format;
			public string min;
			public string max;
			
			public RangeProperties(string paraFormat, string paraMin, string paraMax)
			{
				format	= paraFormat;
				min		= paraMin;
				max		= paraMax;
			}
		}

		#region Constant values for Compiler Settings GUI
		private const string	HEIGHT				= "Height";
		private const string	WIDTH				= "Width";
		/// <summary>
		/// Layout grid: each column starts at y 15, each input sits 20 below its label, and each
		/// variable moves down 55. For example, the first label is at 15, its box at 35, and the
		/// next label at 70.
		/// </summary>
		private const int		TopStart			= 15;
		private const int		LeftStart			= 10;
		private const int		HeightDiff			= 55;
		private const int		LabelCtrlHeightDiff	= 20;
		private const int		ControlHeight		= 20;
		private const int		DefaultWinHeight	= 480;
		private const int		DefaultWinWidth		= 624;
		#endregion	/* Constants */

		/// <summary>
		/// Contructor - the compiler settings dialog
		/// </summary>
		/// <param name="ParamCompilerName">Compiler Name</param>
		/// <param name="ParamTargetName">Target Name</param>
		public frmConfigDlg(string ParamCompilerName, string ParamTargetName)
		{
			// Controls must exist before SettingsBuildGUI adds tab pages to tabSetting.
			InitializeComponent();
			// Requires an active project, whose VarMap is also used to fill and save every
			// control.
			this.Text		= "Project Options - " + IDEWorkSpace.SingleInstance.ActiveProject.ProjectName;
			compilerName	= ParamCompilerName;
			targetName		= ParamTargetName;
			SettingsBuildGUI();
		}

		#region Dispose
		/// <summary>
		/// For disposing
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion	/* Dispose */

		#region InitializeComponent
		/// <summary>
		/// Designer generated code.
		/// </summary>
		private void InitializeComponent()
		{			
			ResourceManager resources = 
				new ResourceManager(typeof(frmConfigDlg));
			this.tabSetting			= new System.Windows.Forms.TabControl();
			this.btnApply			= new System.Windows.Forms.Button();
			this.btnCancel			= new System.Windows.Forms.Button();
			
			this.SuspendLayout();
			// 
			// tabSetting
			// 
			this.tabSetting.Location	= new System.Drawing.Point(32, 24);
			this.tabSetting.Name		= "tabSetting";
			this.tabSetting.SelectedIndex	= 0;
			this.tabSetting.Size		= new System.Drawing.Size(544, 360);
			this.tabSetting.TabIndex	= 0;
			// 
			// btnApply
			// 
			this.btnApply.Location	= new System.Drawing.Point(368, 395);
			this.btnApply.Name		= "btnApply";
			this.btnApply.Size		= new System.Drawing.Size(88, 29);
			this.btnApply.TabIndex	= 1;
			this.btnApply.Text		= "&Apply";
			this.btnApply.Click		+= new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult	= System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location		= new System.Drawing.Point(492, 395);
			this.btnCancel.Name			= "btnCancel";
			this.btnCancel.Size			= new System.Drawing.Size(88, 29);
			this.btnCancel.TabIndex		= 2;
			this.btnCancel.Text			= "&Cancel";
			this.btnCancel.Click		+=new System.EventHandler(this.btnCancel_Click);
			// 
			// frmConfigDlg
			// 
			this.AutoScaleBaseSize	= new System.Drawing.Size(5, 13);
			this.CancelButton		= this.btnCancel;
			this.ClientSize			= new System.Drawing.Size(616, 453);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabSetting);
			this.FormBorderStyle	= System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon				= ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox		= false;
			this.MinimizeBox		= false;
			this.Name				= "frmConfigDlg";
			this.ShowInTaskbar		= false;
			this.StartPosition		= System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text				= "Project Options";
			this.ResumeLayout(false);
		}
		#endregion	/* InitializeComponent */

		/// <summary>
		/// Create the relevant GUI for the compiler
		/// </summary>
		private void SettingsBuildGUI()
		{
			XmlNode rootNode;
			XmlDocument doc	= new XmlDocument();
			try
			{
				XmlTextReader reader = new XmlTextReader(Common.AppPath() + "\\Compiler\\" + compilerName + ".xml");
				// With no resolver, the reader does not fetch external resources referenced by the
				// XML.
				reader.XmlResolver	= null;
				doc.Load(reader);
				
				rootNode	= doc.SelectSingleNode("/Compilerdef/Variables");
				// Window size comes from the Height and Width attributes on
				// /Compilerdef/Variables. A non-numeric value makes Convert throw, and the catch
				// below handles it.
				if (Common.AttributeExists(rootNode, HEIGHT))
				{
					this.Height	= Convert.ToInt32(rootNode.Attributes[HEIGHT].Value.Trim());
				}
				else
				{
					this.Height	= DefaultWinHeight;
				}

				if(Common.AttributeExists(rootNode, WIDTH))
				{
					this.Width	= Convert.ToInt32(rootNode.Attributes[WIDTH].Value.Trim());
				}
				else
				{
					this.Width	= DefaultWinWidth;
				}
				// With the default 624x480 window, the tab control becomes 574x380 and both
				// buttons move to top 410.
				tabSetting.Top		= 20;
				tabSetting.Left		= 20;
				tabSetting.Width	= Width-50;
				tabSetting.Height	= Height-100;

				btnApply.Top		= tabSetting.Height+30;
				btnCancel.Top		= tabSetting.Height+30;

				// Compiler tabs are added first. The same XmlDocument is then reloaded with the
				// target file, whose groups are appended as further tabs.
				DisplayTabPages(doc, reader, Settings.CompilerSetting);
				reader.Close();
				
				reader	= new XmlTextReader(Common.AppPath() + "\\Target\\" + targetName + ".xml");
				reader.XmlResolver	= null;
				doc.Load(reader);
				DisplayTabPages(doc, reader, Settings.TargetSetting);
			}
			catch(Exception exception)
			{
				// Tabs added before the failure stay in the dialog.
				frmMainMDI.instance.compilerLog.LogMessage(exception.Message, true);
			}
		}

		/// <summary>
		/// Display tab pages of the setting dialog
		/// </summary>
		/// <param name="ParamDoc">XMLDocument</param>
		/// <param name="Paramreader">XMLReader</param>
		/// <param name="paramSetting">Setting(Compiler and Target)</param>
		public void DisplayTabPages(XmlDocument ParamDoc, XmlTextReader Paramreader, Settings paramSetting)
		{
			int					left	= 0;
			int					top										= 0;
			String				defaultValue	= "";
			String				visible			= "";
			String				name			= "";
			String				text			= "";
			
			// Each variable Name in the XML must have an entry here; a missing one makes the later
			// .varValue access throw.
			Hashtable varMap						= IDEWorkSpace.SingleInstance.ActiveProject.VarMap;

			XmlNodeList groupNodeList				= null;
			// Compiler files keep groups under /Compilerdef, target files under /Target.
			if (paramSetting == Settings.CompilerSetting)
				groupNodeList						= ParamDoc.SelectNodes("/Compilerdef/Variables/Group");
			else
				groupNodeList						= ParamDoc.SelectNodes("/Target/Variables/Group");

			foreach (XmlNode groupNode in groupNodeList)
			{
				TabPage page		= new TabPage();
				page.Text			= groupNode.Attributes["Text"].Value;
				
				int totalCols		= groupNode.ChildNodes.Count;
				int colCount		= 0;
					
				foreach (XmlNode columnNode in groupNode)
				{
					int width;
					if (Common.AttributeExists(columnNode, "Width"))
					{
						width		= int.Parse(columnNode.Attributes["Width"].Value);
					}
					else
					{
						// Without a Width attribute the tab width is shared evenly. For example,
						// 574 / 2 columns - 10 = 277, so the second column's left is 10 + 277 =
						// 287.
						width		= (tabSetting.Width / totalCols) - LeftStart;
					}

					// Each column restarts at the top and is offset horizontally by its index
					// times the column width.
					top			= TopStart;
					left		= LeftStart + (width * colCount);
					
					foreach (XmlNode varNode in columnNode)
					{
						#region + Get XML Values from variable nodes
						// Reset for every variable so attributes from the previous node do not
						// carry over when absent.
						String format											= String.Empty;
						String	length											= String.Empty;
						String	max												= String.Empty;
						name												= String.Empty;
						text												= String.Empty;
						defaultValue										= String.Empty;
						visible												= String.Empty;
						
						// Attributes other than Text, Name, Default and Visible are ignored.
						for(int varAttributeNo = 0; varAttributeNo < varNode.Attributes.Count; ++varAttributeNo)
						{
							switch (varNode.Attributes[varAttributeNo].Name)
							{
								case "Text":		text				= varNode.Attributes[varAttributeNo].Value;
									break;

								case "Name":		name				= varNode.Attributes[varAttributeNo].Value;
									break;

								case "Default":		defaultValue		= varNode.Attributes[varAttributeNo].Value;
									break;

								case "Visible":		visible				= varNode.Attributes[varAttributeNo].Value;
									break;
							}
						}
						#endregion

						// Only the first child decides the control type; a child named neither
						// Options nor Range produces no control.
						if(varNode.ChildNodes.Count > 0)
						{
							XmlNode childNode	= varNode.ChildNodes[0];
							switch(childNode.Name)
							{
								case "Options":
									#region Build Label and Combo box
									Label	cmdLabel			= new Label();
									SetLabelProperties(cmdLabel, text, top, left);
								
									ComboBox concCombo			= new ComboBox();
									concCombo.DropDownStyle		= ComboBoxStyle.DropDownList;
									SetComboProperties(concCombo, name, top, left);
									
									// Maps each option's Value (key) to its Text. It is stored in
									// the combo's Tag so Apply can turn the selected text back
									// into the stored Value.
									NameValueCollection dataColl = new NameValueCollection();
									top									= top + HeightDiff;
									foreach (XmlNode optionNode in childNode)
									{
										if(optionNode.Name=="Option")
										{
											concCombo.Items.Add(optionNode.Attributes["Text"].Value);
											dataColl.Add(optionNode.Attributes["Value"].Value,optionNode.Attributes["Text"].Value);
											
											string val			= optionNode.Attributes["Value"].Value.Trim();
											string curVal		= ((IDEVar)(varMap[concCombo.Name])).varValue;

											// The option whose trimmed Value equals the variable's
											// current value is preselected; if none matches, the
											// combo starts with no selection.
											if (curVal == val)
											{
												concCombo.Text	= optionNode.Attributes["Text"].Value;
											}
										}
										else
										{
											// A non-Option child aborts the whole build;
											// SettingsBuildGUI catches and logs it.
											throw new Exception("Expecing attribute Option in Options(Line no. " +
												Paramreader.LineNumber + ")");
										}
									}
									concCombo.Tag			= dataColl;

									page.Controls.Add(cmdLabel);
									page.Controls.Add(concCombo);
									concCombo				= null;
									cmdLabel				= null;
									#endregion /* Label and Combo box */
									break;
								
								case "Range":
									#region Build Label and Range box
									// Range defaults: format {X}, minimum "0" (held in length),
									// and an empty max meaning no upper limit.
									format							= String.Empty;
									length = max					= String.Empty;
							
									if (Common.AttributeExists(childNode, "Format"))
									{
										format						= childNode.Attributes["Format"].Value;
									}
									else
									{
										format						= "{X}";
									}

									if (Common.AttributeExists(childNode, "Min"))
									{
										length						= childNode.Attributes["Min"].Value;
									}
									else
									{
										length						= "0";
									}

									if (Common.AttributeExists(childNode, "Max"))
									{
										max							= childNode.Attributes["Max"].Value;
									}

									Label lbl						= new Label();
									SetLabelProperties(lbl, text, top, left);
						
									TextBox txtBox					= new TextBox();
									SetTextProperties(txtBox, name, top, left);
									txtBox.Tag						= new RangeProperties(format, length.ToString(), max.ToString());
									// Range boxes show the stored value unchanged, unlike plain
									// boxes below.
									txtBox.Text						= ((IDEVar)(varMap[txtBox.Name])).varValue;

									top								= top + HeightDiff;
									
									page.Controls.Add(lbl);
									page.Controls.Add(txtBox);
									lbl								= null;
									txtBox							= null;
									#endregion /* Label and Range box */
									break;
							}
						}
						else
						{ // String Variable
							// Hidden only when Visible is exactly "false" after trimming,
							// case-sensitive. Hidden variables get no control, so Apply leaves
							// them untouched.
							if(visible.Trim() != "false")
							{
								Label lbl				= new Label();
								SetLabelProperties(lbl, text, top, left);

								TextBox txtBox			= new TextBox();
								SetTextProperties(txtBox, name, top, left);
								txtBox.Tag				= null;
								// Stored values keep backslashes doubled, and the box shows them
								// single: stored C:\\bin displays as C:\bin. Apply doubles them
								// again.
								txtBox.Text				= ((IDEVar)(varMap[txtBox.Name])).varValue.Replace("\\\\", "\\"); 
								
								top						= top + HeightDiff;
									
								page.Controls.Add(lbl);
								page.Controls.Add(txtBox);
								lbl						= null;
								txtBox					= null;
							}
						}
					}
					// Advances the column index used for the next column's left offset.
					colCount++;
				}
				tabSetting.TabPages.Add(page);
			}
		}

		/// <summary>
		/// gets exception string when there is some exception in the XML File
		/// </summary>
		/// <param name="ParamAttribute"></param>
		/// <param name="ParamElement"></param>
		/// <param name="ParamXmlReader"></param>
		/// <returns></returns>
		private string ExceptionString(string ParamAttribute, string ParamElement, XmlTextReader ParamXmlReader)
		{
			// The message includes the reader's current line number, to locate the problem in the
			// XML file.
			return "Expecing attribute " + ParamAttribute + " in " + ParamElement + "(Line no. " +
											ParamXmlReader.LineNumber + ")";
		}

		/// <summary>
		/// setting the properties of the  label
		/// </summary>
		/// <param name="paramLabel"></param>
		/// <param name="ParamText"></param>
		/// <param name="top"></param>
		/// <param name="left"></param>
		private void SetLabelProperties(Label paramLabel,string ParamText, int top, int left)
		{
			paramLabel.Text			= ParamText;
			// Sizes the label to fit its text.
			paramLabel.Width		= paramLabel.PreferredWidth;
			paramLabel.Height		= paramLabel.PreferredHeight;
			paramLabel.Top			= top;
			paramLabel.Left			= left;
		}

		/// <summary>
		/// setting the properties of the  ComboBox
		/// </summary>
		/// <param name="paramCombo"></param>
		/// <param name="ParamName"></param>
		/// <param name="top"></param>
		/// <param name="left"></param>
		private void SetComboProperties(ComboBox paramCombo, string ParamName, int top, int left)
		{
			paramCombo.Name			= ParamName;
			paramCombo.Top			= top + LabelCtrlHeightDiff;
			paramCombo.Left			= left;
		}

		/// <summary>
		/// Setting some properties of the Text Box
		/// </summary>
		/// <param name="paramText"></param>
		/// <param name="ParamName"></param>
		/// <param name="top"></param>
		/// <param name="left"></param>
		private void SetTextProperties(TextBox paramText, string ParamName, int top, int left)
		{
			// Every text box is a fixed 200 pixels wide.
			paramText.Width			= 200;
			paramText.Name			= ParamName;
			paramText.Top			= top + LabelCtrlHeightDiff;
			paramText.Left			= left;
		}

		#region Validation
		/// <summary>
		/// Validate the inputs in the dialog box
		/// </summary>
		/// <returns>
		/// true - if validation successful.
		/// false - if validation fails.
		/// </returns>
		bool ValidateInputs()
		{
			// Checks only text boxes that have a RangeProperties Tag, non-blank text and a
			// non-empty format. The first failure shows a message, focuses the box and returns
			// false, which stops Apply from saving anything.
			long textValue			= 0;
			long minVal				= 0;
			long maxVal				= 0;
			for(int tabCount		= 0; tabCount < tabSetting.TabPages.Count; ++tabCount)
			{
				foreach (Control ctrl in tabSetting.TabPages[tabCount].Controls)
				{
					if(ctrl is TextBox && ctrl.Tag != null && ctrl.Text.Trim() != string.Empty && ((RangeProperties)ctrl.Tag).format != string.Empty)
					{
						RangeProperties rng		= (RangeProperties)(ctrl.Tag);

						// Hex format. Text containing "0x" is parsed as hex after the prefix is
						// removed; otherwise it is parsed as decimal and rewritten, so "255"
						// becomes "0xFF". Min and max are always read as hex, so a Min of "10"
						// means 16.
						if(rng.format.Trim().ToLower() == "{X}".ToLower())
						{
							try
							{
								if (ctrl.Text.IndexOf("0x") != -1)
								{
									textValue	= Int64.Parse(ctrl.Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
								}
								else
								{
									textValue	= Int64.Parse(ctrl.Text, System.Globalization.NumberStyles.Number);
									// Convert the value to hexadecimal
									ctrl.Text	= "0x" + textValue.ToString("X");
								}
								minVal			= Int64.Parse(rng.min.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
								if (rng.max		!= string.Empty)
								{
									maxVal		= Int64.Parse(rng.max.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
								}
							}
							catch(System.FormatException)
							{
								tabSetting.TabPages[tabCount].Show();
								MessageBox.Show(ctrl.Name + " contains illegal value", ctrl.Name, 
												MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								ctrl.Focus();
								return false;
							}
							catch(System.OverflowException )
							{
								tabSetting.TabPages[tabCount].Show();
								MessageBox.Show(ctrl.Name + ": Data OverFlow", ctrl.Name, 
												MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								ctrl.Focus();
								return false;
							}
						}
						else
						{
							try
							{ 
								// Decimal format. An empty max is replaced with Int64.MaxValue,
								// but rng is an unboxed copy, so the Tag keeps its empty max.
								textValue		= Int64.Parse(ctrl.Text, System.Globalization.NumberStyles.Number);
								minVal			= Int64.Parse(rng.min, System.Globalization.NumberStyles.Number);
								if (rng.max	== string.Empty)
								{
									rng.max		= Int64.MaxValue.ToString();
								}
								maxVal			= Int64.Parse(rng.max, System.Globalization.NumberStyles.Number);
							}
							catch(System.FormatException)
							{
								tabSetting.TabPages[tabCount].Show();
								MessageBox.Show(ctrl.Name + " contains illegal value", ctrl.Name, 
												MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								ctrl.Focus();
								return false;
							}
							catch(System.OverflowException )
							{
								tabSetting.TabPages[tabCount].Show();
								MessageBox.Show(ctrl.Name + ": Data OverFlow", ctrl.Name, 
												MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								ctrl.Focus();
								return false;
							}
						}
						
						// After the decimal branch max is never empty here. Only a hex range
						// without Max reaches the lower-bound-only check.
						if(rng.max != string.Empty)
						{
							if(!(textValue >= minVal && textValue <= maxVal))
							{
								tabSetting.TabPages[tabCount].Show();
								MessageBox.Show(ctrl.Name + " is not within the range", ctrl.Name, 
												MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								ctrl.Focus();
								return false;
							}
						}
						else
						{
							if(!(textValue >= minVal))
							{
								tabSetting.TabPages[tabCount].Show();
								MessageBox.Show(ctrl.Name + " is not within the range", ctrl.Name, 
												MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								ctrl.Focus();
								return false;
							}
						}
					}
				}
			}
			return true;
		}
		#endregion	/* Validation */

		#region Events
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// The wait cursor is set back to an arrow on every path through this handler.
			this.Cursor		= Cursors.WaitCursor;
			if (ValidateInputs() == true)
			{
				try
				{	
					Hashtable varMap							= IDEWorkSpace.SingleInstance.ActiveProject.VarMap;
					string	selectedValue						= String.Empty;
					
					for(int tabCount							= 0; tabCount < tabSetting.TabPages.Count; ++tabCount)
					{
						foreach (Control ctrl in tabSetting.TabPages[tabCount].Controls)
						{
							if(ctrl is TextBox)
							{ // Processing TextBox
								// Every text box, range or plain, is compared with its backslashes
								// doubled and both sides trimmed. Any difference marks the project
								// changed before the value is written back.
								if (((IDEVar)(varMap[ctrl.Name])).varValue.Trim() != ctrl.Text.Replace("\\", "\\\\").Trim())
								{
									SettingChanged();
								}
								((IDEVar)(varMap[ctrl.Name])).varValue	= ctrl.Text.Replace("\\", "\\\\").Trim();
							}
							else if((ctrl is ComboBox))
							{ // Processing ComboBox
								ComboBox concCombo	= (ComboBox)ctrl;
								NameValueCollection dataColl	= (NameValueCollection)concCombo.Tag;	
								// Starts from the current value, so a combo with nothing selected
								// keeps it. Otherwise the first entry whose Text equals the
								// selected item supplies its Value key.
								selectedValue					= ((IDEVar)(varMap[ctrl.Name])).varValue;

								for(int dataCtr		= 0; dataCtr < dataColl.Count; dataCtr++)
								{
									if(dataColl[dataCtr] == (string)(concCombo.SelectedItem))
									{
										selectedValue					= dataColl.GetKey(dataCtr);
										break;
									}
								}

								if (((IDEVar)(varMap[ctrl.Name])).varValue.Trim() != selectedValue.Trim())
								{
									SettingChanged();
								}
								((IDEVar)(varMap[ctrl.Name])).varValue	= selectedValue;
							}
						}
					}
					// Cleared only after a successful save, so callers can tell Apply from Cancel.
					isCancelled					= false;
					Close();
				}
				catch(Exception exception)
				{
					// Variables written before the exception keep their new values, and the dialog
					// stays open.
					frmMainMDI.instance.compilerLog.LogMessage(exception.Message, true);
					this.Cursor		= Cursors.Arrow;
				}
			}
			this.Cursor		= Cursors.Arrow;
		}

		private void SettingChanged()
		{
			// Marks the active project as changed, which the project can act on when saving.
			IDEWorkSpace.SingleInstance.ActiveProject.settingChnged = true;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Also reached through the Escape key, because btnCancel is the form's CancelButton.
			isCancelled		= true;
			Close();
		}
		#endregion
	}
}
