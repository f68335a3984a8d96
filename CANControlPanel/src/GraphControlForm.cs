/*
 * Shows three stacked trace graphs in an MDI child window and lets the user zoom and page through
 * them. The constructor gives TraceManager three callbacks, so incoming samples reach PrintGraphs
 * and trace init or clear requests reach AddDataToTrace and ClearDataFromTrace. Each zoom change
 * sets TraceManager.MaxBufferSize, which is also the page width that the left and right buttons
 * step through using currentOffsetIndex and UpdateOffsetRange. Closing the window only hides it,
 * and the target's state decides whether paging is allowed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace CANControlPanel
{
	/// <summary>
	/// Window displaying the trace graphs.
	/// </summary>
	public class GraphControlForm : System.Windows.Forms.Form
	{
		private const int SC_CLOSE = 0xF060;
        private const int WM_SYSCOMMAND = 0x0112;

        /// <summary>
        /// Catches the title-bar close command and hides the form instead, so it is never disposed
        /// and the callbacks registered with TraceManager keep pointing at a live form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE) {
                this.Hide();
            } else base.WndProc(ref m);
        }
		#region Private data members
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlCtrl;
		private System.Windows.Forms.Button btnCtrl;
		private GraphControl graphControl1;
		private GraphControl graphControl2;
		private GraphControl graphControl3;
		private GraphControl[] graphArray;
		private System.Windows.Forms.Button btnClearTrace;
		private System.Windows.Forms.Button btnZoomMinus;
		private System.Windows.Forms.Panel pnlGraph;
		
		private System.Windows.Forms.Label lblZoomIndex;
		private float ZoomIndex = GraphConfig.DefaultZoomIndex;
	
		private System.Windows.Forms.Button btnZoomPlus;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnMoveLeft;
		private System.Windows.Forms.Button btnMoveRight;
		private System.Windows.Forms.Form invokerform;
		/// <summary>
		/// Zero-based page number within the trace; the page starts at currentOffsetIndex *
		/// MaxBufferSize samples.
		/// </summary>
		private int currentOffsetIndex;

		#endregion


		public GraphControlForm(System.Windows.Forms.Form parentForm, System.Windows.Forms.Form invokerform)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// defining initial value for graph zoom
			ZoomIndex = GraphConfig.DefaultZoomIndex;
			SetZoomValue(ZoomIndex);

            MdiParent = parentForm;
			this.invokerform = invokerform;

			graphArray = new GraphControl[3];

			graphArray[0] = graphControl1;
			graphArray[1] = graphControl2;
			graphArray[2] = graphControl3;

            // These are plain assignments, so whichever form was constructed last replaces any
            // earlier handlers on the TraceManager singleton.
            TraceManager.Instance.printTraceDelegate = new PrintDelegate(PrintGraphs);
            TraceManager.Instance.InitGraphsDel = new GenericDelegate(AddDataToTrace);
            TraceManager.Instance.ClearGraphsDel = new GenericDelegate(ClearDataFromTrace);

			//Just to modify UI according to DSP state
			Controller.Instance.OnStateChange += new StateChangeHandler(Instance_OnStateChange);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		}
	
		public void AddDataToTrace(bool initFlag)
		{
			string varname;
			int index;
			// graphArray holds exactly three entries, so NomOfGraphs must not exceed three here or
			// in the other loops over it.
			for(int i=0; i<GraphConfig.NomOfGraphs; i++)
			{
				TraceManager.Instance.GetGraphInfo(i, out varname, out index);
				graphArray[i].InitializeTrace(varname, index);
			}
		}

		public void ClearDataFromTrace(bool initFlag)
		{	
			// Only an init request resets the zoom; a user clear keeps the current zoom and just
			// refreshes the label and buttons.
			if(initFlag)
			{
				ZoomIndex = GraphConfig.DefaultZoomIndex;
			}
			SetZoomValue(ZoomIndex);
			for(int i=0; i<GraphConfig.NomOfGraphs; i++)
			{
				graphArray[i].ClearTrace(initFlag);
			}
			// Paging and the sample counter restart together so that the move buttons measure
			// pages against an empty trace.
			currentOffsetIndex = 0;
			TraceManager.Instance.TraceCounter = 0;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GraphControlForm));
			this.pnlGraph = new System.Windows.Forms.Panel();
			this.graphControl3 = new GraphControl();
			this.graphControl2 = new GraphControl();
			this.graphControl1 = new GraphControl();
			this.pnlCtrl = new System.Windows.Forms.Panel();
			this.btnMoveRight = new System.Windows.Forms.Button();
			this.btnMoveLeft = new System.Windows.Forms.Button();
			this.lblZoomIndex = new System.Windows.Forms.Label();
			this.btnZoomMinus = new System.Windows.Forms.Button();
			this.btnZoomPlus = new System.Windows.Forms.Button();
			this.btnClearTrace = new System.Windows.Forms.Button();
			this.btnCtrl = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pnlGraph.SuspendLayout();
			this.pnlCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlGraph
			// 
			this.pnlGraph.Controls.Add(this.graphControl3);
			this.pnlGraph.Controls.Add(this.graphControl2);
			this.pnlGraph.Controls.Add(this.graphControl1);
			this.pnlGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGraph.Location = new System.Drawing.Point(0, 0);
			this.pnlGraph.Name = "pnlGraph";
			this.pnlGraph.Size = new System.Drawing.Size(722, 602);
			this.pnlGraph.TabIndex = 0;
			// 
			// graphControl3
			// 
			this.graphControl3.Location = new System.Drawing.Point(56, 232);
			this.graphControl3.Name = "graphControl3";
			this.graphControl3.Size = new System.Drawing.Size(544, 88);
			this.graphControl3.TabIndex = 2;
			// 
			// graphControl2
			// 
			this.graphControl2.Location = new System.Drawing.Point(56, 136);
			this.graphControl2.Name = "graphControl2";
			this.graphControl2.Size = new System.Drawing.Size(544, 88);
			this.graphControl2.TabIndex = 1;
			// 
			// graphControl1
			// 
			this.graphControl1.Location = new System.Drawing.Point(56, 32);
			this.graphControl1.Name = "graphControl1";
			this.graphControl1.Size = new System.Drawing.Size(544, 88);
			this.graphControl1.TabIndex = 0;
			// 
			// pnlCtrl
			// 
			this.pnlCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right))));
			this.pnlCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlCtrl.Controls.Add(this.btnMoveRight);
			this.pnlCtrl.Controls.Add(this.btnMoveLeft);
			this.pnlCtrl.Controls.Add(this.lblZoomIndex);
			this.pnlCtrl.Controls.Add(this.btnZoomMinus);
			this.pnlCtrl.Controls.Add(this.btnZoomPlus);
			this.pnlCtrl.Controls.Add(this.btnClearTrace);
			this.pnlCtrl.Controls.Add(this.btnCtrl);
			this.pnlCtrl.Location = new System.Drawing.Point(0, 560);
			this.pnlCtrl.Name = "pnlCtrl";
			this.pnlCtrl.Size = new System.Drawing.Size(722, 40);
			this.pnlCtrl.TabIndex = 1;
			// 
			// btnMoveRight
			// 
			this.btnMoveRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMoveRight.Location = new System.Drawing.Point(368, 8);
			this.btnMoveRight.Name = "btnMoveRight";
			this.btnMoveRight.Size = new System.Drawing.Size(32, 24);
			this.btnMoveRight.TabIndex = 4;
			this.btnMoveRight.Text = "->";
			this.toolTip.SetToolTip(this.btnMoveRight, "Move Right");
			this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
			// 
			// btnMoveLeft
			// 
			this.btnMoveLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMoveLeft.Location = new System.Drawing.Point(200, 8);
			this.btnMoveLeft.Name = "btnMoveLeft";
			this.btnMoveLeft.Size = new System.Drawing.Size(32, 24);
			this.btnMoveLeft.TabIndex = 1;
			this.btnMoveLeft.Text = "<-";
			this.toolTip.SetToolTip(this.btnMoveLeft, "Move Left");
			this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
			// 
			// lblZoomIndex
			// 
			this.lblZoomIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblZoomIndex.Location = new System.Drawing.Point(276, 12);
			this.lblZoomIndex.Name = "lblZoomIndex";
			this.lblZoomIndex.Size = new System.Drawing.Size(48, 16);
			this.lblZoomIndex.TabIndex = 5;
			this.toolTip.SetToolTip(this.lblZoomIndex, "Current Zoom Setting");
			// 
			// btnZoomMinus
			// 
			this.btnZoomMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnZoomMinus.Location = new System.Drawing.Point(248, 8);
			this.btnZoomMinus.Name = "btnZoomMinus";
			this.btnZoomMinus.Size = new System.Drawing.Size(24, 24);
			this.btnZoomMinus.TabIndex = 2;
			this.btnZoomMinus.Text = "-";
			this.toolTip.SetToolTip(this.btnZoomMinus, "Zoom Out");
			this.btnZoomMinus.Click += new System.EventHandler(this.btnZoomMinus_Click);
			// 
			// btnZoomPlus
			// 
			this.btnZoomPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnZoomPlus.Location = new System.Drawing.Point(328, 8);
			this.btnZoomPlus.Name = "btnZoomPlus";
			this.btnZoomPlus.Size = new System.Drawing.Size(24, 24);
			this.btnZoomPlus.TabIndex = 3;
			this.btnZoomPlus.Text = "+";
			this.toolTip.SetToolTip(this.btnZoomPlus, "Zoom In");
			this.btnZoomPlus.Click += new System.EventHandler(this.btnZoomPlus_Click);
			// 
			// btnClearTrace
			// 
			this.btnClearTrace.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClearTrace.Location = new System.Drawing.Point(590, 0);
			this.btnClearTrace.Name = "btnClearTrace";
			this.btnClearTrace.Size = new System.Drawing.Size(64, 36);
			this.btnClearTrace.TabIndex = 5;
			this.btnClearTrace.Text = "Clear Graph";
			this.toolTip.SetToolTip(this.btnClearTrace, "Clear Trace");
			this.btnClearTrace.Click += new System.EventHandler(this.btnClearTrace_Click);
			// 
			// btnCtrl
			// 
			this.btnCtrl.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCtrl.Location = new System.Drawing.Point(654, 0);
			this.btnCtrl.Name = "btnCtrl";
			this.btnCtrl.Size = new System.Drawing.Size(64, 36);
			this.btnCtrl.TabIndex = 6;
			this.btnCtrl.Text = "Switch to CP";
			this.toolTip.SetToolTip(this.btnCtrl, "Switch to Control Panel");
			this.btnCtrl.Click += new System.EventHandler(this.btnCtrl_Click);
			// 
			// GraphControlForm
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(722, 602);
			this.Controls.Add(this.pnlCtrl);
			this.Controls.Add(this.pnlGraph);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GraphControlForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Graph Display";
			this.Resize += new System.EventHandler(this.GraphDialog_Resize);
			this.pnlGraph.ResumeLayout(false);
			this.pnlCtrl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public functions
		public void GraphDialog_Resize(object sender, System.EventArgs e)
		{
			if(this.MdiParent != null)
			{
				// Sizes the window from the MDI parent: width loses a third of the parent width
				// plus the base width (integer division); height loses the parent height divided
				// by 3.5, truncated.
				this.Size = new Size( MdiParent.Size.Width - MdiParent.AutoScaleBaseSize.Width - MdiParent.Size.Width/3, 
										(int)(MdiParent.Size.Height - MdiParent.AutoScaleBaseSize.Height - MdiParent.Size.Height/3.50));
			}
			//Resizing the panel and the Graph Control objects accordingly
			int newWidth = Size.Width;
			// The graph area excludes the control panel plus a 20 pixel margin; for example, a 602
			// pixel form with a 40 pixel panel leaves 542 pixels, and each graph gets 542/3 = 180.
			int newHeight = Size.Height - pnlCtrl.Height - 20;
			pnlGraph.Size = new Size(newWidth, newHeight);

			//GraphControl size and positions
			int nGraph = 3;
			int graphHeight = newHeight/nGraph;
			for(int i=0; i<3; i++)
			{
				GraphControl g = graphArray[i];
				g.Location = new Point(pnlGraph.Location.X, graphHeight*i);
				g.Size = new Size(pnlGraph.Width, graphHeight);
			}
		}

		/// <summary>
		/// PrintGraphs plots one value on each of the graphs.
		/// </summary>
		public void PrintGraphs(double data0, double data1, double data2)
		{
			graphArray[0].Plot(data0);
			graphArray[1].Plot(data1);
			graphArray[2].Plot(data2);
		}


		private void btnCtrl_Click(object sender, System.EventArgs e)
		{
			if(invokerform != null && invokerform.Visible)
			{
				invokerform.BringToFront();
			}
		}
		private void btnZoomPlus_Click(object sender, System.EventArgs e)
		{
			AddZoom(true);
		}

		private void btnZoomMinus_Click(object sender, System.EventArgs e)
		{
			AddZoom(false);
		}
		
		// adding zoom to the graph
		
		private void AddZoom(bool UpOrDown)
		{
			// Smaller index means zoom in. Above 1 each step is one unit, so 3 becomes 2 on zoom
			// in and 4 on zoom out; at or below 1 the step is MaxZoomIndex instead.
			float newZoomValue = ZoomIndex;
			if(UpOrDown)// on zoom plus
			{
				if( newZoomValue <= 1)
				{
					newZoomValue -= GraphConfig.MaxZoomIndex;
				}
				else
				{
					newZoomValue--;
				}
			}
			else// on zoom minus 
			{
				if( newZoomValue < 1)
				{
					newZoomValue += GraphConfig.MaxZoomIndex;
				}
				else
				{
					newZoomValue++;
				}			}
			//setting the bounds for zoom index
			if( newZoomValue <= GraphConfig.MaxZoomIndex)
			{
				newZoomValue = GraphConfig.MaxZoomIndex;
			}
			else if ( newZoomValue >= GraphConfig.MinZoomIndex)
			{
				newZoomValue = GraphConfig.MinZoomIndex;
			}
			
			ZoomIndex = newZoomValue;
			SetZoomValue(ZoomIndex);
			
			// The visible window length in samples scales with the index. When the target is
			// stopped the graphs are also redrawn from offset 0; in every state paging restarts at
			// page 0.
			TraceManager.Instance.MaxBufferSize = ZoomIndex * GraphConfig.ScalingFactor;
			//Trace Change
			if(Controller.Instance.TgtState == TargetState.STOP)
				UpdateOffsetRange(0);
			currentOffsetIndex = 0;
		}

		private void btnClearTrace_Click(object sender, System.EventArgs e)
		{
			// Clear first, without resetting zoom, then re-read each graph's variable and index
			// from TraceManager.
			ClearDataFromTrace(false);
			AddDataToTrace(false);
		}


		// setting up the zoom value
		private void SetZoomValue(float value)
		{
			// Shows zoom relative to the default: an index equal to DefaultZoomIndex displays 100
			// %, and half of it displays 200 %.
			float showValue = (float)Math.Round(GraphConfig.DefaultZoomIndex*100/value,0);
			lblZoomIndex.Text = string.Format("{0} %",showValue );
			
			// setting the enable status of the zoom button depending upon bounds
			if ( value <= GraphConfig.MaxZoomIndex)
			{
				btnZoomPlus.Enabled = false;
			}
			else if (value >= GraphConfig.MinZoomIndex)
			{
				btnZoomMinus.Enabled = false;
			}
			else
			{
				btnZoomPlus.Enabled = true;
				btnZoomMinus.Enabled = true;
				
			}
		}

		private void btnMoveLeft_Click(object sender, System.EventArgs e)
		{
			// Paging only makes sense once more samples exist than fit in one window.
			if(TraceManager.Instance.TraceCounter <= TraceManager.Instance.MaxBufferSize)
				return;
			if( currentOffsetIndex == 0)
				return;
			currentOffsetIndex--;
			float offset = currentOffsetIndex*TraceManager.Instance.MaxBufferSize;
			UpdateOffsetRange(offset);
		}

		private void btnMoveRight_Click(object sender, System.EventArgs e)
		{
			// Stops at the last page: with MaxBufferSize 100 and TraceCounter 250, pages 0 to 2
			// are reachable because from page 2 the next start, 300, is at or past 250.
			if(TraceManager.Instance.TraceCounter <= TraceManager.Instance.MaxBufferSize ||
				(currentOffsetIndex+1)*TraceManager.Instance.MaxBufferSize >= TraceManager.Instance.TraceCounter)
				return;
			currentOffsetIndex++;
			float offset = currentOffsetIndex*TraceManager.Instance.MaxBufferSize;
			UpdateOffsetRange(offset);
		}

		private void UpdateOffsetRange(float offset)
		{
			for(int i=0; i<GraphConfig.NomOfGraphs; i++)
			{
				graphArray[i].updateRange(offset);
			}
		}

		#endregion
		#region State Change Event Handler

		private void Instance_OnStateChange(TargetEventArgs stateEvent)
		{
			// Paging is blocked while the target is running.
			bool enable = stateEvent.TgtState != TargetState.START;
			btnMoveLeft.Enabled = btnMoveRight.Enabled = enable;
		}

		#endregion
	}
}
