/*
 * Shows three stacked graphs, each fed one value per sample and driven through delegates that
 * TraceManager calls. Zoom buttons change how many samples one view window covers, and the arrow
 * buttons page that window across the recorded samples. Paging is only possible while the target
 * is not running. Clearing resets the page offset and TraceManager's sample counter, so both start
 * again from the first window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Resources;
namespace UARTControlPanel
{
	public class GraphControlForm : System.Windows.Forms.Form
    {
        #region Constants...

        private const int SC_CLOSE      = 0xF060;
        private const int WM_SYSCOMMAND = 0x0112;

        #endregion
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlCtrl;
		private System.Windows.Forms.Button btnCtrl;
		/// <summary>
		/// Filled in the constructor after InitializeComponent creates the three graph controls;
		/// every loop indexes it by graph number.
		/// </summary>
		GraphControl[] graphArray=null;
		System.Windows.Forms.Form invokerform = null;

		/// <summary>
		/// A smaller index means a closer zoom; the buffer window size is this value times
		/// GraphConfig.ScalingFactor.
		/// </summary>
		float ZoomIndex = GraphConfig.DefaultZoomIndex;
		int currentOffsetIndex = 0;
		private GraphControl graphControl1;
		private GraphControl graphControl2;
		private GraphControl graphControl3;
		private System.Windows.Forms.Panel pnlGraph;
		private System.Windows.Forms.Button btnClearTrace;
		private System.Windows.Forms.Button btnZoomMinus;
		private System.Windows.Forms.Label lblZoomIndex;
		private System.Windows.Forms.Button btnZoomPlus;
		
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnMoveLeft;
		private System.Windows.Forms.Button btnMoveRight;
		public GraphControlForm(System.Windows.Forms.Form parentForm, System.Windows.Forms.Form invokerform)
		{
			InitializeComponent();
			ZoomIndex = GraphConfig.DefaultZoomIndex;
			this.SetZoomValue(ZoomIndex);
				
			MdiParent = parentForm;

			this.invokerform = invokerform;
			graphArray= new GraphControl[3];

			graphArray[0] = graphControl1;
			graphArray[1] = graphControl2;
			graphArray[2] = graphControl3;
			
			// Hands this form's methods to TraceManager, so TraceManager decides when plotting,
			// initialising and clearing happen.
			TraceManager.Instance.printTraceDelegate = new PrintDelegate(this.PrintGraphs);
			TraceManager.Instance.InitGraphsDel = new GenericDelegate(this.AddDataToTrace);
			TraceManager.Instance.ClearGraphsDel = new GenericDelegate(this.ClearDataFromTrace);

			Controller.Instance.OnStateChange+=new StateChangeHandler(Instance_OnStateChange);

			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		}
		public void AddDataToTrace(bool initFlag)
		{
			string name;
			int index;

			for(int i=0; i< GraphConfig.NomOfGraphs; i++)
			{
				TraceManager.Instance.GetGraphInfo(i,out name,out index);
				graphArray[i].InitializeTrace(name,index);
			}
		}
		public void ClearDataFromTrace(bool initFlag)
		{
			// A true flag also returns zoom to the default; a false flag keeps the current zoom
			// level.
			if(initFlag)
			{
				ZoomIndex = GraphConfig.DefaultZoomIndex;
			}
			SetZoomValue(ZoomIndex);
			for(int i=0; i< GraphConfig.NomOfGraphs; i++)
			{
				graphArray[i].ClearTrace(initFlag);
			}
			// Resetting the page and the sample counter together keeps the arrow checks consistent
			// with an empty trace.
			currentOffsetIndex =0; 
			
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
			this.graphControl3 = new UARTControlPanel.GraphControl();
			this.graphControl2 = new UARTControlPanel.GraphControl();
			this.graphControl1 = new UARTControlPanel.GraphControl();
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
			this.pnlCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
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
			this.btnMoveRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.btnMoveLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.btnZoomMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.btnZoomPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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

        /// <summary>
        /// Overriding the Default Window Procedure to prevent the closing if the
        /// Close box or ESC or Alt+F4 or close option from System Menu.
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m)
        {
            // Closing from the system menu, the close box or Alt+F4 only hides the form, so the
            // TraceManager delegates still reach a live form.
            if ((m.Msg == WM_SYSCOMMAND) && (m.WParam == (IntPtr )SC_CLOSE))
            {
                Hide();
            }
            else
            {
                base.WndProc(ref m);
            }
        }


		public void GraphDialog_Resize(Object sender, System.EventArgs e)
		{
			if(MdiParent != null)
			{
				//set the width of the dialog
				int width = ((MdiParent.Size.Width - MdiParent.AutoScaleBaseSize.Width) - (MdiParent.Size.Width/3));

				// Example: a 900x700 parent with base size 5x13 gives width 900-5-300=595 and
				// height 687-200=487.
				int height = (int)((MdiParent.Size.Height - MdiParent.AutoScaleBaseSize.Height) - MdiParent.Size.Height/3.5);
				this.Size = new Size(width, height);
			}
			int pnlGraphWidth = Size.Width;
			// The 20 leaves a margin above the control strip; with height 487 and a 40-pixel
			// strip, each graph gets (487-40-20)/3=142 pixels.
			int pnlGraphHeight = Size.Height -pnlCtrl.Height-20,
				graphHeight =pnlGraphHeight/3;
			
			pnlGraph.Size = new Size(pnlGraphWidth,pnlGraphHeight);
			
			for(int index =0 ; index< 3; index++)
			{
				GraphControl graphControl = graphArray[index];
				graphControl.Location = new Point(pnlGraph.Location.X,graphHeight * index );
				graphControl.Size = new Size(pnlGraph.Width, graphHeight);
			}
		}
		public void PrintGraphs(double data0 , double data1 , double data2  )
		{
			graphArray[0].Plot( data0);
			graphArray[1].Plot( data1);
			graphArray[2].Plot( data2);
		}

		private void btnCtrl_Click(object sender, System.EventArgs e)
		{
			if(invokerform != null && invokerform.Visible == true)
				invokerform.BringToFront();
		}
		private void btnZoomPlus_Click(object sender, System.EventArgs e)
		{
			AddZoom(true);
		}

		private void btnZoomMinus_Click(object sender, System.EventArgs e)
		{
			AddZoom(false);
		}
		private void AddZoom(bool UpOrDown)
		{
			float tmpIndex = ZoomIndex;
			if (UpOrDown)
			{
				// Zooming in lowers the index; the clamp below keeps it at or above MaxZoomIndex.
				if (tmpIndex <= 1)
				{
					tmpIndex -= GraphConfig.MaxZoomIndex;
				} else {
					tmpIndex--;
				}
			}
			else
			{
				if (tmpIndex < 1)
				{
					tmpIndex += GraphConfig.MaxZoomIndex;
				} else {
					tmpIndex++;
				}
			}
			
			// MaxZoomIndex is the lower bound and MinZoomIndex the upper bound of the index.
			if (tmpIndex < GraphConfig.MaxZoomIndex)
				tmpIndex = GraphConfig.MaxZoomIndex;
			else if (tmpIndex > GraphConfig.MinZoomIndex)
				tmpIndex = GraphConfig.MinZoomIndex;


			ZoomIndex = tmpIndex;
			SetZoomValue (ZoomIndex);
            TraceManager.Instance.MaxBufferSize =  ZoomIndex * GraphConfig.ScalingFactor;
			
			// While the target is stopped, the view jumps back to the first window, matching the
			// offset reset below.
			if(Controller.Instance.TgtState == TargetState.STOP)
			{
				this.UpdateOffsetRange(0);
			}
			currentOffsetIndex =0; 
		}

		private void btnClearTrace_Click(object sender, System.EventArgs e)
		{
			this.ClearDataFromTrace(false);
			// Re-initialises the traces from TraceManager's graph info after clearing, keeping the
			// current zoom.
			this.AddDataToTrace(false);
		}
		private void SetZoomValue(float value)
		{
			// Shows zoom relative to the default; e.g. default 4 and value 2 gives 200 %.
			float zoomVal = (float)System.Math.Round((GraphConfig.DefaultZoomIndex * 100)/value,0);

			lblZoomIndex.Text =  string.Format("{0} %", zoomVal );
			
			if(value <= GraphConfig.MaxZoomIndex)	//Check for Zoom In
			{
				btnZoomPlus.Enabled = false;
			}
			else if(value >= GraphConfig.MinZoomIndex)	//Check for Zoom Out
			{
				btnZoomMinus.Enabled = false;
			}
			else
			{
				btnZoomPlus.Enabled = true;
				btnZoomMinus.Enabled = true;
			}
		}

		private void btnMoveRight_Click(object sender, System.EventArgs e)
		{
			// Example: window 100 and 250 samples allows offsets 0, 100 and 200; at page 2,
			// 3*100>=250 stops it.
			if(TraceManager.Instance.TraceCounter <= TraceManager.Instance.MaxBufferSize ||
				(currentOffsetIndex+1) * TraceManager.Instance.MaxBufferSize >= TraceManager.Instance.TraceCounter)//Can't go forward
				return;
			currentOffsetIndex++;
			
			float offsetValue = currentOffsetIndex*TraceManager.Instance.MaxBufferSize;
			UpdateOffsetRange(offsetValue);
		}

		private void btnMoveLeft_Click(object sender, System.EventArgs e)
		{
			// Stays put when every sample fits in one window or the first page is already shown.
			if(TraceManager.Instance.TraceCounter <= TraceManager.Instance.MaxBufferSize ||
				currentOffsetIndex  == 0)
				return;

			currentOffsetIndex--;
			
			float offsetValue = currentOffsetIndex*TraceManager.Instance.MaxBufferSize;
			
			UpdateOffsetRange(offsetValue);
		}

		private void UpdateOffsetRange(float offset)
		{			
			for(int i=0; i< GraphConfig.NomOfGraphs; i++)
			{
				graphArray[i].updateRange(offset);
			}
		}

		private void Instance_OnStateChange(TargetEventArgs stateEvent)
		{
			// Paging is blocked while the target runs and new samples keep arriving.
			bool enableMove = (stateEvent.TgtState != TargetState.START);
			btnMoveLeft.Enabled = btnMoveRight.Enabled = enableMove;
		}

	}
}
