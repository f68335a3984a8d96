using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ControlPanel
{
	/// <summary>
	/// This class handles graphic window of the ControlPanel.
	/// </summary>
	public class GraphDialog : System.Windows.Forms.Form
	{
		// The form to switch to
		private System.Windows.Forms.Form formtoSwitch;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		// user defined graph controller
		private GraphControl[] arrayGCtrlr; 

		// user defined graph controller
		GraphControl graphControl1 = new GraphControl(System.Drawing.Color.Blue);

		// user defined graph controller
		GraphControl graphControl2 = new GraphControl(System.Drawing.Color.Red);

		// user defined graph controller 
		GraphControl graphControl3 = new GraphControl(System.Drawing.Color.DarkGreen);

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="formToSwitch"></param>
		public GraphDialog(System.Windows.Forms.Form formToSwitch)
		{
			InitializeComponent();

			this.formtoSwitch = formToSwitch;
			this.MaximizeBox = false; 
			this.MinimizeBox = true;

			// Adding update delegate to our delegate list
			Controller.Instance.graphDelegate += new GraphDelegate(UpdateGraph);

			// The three fixed assignments need Constants.NumOfGParam to be at least 3. The array
			// must be filled before UpdataGraphWindow runs below, because UpdateGraph indexes it.
			this.arrayGCtrlr = new GraphControl[Constants.NumOfGParam];
			this.arrayGCtrlr[0] = graphControl1;
			this.arrayGCtrlr[1] = graphControl2;
			this.arrayGCtrlr[2] = graphControl3;

			this.Icon = null; 

			// Update our Graph
			UpdataGraphWindow();
		}	// end of constructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		// method to update the UI of the graph window
		/// <summary>
		/// This function triggers all the events required to redraw the controls.
		/// </summary>
		public void UpdataGraphWindow()
		{
			// Updating the Graph
			UpdateGraph();

			// This will trigger the Paint events of the 
			GraphDialog_Resize(this, null);

		}	// end of function UpdateGraphWindow()

		#region Windows Form Designer generated code
		/// <summary>
		/// This function is called to intialize this Window UI components
		/// </summary>
		/// <remarks>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </remarks>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(936, 613);
			this.Location = new System.Drawing.Point(15,15);
			this.MinimizeBox = false;
			this.Name = "GraphDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Graph Display";
			this.Resize += new System.EventHandler( this.GraphDialog_Resize );
			this.Closing += new CancelEventHandler(this.GraphDialog_Closing);
		}	// end of function InitializeComponent
		#endregion

		/// <summary>
		/// This function updates and refrshes the graph after getting data from buffers.
		/// </summary>
		private void UpdateGraph()
		{
			try
			{
				// If component is disposed then no point in updating it
				if(!this.IsDisposed)
				{
					// clearing the control so that all grpah controllers are cleared for update
					// from all buffers 
					this.Controls.Clear();

					// There is one GraphControl per string in GraphTableData. More strings than
					// arrayGCtrlr holds makes the index throw, and the empty catch absorbs it with
					// the window partly updated.
					int numOfGrphs = Controller.Instance.GraphTableData.Count;

					// Add controller for each buffer data sent
					for(int i=0; i<numOfGrphs; ++i)
					{
						this.Controls.Add(this.arrayGCtrlr[i]);
					}	// end of for i

					// ith Graphcontroller + buffer data 
					int j=0;

					foreach(string data in Controller.Instance.GraphTableData)
					{
						// Edge commas are trimmed before splitting, so a trailing comma yields no
						// empty entry: "1,2,3," gives three values.
						string tempString = data.Trim(new char[]{','});
						string[] arrData = tempString.Split(new char[]{','});

						// Calculating time interval required for graph display
						double timeInterval = Controller.Instance.SampleTime
											  * Controller.Instance.GraphSampleTime;
								
						// The nth string goes to the nth GraphControl, in table order.
						this.arrayGCtrlr[j++].
							UpdateUI(arrData, timeInterval);
					}	// end of foreach (string data in dataBuffers)
				}
			}
			catch{}
		}	// end of function UpdateGraph()

		// cleanup when the window is closed
		/// <summary>
		/// Function called when Graph window is closed.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}	// end of function btnClose_Click

		// Just to reset static flags without instantiating class object
		// in the client code
		/// <summary>
		/// This function is called to reset the static flags set by this class
		/// </summary>
		private void GraphDialog_Closing(object sender, CancelEventArgs e)
		{
			// Runs on every close request, before the form is gone.
			GraphicFlags.Reset();
		}	// end of function GraphDialog_Closing

		/// <summary>
		/// To repaint and resize the graph when window is resized or maximized.
		/// </summary>
		public void GraphDialog_Resize(object sender, System.EventArgs e)
		{
			if(this.MdiParent != null)
			{
				// Fills the MDI parent minus one scale unit and a 30-pixel margin on each axis.
				int width = this.MdiParent.Size.Width-this.MdiParent.AutoScaleBaseSize.Width - 30; 
				int height = this.MdiParent.Size.Height-this.MdiParent.AutoScaleBaseSize.Height- 30;
				this.Size = new System.Drawing.Size(width,height);
			}
			int formWidth = this.Size.Width;
			int formHeight = this.Size.Height;
			// Each graph's height is the form height minus four scale heights, divided among the
			// graphs, minus one pixel per graph. With height 613, scale height 13 and 3 graphs:
			// (613 - 52) / 3 - 3 = 184, and graph i starts at y = 13 + 184 * i.
			int numOfCtrl = Controller.Instance.GraphTableData.Count;
			if(numOfCtrl == 0)
				return;

			// Height of each graph
			int graphHeight = (formHeight - 
								2 * this.AutoScaleBaseSize.Height*2) / numOfCtrl
								- numOfCtrl;
			
			// Resizing and Repositioning controllers
			for(int i=0; i<numOfCtrl; ++i )
			{
				// Just reference to graph controller
				GraphControl gCtrl = this.arrayGCtrlr[i];

				// Setting location and size according to the new window size
				gCtrl.Location = 
					new System.Drawing.Point(this.AutoScaleBaseSize.Width,
											this.AutoScaleBaseSize.Height+graphHeight*i);

				// Width leaves out four scale widths; with a scale width of 5 that is 20 pixels
				// less than the form.
				gCtrl.Size = 
					new System.Drawing.Size(formWidth - this.AutoScaleBaseSize.Width*4,
											graphHeight);
			}	// end of for i
		}	// end of function GraphDialog_Resize
	}	// end of class GraphDialog
}	// end of namespace ControlPanel
