/*
 * Wraps a graph ActiveX control to show one trace whose x axis spans the trace manager's buffer
 * size. InitializeTrace and ClearTrace reset the axes. Plot appends a point and widens the y range
 * whenever a value reaches a limit, and updateRange shifts the x window. EvaulateMinMax rounds the
 * y limits outward to half steps of a power of ten.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace UARTControlPanel
{
	public class GraphControl : System.Windows.Forms.UserControl
	{
		public System.Collections.ArrayList data = null;

		public System.Windows.Forms.Panel graphPanel;
		public AxNTGRAPHLib.AxNTGraph axNTGraph;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Current y axis limits; Plot only moves them outward, and only InitializeTrace and
		/// ClearTrace reset them.
		/// </summary>
		private double yMin=0;
		private double yMax=0;
		/// <summary>
		/// Last buffer size applied to the x axis, compared with the trace manager's on each Plot
		/// and updateRange call.
		/// </summary>
		private double MaxBufferSize = GraphConfig.DefaultBufferSize;
		private int precision = GraphConfig.DefaultPrecision;

		public GraphControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();


		}

		public void InitializeTrace(string name, int precision)
		{
			try
			{
				axNTGraph.Element = 0;
				
				axNTGraph.YGridNumber =5;
				yMin = 0.0;
				yMax = 0.0;
				axNTGraph.ElementLineColor = System.Drawing.Color.White;
				axNTGraph.XTime = true;
				axNTGraph.ElementLinetype = NTGRAPHLib.LineType.LINETYPE_LINE;
							
				axNTGraph.Enabled = false;
				this.precision = precision;
				// Zero precision uses the general number format; otherwise a fixed decimal count,
				// so 2 gives %.2f.
				if(precision == 0)
					axNTGraph.FormatAxisLeft = @"%g";
				else
					axNTGraph.FormatAxisLeft = "%." + precision.ToString() + "f";

				axNTGraph.SetRange(0.0,(double)TraceManager.Instance.MaxBufferSize,yMin,yMax);
				SetTraceCaption(name);
				
			}//try
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}//catch
		}

		public void Plot(double data)
		{
			Boolean changeScale = false;

			//Checking data for scaling
			if(data >= yMax)
			{
				// The limit is set to the value and then rounded outward, so 37 becomes 40.
				yMax = data;
				EvaulateMinMax(data,ref yMax, false);
				changeScale = true;

			}
			
			if(data <= yMin)
			{
				// The minimum rounds toward more negative values, so -37 becomes -40.
				yMin = data;
				EvaulateMinMax(data,ref yMin, true);
				changeScale = true;
			}

			if(MaxBufferSize != TraceManager.Instance.MaxBufferSize)
			{
				MaxBufferSize = TraceManager.Instance.MaxBufferSize;
				changeScale = true;
			}//if

			//Setting new Range
			if(changeScale == true)
			{
				axNTGraph.SetRange(0.0,MaxBufferSize,yMin,yMax);
			}


			axNTGraph.PlotY(data,0);
		}//func Plot
	
		public void updateRange(float offset)
		{
			if(MaxBufferSize != TraceManager.Instance.MaxBufferSize)
			{
				MaxBufferSize = TraceManager.Instance.MaxBufferSize;
			}//if

			// Shifts the x window by offset, so offset 100 with buffer size 500 shows 100 to 600;
			// the y limits stay as they are.
			axNTGraph.SetRange(0.0f+offset,MaxBufferSize+offset,yMin,yMax);
		}
		
        private void SetPrecision(double data, ref double max, ref double min, int precision)
		{

			Boolean prec = true;

			if(prec == true)
			{
				EvaulateMinMax(data,ref max, false);
				EvaulateMinMax(data,ref min, true);
			}//if
		}//func 

		/// <summary>
		/// Rounds dataValue up for a maximum (minMaxflag false) or down for a minimum. For
		/// negatives the magnitude is rounded the other way, so a maximum of -37 becomes -35.
		/// </summary>
		private void EvaulateMinMax(double data, ref double dataValue, Boolean minMaxflag)
		{
			Boolean direction = minMaxflag;

			double tempValue = 0;
			
			int negFlag = System.Math.Sign(dataValue);		
			tempValue = System.Math.Abs(dataValue);
			double modify = tempValue;
			int pow = 0;
			double calc = 0;
			// Magnitudes above 1 are brought into (1, 10]: 37 gives 3.7 with pow 2, a step of 10.
			if(tempValue > 1)
			{
				while (tempValue > 1)
				{
					tempValue = tempValue/10;
					pow ++;
				}//while
				tempValue = tempValue * 10;
				
				calc = (modify/System.Math.Pow(10,pow-1));
				if(negFlag == -1)
					direction = !direction;

				if(direction)
				{
					tempValue = System.Math.Floor(tempValue);

					if(calc - tempValue > 0.5)
						tempValue = tempValue + 0.5;
					else
						if(calc - tempValue == 0)
							tempValue = tempValue -0.5;
				}
				else
				{
					tempValue = System.Math.Ceiling(tempValue);

					// Ceiling gives a whole step, and if that is more than half a step above, the
					// half step is used. A value already on a whole step is pushed half a step
					// out, so 3.2 gives 3.5, 3.7 gives 4 and 4 gives 4.5.
					if(tempValue - calc > 0.5)
						tempValue = tempValue - 0.5;
					else
						if(tempValue - calc == 0)
							tempValue = tempValue + 0.5;
				}

				dataValue = tempValue = tempValue * System.Math.Pow(10,pow-1) * negFlag;
				Console.WriteLine("Modified scale" + tempValue);
			}//if
			else
			{
				// Magnitudes up to 1 are scaled into [1, 10) the same way, so a maximum of 0.37
				// gives 3.7 with pow 1 and ends as 0.4.
				if(tempValue > 0)
				{
					while (tempValue < 1)
					{
						tempValue = tempValue*10;
						pow ++;
					}//while
					
					calc = (modify * System.Math.Pow(10,pow));
					if(negFlag == -1)
						direction = !direction;

					if(direction)
					{
						tempValue = System.Math.Floor(tempValue);

						if(calc - tempValue > 0.5)
							tempValue = tempValue + 0.5;
						
						if(calc - tempValue == 0)
							tempValue = tempValue -0.5;
					}
					else
					{
						tempValue = System.Math.Ceiling(tempValue);

						if(tempValue - calc > 0.5)
							tempValue = tempValue - 0.5;
						
						if(tempValue - calc == 0)
							tempValue = tempValue + 0.5;
					}

					dataValue = tempValue = tempValue / System.Math.Pow(10,pow) * negFlag;
				
					Console.WriteLine("Modified scale" + tempValue);
				}
				else
				{
					// Zero stays zero.
					dataValue =tempValue;
				}
			}//else

		}//func EvaulateMinMax

		public void ClearTrace(Boolean initFlag)
		{
			try
			{
				axNTGraph.ClearGraph();
				
				axNTGraph.Caption = null;
				yMin = 0;
				yMax = 1;

				// initFlag also forgets the last applied buffer size, so the next Plot rescales
				// whenever the trace manager's size differs from the default.
				if(initFlag)
				{
					MaxBufferSize = GraphConfig.DefaultBufferSize;
				}//if
				axNTGraph.SetRange(0.0,(double)TraceManager.Instance.MaxBufferSize,yMin,yMax);
				
			}//try
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}//catch
		}//func ClearTrace

		public void SetTraceCaption(string caption)
		{
			axNTGraph.YLabel = caption;
		}//func SetTraceCaption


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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GraphControl));
			this.graphPanel = new System.Windows.Forms.Panel();
			this.axNTGraph = new AxNTGRAPHLib.AxNTGraph();
			this.graphPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axNTGraph)).BeginInit();
			this.SuspendLayout();
			// 
			// graphPanel
			// 
			this.graphPanel.Controls.Add(this.axNTGraph);
			this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphPanel.Location = new System.Drawing.Point(0, 0);
			this.graphPanel.Name = "graphPanel";
			this.graphPanel.Size = new System.Drawing.Size(576, 384);
			this.graphPanel.TabIndex = 2;
			// 
			// axNTGraph
			// 
			this.axNTGraph.ContainingControl = this;
			this.axNTGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axNTGraph.Location = new System.Drawing.Point(0, 0);
			this.axNTGraph.Name = "axNTGraph";
			this.axNTGraph.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNTGraph.OcxState")));
			this.axNTGraph.Size = new System.Drawing.Size(576, 384);
			this.axNTGraph.TabIndex = 0;
			// 
			// GraphControl
			// 
			this.Controls.Add(this.graphPanel);
			this.Name = "GraphControl";
			this.Size = new System.Drawing.Size(576, 384);
			this.graphPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axNTGraph)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
