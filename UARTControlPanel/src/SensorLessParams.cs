/*
 * Provides a WinForms user control that lays out six numeric entry boxes with labels and unit
 * captions, and checks what is typed into them. Every box sends its Validating event to one
 * handler, which reads the limits and the last good value from a Parameter object stored in the
 * box's Tag. DisableControls fills the boxes with a placeholder that the handler recognises and
 * lets through. ChangeFreqIncUnit swaps the unit caption beside the frequency increment box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UARTControlPanel
{
	/// <summary>
	/// Hosts six text boxes for sensorless start-up settings. Each box is range-checked when it
	/// loses focus.
	/// </summary>
	public class SensorLessParams : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.TextBox TxtVoltageIncr;
		public System.Windows.Forms.Label lblVoltageIncr;
		public System.Windows.Forms.TextBox TxtStartDC;
		public System.Windows.Forms.TextBox TxtFreqIncr;
		public System.Windows.Forms.Label lblStartDC;
		public System.Windows.Forms.Label lblFreqIncr;
		public System.Windows.Forms.TextBox TxtBemfCheckFreq;
		public System.Windows.Forms.Label lblBefmCheckFreq;
		public System.Windows.Forms.TextBox TxtStartFreq;
		public System.Windows.Forms.TextBox TxtBemfEndFreq;
		public System.Windows.Forms.Label lblStartFreq;
        public System.Windows.Forms.Label lblBemfEndFreq;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblFreqIncrUnit;
        public System.Windows.Forms.Label label6;

		public SensorLessParams()
		{
			// The public control fields above are null until this call creates and places them.
			InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.TxtVoltageIncr = new System.Windows.Forms.TextBox();
            this.lblVoltageIncr = new System.Windows.Forms.Label();
            this.TxtStartDC = new System.Windows.Forms.TextBox();
            this.TxtFreqIncr = new System.Windows.Forms.TextBox();
            this.lblStartDC = new System.Windows.Forms.Label();
            this.lblFreqIncr = new System.Windows.Forms.Label();
            this.TxtBemfCheckFreq = new System.Windows.Forms.TextBox();
            this.lblBefmCheckFreq = new System.Windows.Forms.Label();
            this.TxtStartFreq = new System.Windows.Forms.TextBox();
            this.TxtBemfEndFreq = new System.Windows.Forms.TextBox();
            this.lblStartFreq = new System.Windows.Forms.Label();
            this.lblBemfEndFreq = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblFreqIncrUnit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TxtVoltageIncr
            // 
            this.TxtVoltageIncr.Location = new System.Drawing.Point(107, 88);
            this.TxtVoltageIncr.Name = "TxtVoltageIncr";
            this.TxtVoltageIncr.Size = new System.Drawing.Size(60, 20);
            this.TxtVoltageIncr.TabIndex = 308;
            this.TxtVoltageIncr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtVoltageIncr.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblVoltageIncr
            // 
            this.lblVoltageIncr.Location = new System.Drawing.Point(2, 88);
            this.lblVoltageIncr.Name = "lblVoltageIncr";
            this.lblVoltageIncr.Size = new System.Drawing.Size(95, 20);
            this.lblVoltageIncr.TabIndex = 316;
            this.lblVoltageIncr.Text = "Voltage Increment";
            this.lblVoltageIncr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtStartDC
            // 
            this.TxtStartDC.Location = new System.Drawing.Point(107, 138);
            this.TxtStartDC.Name = "TxtStartDC";
            this.TxtStartDC.Size = new System.Drawing.Size(60, 20);
            this.TxtStartDC.TabIndex = 312;
            this.TxtStartDC.Tag = "Speed End Reference";
            this.TxtStartDC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtStartDC.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // TxtFreqIncr
            // 
            this.TxtFreqIncr.Location = new System.Drawing.Point(107, 113);
            this.TxtFreqIncr.Name = "TxtFreqIncr";
            this.TxtFreqIncr.Size = new System.Drawing.Size(60, 20);
            this.TxtFreqIncr.TabIndex = 310;
            this.TxtFreqIncr.Tag = "Speed Start Reference";
            this.TxtFreqIncr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtFreqIncr.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblStartDC
            // 
            this.lblStartDC.Location = new System.Drawing.Point(2, 138);
            this.lblStartDC.Name = "lblStartDC";
            this.lblStartDC.Size = new System.Drawing.Size(96, 20);
            this.lblStartDC.TabIndex = 315;
            this.lblStartDC.Text = "Start Duty Cycle";
            this.lblStartDC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFreqIncr
            // 
            this.lblFreqIncr.Location = new System.Drawing.Point(2, 113);
            this.lblFreqIncr.Name = "lblFreqIncr";
            this.lblFreqIncr.Size = new System.Drawing.Size(96, 20);
            this.lblFreqIncr.TabIndex = 314;
            this.lblFreqIncr.Text = "Freq Increment";
            this.lblFreqIncr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtBemfCheckFreq
            // 
            this.TxtBemfCheckFreq.Location = new System.Drawing.Point(107, 32);
            this.TxtBemfCheckFreq.Name = "TxtBemfCheckFreq";
            this.TxtBemfCheckFreq.Size = new System.Drawing.Size(60, 20);
            this.TxtBemfCheckFreq.TabIndex = 306;
            this.TxtBemfCheckFreq.Tag = "Current Integral Gain";
            this.TxtBemfCheckFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtBemfCheckFreq.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblBefmCheckFreq
            // 
            this.lblBefmCheckFreq.Location = new System.Drawing.Point(2, 32);
            this.lblBefmCheckFreq.Name = "lblBefmCheckFreq";
            this.lblBefmCheckFreq.Size = new System.Drawing.Size(104, 20);
            this.lblBefmCheckFreq.TabIndex = 313;
            this.lblBefmCheckFreq.Text = "Bemf Check Freq";
            this.lblBefmCheckFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtStartFreq
            // 
            this.TxtStartFreq.Location = new System.Drawing.Point(107, 7);
            this.TxtStartFreq.Name = "TxtStartFreq";
            this.TxtStartFreq.Size = new System.Drawing.Size(60, 20);
            this.TxtStartFreq.TabIndex = 305;
            this.TxtStartFreq.Tag = "Current Proportional Gain";
            this.TxtStartFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtStartFreq.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // TxtBemfEndFreq
            // 
            this.TxtBemfEndFreq.Location = new System.Drawing.Point(107, 60);
            this.TxtBemfEndFreq.Name = "TxtBemfEndFreq";
            this.TxtBemfEndFreq.Size = new System.Drawing.Size(60, 20);
            this.TxtBemfEndFreq.TabIndex = 307;
            this.TxtBemfEndFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtBemfEndFreq.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblStartFreq
            // 
            this.lblStartFreq.Location = new System.Drawing.Point(2, 7);
            this.lblStartFreq.Name = "lblStartFreq";
            this.lblStartFreq.Size = new System.Drawing.Size(96, 20);
            this.lblStartFreq.TabIndex = 311;
            this.lblStartFreq.Text = "Start Freq";
            this.lblStartFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBemfEndFreq
            // 
            this.lblBemfEndFreq.Location = new System.Drawing.Point(2, 60);
            this.lblBemfEndFreq.Name = "lblBemfEndFreq";
            this.lblBemfEndFreq.Size = new System.Drawing.Size(88, 20);
            this.lblBemfEndFreq.TabIndex = 309;
            this.lblBemfEndFreq.Text = "Bemf End Freq";
            this.lblBemfEndFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(171, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 20);
            this.label1.TabIndex = 317;
            this.label1.Text = "Hz";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(171, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 20);
            this.label2.TabIndex = 318;
            this.label2.Text = "Hz";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(171, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 20);
            this.label3.TabIndex = 319;
            this.label3.Text = "Hz";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(171, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 20);
            this.label4.TabIndex = 320;
            this.label4.Text = "V/S";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFreqIncrUnit
            // 
            this.lblFreqIncrUnit.Location = new System.Drawing.Point(171, 112);
            this.lblFreqIncrUnit.Name = "lblFreqIncrUnit";
            this.lblFreqIncrUnit.Size = new System.Drawing.Size(43, 20);
            this.lblFreqIncrUnit.TabIndex = 321;
            this.lblFreqIncrUnit.Text = "Hz/s";
            this.lblFreqIncrUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(171, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 20);
            this.label6.TabIndex = 322;
            this.label6.Text = "%";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SensorLessParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblFreqIncrUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtVoltageIncr);
            this.Controls.Add(this.lblVoltageIncr);
            this.Controls.Add(this.TxtStartDC);
            this.Controls.Add(this.TxtFreqIncr);
            this.Controls.Add(this.lblStartDC);
            this.Controls.Add(this.lblFreqIncr);
            this.Controls.Add(this.TxtBemfCheckFreq);
            this.Controls.Add(this.lblBefmCheckFreq);
            this.Controls.Add(this.TxtStartFreq);
            this.Controls.Add(this.TxtBemfEndFreq);
            this.Controls.Add(this.lblStartFreq);
            this.Controls.Add(this.lblBemfEndFreq);
            this.Name = "SensorLessParams";
            this.Size = new System.Drawing.Size(217, 171);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// This is the shared Validating handler. Bad input puts back param.Value, selects the text
		/// and cancels, so focus stays in the box until the entry is valid.
		/// </summary>
		private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This is read only after TryParse has succeeded, so its zero start value is never
			// compared against the limits.
			float num =0.0f;
			
			if(sender is TextBox)
			{
				TextBox control = sender as TextBox;
				
				// The designer stores plain strings in several Tags, and those give null here, so
				// such a box passes unchecked while its Tag holds a string.
				Parameter param = control.Tag as Parameter;

				// "XXXX" is the placeholder that DisableControls writes. A Tag that is not a
				// Parameter also skips every check.
				if(param == null || control.Text == "XXXX")	//Check for the control that is disabled
				{
					e.Cancel = false;
					return;
				}					
				// An empty box counts as non-numeric. float.TryParse reads the text in the current
				// culture's number format.
				if(  (control.Text == "") || (float.TryParse(control.Text.Trim(),out num) == false))
				{
					ShowNonNumericMesg();
					// The box goes back to the last accepted value instead of being cleared, so
					// the rejected text never stays in it.
					control.Text = param.Value.ToString();
					control.SelectAll();
					control.Focus();
					// Cancelling keeps focus in this box, so the user cannot leave it until the
					// text parses.
					e.Cancel = true;
				}
				else
				{
					// Both bounds are inclusive, so MinValue and MaxValue themselves are accepted.
					if((num < param.MinValue) || (num  > param.MaxValue ))
					{
						// With limits 0 and 100 the message reads "Please enter the value between
						// 0 and 100"; the field name is passed empty.
						ShowMinMaxMesg(param.MinValue,param.MaxValue,"");
						control.Text = param.Value.ToString();
						control.SelectAll();
						control.Focus();
						e.Cancel = true;
					}
				}
			}
		}
			
		private void ShowNonNumericMesg( )
		{
			MessageBox.Show("Please enter numeric value ","",MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		private void ShowMinMaxMesg(float min, float max, string field )
		{
			// The floats are turned into text in the current culture, so 0.5 may appear as 0,5.
			MessageBox.Show("Please enter the value between " + min + " and "  + max ,"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Stop);
		}

		/// <summary>
		/// True blanks the boxes with "XXXX" and disables them; false enables them again and keeps
		/// their text.
		/// </summary>
		internal void DisableControls(bool flag)
		{
			if(flag)
			{
				// The chained assignment gives all six boxes the same placeholder, which
				// Data_Validation then accepts without parsing.
				TxtStartFreq.Text = TxtBemfCheckFreq.Text = TxtBemfEndFreq.Text = TxtVoltageIncr.Text = TxtFreqIncr.Text = TxtStartDC.Text = "XXXX";
			}
			TxtStartFreq.Enabled = TxtBemfCheckFreq.Enabled = TxtBemfEndFreq.Enabled = TxtVoltageIncr.Enabled = TxtFreqIncr.Enabled = TxtStartDC.Enabled = !flag;
		}
		
        /// <summary>
        /// A null rampStr throws at Trim.
        /// </summary>
        internal void ChangeFreqIncUnit(string rampStr)
        {
            // The match ignores case and surrounding spaces. Any other ramp name, including an
            // empty one, selects Hz/S.
            if (String.Compare(rampStr.Trim(), "Exponential", true) == 0)
            {
                lblFreqIncrUnit.Text = "Hz/S^2";
            }
            else
            {
                lblFreqIncrUnit.Text = "Hz/S";
            }
        }
	}
}
