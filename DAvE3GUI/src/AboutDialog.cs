/*
 * Shows a details list of every project of type "ZENNEDEX" in the tree rooted at the project
 * passed to the constructor, one numbered row each with its name and a version string. The
 * constructor builds the controls, titles the dialog after the root project and adds three
 * columns, then RefreshContents clears the list, resets the shared counter and starts the
 * recursive walk. AboutInfo only holds three strings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using iDAvE;
using DAvEDriveFxCore;

namespace DAvE3GUI
{
	public class AboutDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox zennedexInfoGrpBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ListView aboutListView;
		private System.Windows.Forms.Button okBtn;

		private Project srcPrj;
		/// <summary>
		/// Both the next row number minus one and the index of the row just added, so it has to
		/// equal Items.Count before each Add.
		/// </summary>
		int count;

		public AboutDialog(iDAvE.Project curSelPrj)
		{				
	
			InitializeComponent();
			
			srcPrj = curSelPrj;

			// The root project must not be null, since its name is read here before any walk
			// starts.
			this.Text = "About "+srcPrj.ProjectName;

			aboutListView.View = View.Details;			
			aboutListView.Columns.Add("Sl No.",50,HorizontalAlignment.Left);			
			aboutListView.Columns.Add("ZENNEDEX Name",150,HorizontalAlignment.Left);
			aboutListView.Columns.Add("Version",75,HorizontalAlignment.Left);			
			
			RefreshContents();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutDialog));
            this.okBtn = new System.Windows.Forms.Button();
            this.zennedexInfoGrpBox = new System.Windows.Forms.GroupBox();
            this.aboutListView = new System.Windows.Forms.ListView();
            this.zennedexInfoGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(108, 216);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(84, 24);
            this.okBtn.TabIndex = 2;
            this.okBtn.Text = "OK";
            // 
            // zennedexInfoGrpBox
            // 
            this.zennedexInfoGrpBox.Controls.Add(this.aboutListView);
            this.zennedexInfoGrpBox.Location = new System.Drawing.Point(0, 0);
            this.zennedexInfoGrpBox.Name = "zennedexInfoGrpBox";
            this.zennedexInfoGrpBox.Size = new System.Drawing.Size(300, 208);
            this.zennedexInfoGrpBox.TabIndex = 3;
            this.zennedexInfoGrpBox.TabStop = false;
            this.zennedexInfoGrpBox.Text = "ZENNEDEX Information";
            // 
            // aboutListView
            // 
            this.aboutListView.AllowColumnReorder = true;
            this.aboutListView.BackColor = System.Drawing.Color.LightGray;
            this.aboutListView.FullRowSelect = true;
            this.aboutListView.GridLines = true;
            this.aboutListView.Location = new System.Drawing.Point(8, 16);
            this.aboutListView.Name = "aboutListView";
            this.aboutListView.Size = new System.Drawing.Size(284, 184);
            this.aboutListView.TabIndex = 4;
            // 
            // AboutDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(300, 245);
            this.Controls.Add(this.zennedexInfoGrpBox);
            this.Controls.Add(this.okBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.zennedexInfoGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		private void RefreshContents()
		{
			aboutListView.Items.Clear();
			// Resetting to zero keeps the counter in step with the emptied list.
			count = 0;
			this.AddAboutItems(srcPrj);
		}

		/// <summary>
		/// Depth-first walk: each project of type "ZENNEDEX" gets a numbered row, then its child
		/// projects are visited in order.
		/// </summary>
		private void AddAboutItems(iDAvE.Project prj)
		{
			if(prj == null)
				return;

			if(prj.ProjectType == "ZENNEDEX") 
			{
				try
				{
					// Adding a string creates a row whose first cell holds it, e.g. count 0 gives
					// "1".
					aboutListView.Items.Add((count+1).ToString());
					aboutListView.Items[count].SubItems.Add(prj.ProjectName);
					
					// Controllers are looked up by the project's hash code; a missing key casts to
					// null.
					ProjectCon pcon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];
					// With no controller the row keeps only two cells and the Version column stays
					// blank.
					if(pcon != null)
					{
						// A referenced project's version is shown in place of this project's own.
						if(pcon.refPrj != null)
							aboutListView.Items[count].SubItems.Add(pcon.refPrj.prj.GetZENNEDEXVersion());
						else
							aboutListView.Items[count].SubItems.Add(prj.prj.GetZENNEDEXVersion());
					}
					
					count++;
				}
				catch
				{
				}
			}
			if(prj.projects != null)
			{
				foreach(iDAvE.Project p in prj.projects)
					AddAboutItems(p);
			}
			
			return;
		}

	}

	public class AboutInfo
	{
		public string zennedexName;
		public string zennedexSrcName;
		public string version;

		public AboutInfo(string zennedexName, string zennedexSrcName,string version)
		{
			this.zennedexName = zennedexName;
			this.zennedexSrcName = zennedexSrcName;
			this.version = version;
		}
	}
}
