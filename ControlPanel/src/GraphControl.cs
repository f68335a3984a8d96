/*
 * A Windows Forms user control that wraps an ActiveX NTGraph plot and draws one or more named
 * buffers from Controller as step lines over time. The constructor styles the plot in one color
 * and leaves the control disabled. UpdateUI clears the plot and gives each name its own element
 * and Y label. DrawGraph plots each buffer while widening the shared min and max fields.
 * SetPrecision then snaps those bounds to a ten-division scale, unless a unit containing a percent
 * sign forces a fixed 0 to 110 range.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ControlPanel
{
	/// <summary>
	/// Summary description for GraphControl.
	/// </summary>
	public class GraphControl : System.Windows.Forms.UserControl
	{
		private AxNTGRAPHLib.AxNTGraph axNTGraphCtrl;

		/// <summary>
		/// Shared Y bounds: DrawGraph widens them and SetPrecision rounds them in place.
		/// </summary>
		private double max;
        private double min = Double.MaxValue;
		private System.ComponentModel.Container components = null;
		private Color displayColor;

		public GraphControl(Color color)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Several of these settings (ShowGrid, GridColor, AxisColor, LabelColor) are assigned
			// again further down, and the later value is the one that stays.
			this.axNTGraphCtrl.ShowGrid = true;
			this.axNTGraphCtrl.XGridNumber = 20;
			this.axNTGraphCtrl.YGridNumber = 10;
			this.axNTGraphCtrl.LabelColor = Color.White;
			this.axNTGraphCtrl.GridColor = Color.Silver;
			this.axNTGraphCtrl.XLabel = "Time [ms]";
			this.axNTGraphCtrl.AxisColor = Color.Black;
			this.axNTGraphCtrl.FrameStyle = NTGRAPHLib.FrameStyle.Flat;
			this.axNTGraphCtrl.FormatAxisBottom = "%.2f";
			this.axNTGraphCtrl.FormatAxisLeft = "%.2f";
			this.axNTGraphCtrl.PlotAreaColor = Color.LightGray;
			this.axNTGraphCtrl.AxisColor = Color.LightGray;
			this.axNTGraphCtrl.GridColor = Color.Black;
			this.axNTGraphCtrl.ShowGrid = false;
			this.axNTGraphCtrl.ControlFrameColor = Color.LightGray;
			this.axNTGraphCtrl.ElementLineColor = color;
			this.axNTGraphCtrl.LabelColor = color;
			this.displayColor = color;

			this.Enabled = false;
		}

		public void UpdateUI(string[] names, double sampleTime)
		{
            bool usePercent = false;

			// This uses the bounds left by the previous call, before they are reset below. On the
			// first call min is still Double.MaxValue and max is zero.
			this.axNTGraphCtrl.SetRange(0, Constants.DataInSample * sampleTime, min, max);
            // When the window reaches 1000 ms, sampleTime becomes seconds, so later X values match
            // the label. For example, 500 samples at 4 ms gives 2000, which is plotted as 2 s.
            if (Constants.DataInSample * sampleTime >= 1000.0)
            {
                this.axNTGraphCtrl.XLabel = "Time [s]";
                sampleTime /= 1000.0;
            }
            else
            {
                this.axNTGraphCtrl.XLabel = "Time [ms]";
            }
			
			// The bounds start at the opposite extremes so that the first plotted value sets both
			// of them.
			this.max = double.MinValue;
			this.min = double.MaxValue;
			this.axNTGraphCtrl.ClearGraph();
            this.axNTGraphCtrl.ElementLineColor = this.displayColor;

            ArrayList buffer = null;

			for( int i = 0; i < names.Length; i++ )
			{
				// Element 0 already exists on the cleared plot, so only the later names add an
				// element.
				if( i != 0 )
				{
					this.axNTGraphCtrl.AddElement();
				}
				this.axNTGraphCtrl.ElementName = names[i];
                string unit = String.Empty;
                if (Controller.Instance.UnitTable != null && Controller.Instance.UnitTable[names[i]] != null) 
                {
                    unit = Controller.Instance.UnitTable[names[i]].ToString();
                    if (unit.IndexOf("%") != -1)
                        usePercent = true;
                }
                this.axNTGraphCtrl.YLabel = names[i] + "   " + unit;
                buffer = Controller.Instance.GetBuffer(names[i]);
				if( buffer != null && buffer.Count > 0 )
					DrawGraph( buffer, i, sampleTime );
			}

			// buffer now holds only the last name's data, while the precision comes from the first
			// name.
			if(buffer != null && buffer.Count >0)
			{
				int precision = Controller.Instance.GetPrecision(names[0]);

				this.SetPrecision(ref max, ref min, precision);
				this.axNTGraphCtrl.FormatAxisLeft = "%." + precision.ToString() + "f";
			}

			if(!usePercent)
			{
			this.axNTGraphCtrl.SetRange(0, Constants.DataInSample * sampleTime, min, max);
			this.axNTGraphCtrl.YGridNumber = (short)10;
			}
			else
			{
			// Percent units get a fixed range with 11 divisions, which is 10 units per division.
			this.axNTGraphCtrl.SetRange(0, Constants.DataInSample * sampleTime, 0, 110);
			this.axNTGraphCtrl.YGridNumber = (short)11;
			}
		}

		/// <summary>
		/// Pads the range and snaps it to ten equal steps. For example, max 12.3, min 10.1 and
		/// precision 1 give step 0.2. Since 2 &lt; 10.1, max becomes 18.45 and min becomes 5.05.
		/// These snap to 19 and 5, the step becomes 2, and max becomes 25.
		/// </summary>
		private void SetPrecision(ref double max, ref double min, int precision)
		{
			double definedMin = 0.05;

			if(min != 0 && max != 0)
			{
				definedMin = Math.Round( (max - min) / 10, precision);

				if (definedMin != 0)
				{
					if (10 * definedMin < min)
					{
						max = Math.Round(max, precision) * 3 / 2;
						min = Math.Round(min, precision) / 2;
					}
					else
					{	
						max = Math.Round(max, precision) + definedMin;
						min = Math.Round(min, precision) - definedMin;
					}
				}
				else
				{
					max = Math.Round(max, precision) * 3 / 2;
					min = Math.Round(min, precision) / 2;
				}
			}
			else if(max != 0)
			{
				// Here min is zero: max grows by a tenth plus 0.05, and min drops below zero by a
				// tenth of the new max.
				max = Math.Round(max + ( max / 10), precision) + definedMin;
				min = min - ( max / 10);
			}
			else
			{
				max = Math.Round(max, precision) + definedMin;
				min = Math.Round(min, precision) - definedMin;
			}

			// Moves min down and max up to multiples of 10 to the power (1 minus precision).
			min = (Math.Floor( min * Math.Pow(10, precision) / 10) * 10 ) / Math.Pow ( 10, precision );
			max = (Math.Ceiling( max * Math.Pow(10, precision) / 10) * 10 ) / Math.Pow ( 10, precision );

			// The step is rounded up on the same grid, and max is recomputed so that the range is
			// exactly ten steps, matching YGridNumber 10.
			definedMin = (Math.Ceiling( ( max - min ) / 10 * Math.Pow(10, precision) / 10) * 10 ) / Math.Pow ( 10, precision );
			max = min + 10 * definedMin;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.axNTGraphCtrl.Dispose();
				this.axNTGraphCtrl.ContainingControl = null;
				if(this.axNTGraphCtrl != null && components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GraphControl));
            this.axNTGraphCtrl = new AxNTGRAPHLib.AxNTGraph();
            ((System.ComponentModel.ISupportInitialize)(this.axNTGraphCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // axNTGraphCtrl
            // 
            this.axNTGraphCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axNTGraphCtrl.Location = new System.Drawing.Point(0, 0);
            this.axNTGraphCtrl.Name = "axNTGraphCtrl";
            this.axNTGraphCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNTGraphCtrl.OcxState")));
            this.axNTGraphCtrl.Size = new System.Drawing.Size(512, 200);
            this.axNTGraphCtrl.TabIndex = 2;
            // 
            // GraphControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.axNTGraphCtrl);
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(512, 200);
            this.Resize += new System.EventHandler(this.GraphControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.axNTGraphCtrl)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each sample is plotted twice, at the start and end of its interval, which draws a flat
		/// step. For example, value 3 at index 2 with 4 ms gives points (8,3) and (12,3). Items
		/// must be boxed doubles or the cast throws.
		/// </summary>
		private void DrawGraph( ArrayList al, int index, double sampleTime)
		{
			short nIndex = (short)index;
			this.axNTGraphCtrl.Element = nIndex;
			this.axNTGraphCtrl.ElementWidth = Constants.GrapThickNess;
			this.axNTGraphCtrl.CursorMode = 0;
			for ( int i = 0 ; i < al.Count; i++ )
			{
				double value = (double)al[i];
				if( value > max )
					max = value;
				if( value < min )
					min = value;
				this.axNTGraphCtrl.PlotXY( i * sampleTime, value, nIndex );
				this.axNTGraphCtrl.PlotXY( (i + 1) * sampleTime, value, nIndex );
			}
		}

		private void GraphControl_Resize(object sender, System.EventArgs e)
		{
            // Keeps the hosted plot sized to this control on every resize.
            this.axNTGraphCtrl.Size = this.Size;
            this.axNTGraphCtrl.Location = this.Location;
		}
	}
}
