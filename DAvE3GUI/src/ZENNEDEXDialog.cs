// ZENNEDEXDialog.cs

using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using XN = System.Xml.XmlNode;
using DAvEDriveFxCore;
using System.ComponentModel;

namespace DAvE3GUI
{
	/// <summary>
	/// Host callback that receives dialog name, control name, the control tag's source, an event
	/// name and a value; a false return makes Validating cancel, so focus stays put, and makes
	/// RadioChanged replay the previously unchecked radio.
	/// </summary>
	public delegate bool ZENNEDEXDialogEventHdlr(System.String dlgname, System.String conname, System.String contag, System.String evt, System.Object val);	

	/// <summary>
	/// Form that forwards control events to the host through ZENNEDEXDialogEvent. BlockEvents stops a
	/// handler from running while another is still inside the host call, so host-driven changes to
	/// controls do not echo back.
	/// </summary>
	public class ZENNEDEXDialog : System.Windows.Forms.Form, System.IDisposable
	{	
		private System.ComponentModel.IContainer components;  
		/// <summary>
		/// Maps each control's Name to the control; AddControl fills it and FindControl reads it.
		/// </summary>
		private System.Collections.Hashtable conmap; 
		/// <summary>
		/// Multicast delegate behind ZENNEDEXDialogEvent; most handlers test it for null before
		/// calling it.
		/// </summary>
		private ZENNEDEXDialogEventHdlr h;
		public ToolTip ttip;
        private ImageList imageList1;
        /// <summary>
        /// Read by ZENNEDEXDialog_MenuClicked: the key is a menu item's text, which gives the
        /// control name, and that text plus "_Command", which gives the tag string sent to the
        /// host.
        /// </summary>
        public Hashtable menumap;
        public Hashtable ChildForms;
        /// <summary>
        /// Being public, code outside this class can also set or clear this guard; every handler
        /// that sets it clears it again in its catch, so one exception does not leave the dialog
        /// ignoring all events.
        /// </summary>
        public bool BlockEvents;
        /// <summary>
        /// False means closing only hides the form and reports "Close" to the host; true means
        /// ZENNEDEXDialog_Closing disposes the form.
        /// </summary>
        public bool CloseFlag;
        private bool disposed = false;
        /// <summary>
        /// Set by ZENNEDEXDialog_KeyDown when Return is pressed in a single-line control;
        /// ZENNEDEXDialog_KeyPress then swallows that key and tabs forward.
        /// </summary>
        private bool EnteredKey;
        public Panel pnlMenu;
        private ContextMenuStrip ContextMenuHelp;
        private ToolStripMenuItem ghToolStripMenuItem;
        public MenuStrip MenuStrip;

        /// <summary>
        /// Source of the radio button most recently reported as unchecked, replayed as "True" if
        /// the host rejects the next radio change.
        /// </summary>
        public string prevSetVar = String.Empty;
        /// <summary>
        /// Holds "RadioButton" while prevSetVar is valid, and empty otherwise.
        /// </summary>
        public string prevControl = String.Empty;
             
        public event ZENNEDEXDialogEventHdlr ZENNEDEXDialogEvent
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { h += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { h -= value; }
        }


        #region standard stuff

        public ZENNEDEXDialog()
        {
            InitializeComponent();

            // Double buffering with all painting in WM_PAINT cuts flicker when many generated
            // controls redraw.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);


            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            // KeyPreview lets the form see key events before the focused control does.
            this.KeyPreview = true;
            
            conmap = new System.Collections.Hashtable();
            menumap = new System.Collections.Hashtable();
            ChildForms = new Hashtable();
            // With no accept or cancel button, Enter and Escape are not turned into button
            // presses; Enter is handled by the KeyDown and KeyPress handlers instead.
            this.AcceptButton = null;
            this.CancelButton = null;
            this.HelpButton = false;
            // StartPosition is Manual (set in InitializeComponent), so these coordinates pin the
            // dialog to the top-left corner.
            this.Left = 0;
            this.Top = 0;
        }

        /// <summary>
        /// Adds the control to the form only if it is not a TabPage, not the form itself and not
        /// already parented, so tab pages and nested controls keep their containers; every control,
        /// the form included, is registered in conmap, and Hashtable.Add throws on a repeated Name,
        /// so names must be unique within one dialog.
        /// </summary>
        public void AddControl(System.Windows.Forms.Control con)
        {
            if (!(con is System.Windows.Forms.TabPage) && (con != this))
            {
                if (con.Parent == null)
                {
                    Controls.Add(con);
                }
            }

            conmap.Add(con.Name, con);
        }

        /// <summary>
        /// Null or empty names return null, and so do unknown names, because the Hashtable indexer
        /// yields null for a missing key.
        /// </summary>
        public System.Windows.Forms.Control FindControl(System.String name)
        {
            if ((name == null) || (name == ""))
                return null;

            return (Control)conmap[name];
        }

        #endregion

        #region more standard stuff

		/// <summary>
		/// The disposed flag turns repeated calls into no-ops; the maps are cleared even when
		/// disposing is false, conmap and ChildForms are dropped, and menumap is only emptied.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
           if (!this.disposed)
           {
              if (disposing)
              {
                 if (components != null)
                 {
                    components.Dispose();
                 }
              }

              if (conmap != null)
              {
                 conmap.Clear();
                 conmap = null;
              }

              if (ChildForms != null)
              {
                 ChildForms.Clear();
                 ChildForms = null;
              }

              if (menumap != null)
              {
                  menumap.Clear();
              }

              base.Dispose(disposing);
           }
           this.disposed = true;
		}


        /// <summary>
        /// Called by ZENNEDEXDialog_Closing when CloseFlag is set; it disposes managed parts and
        /// then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a fixed tool window without maximize or minimize boxes, a top-docked panel
        /// holding the MenuStrip, a tooltip with 100 ms delays, and hooks the Enter, Activated,
        /// Closing and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZENNEDEXDialog));
            this.ttip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.ContextMenuHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ghToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip = new System.Windows.Forms.MenuStrip();
            this.pnlMenu.SuspendLayout();
            this.ContextMenuHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttip
            // 
            this.ttip.AutoPopDelay = 5000;
            this.ttip.InitialDelay = 100;
            this.ttip.ReshowDelay = 100;
            this.ttip.ShowAlways = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.MenuStrip);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(602, 32);
            this.pnlMenu.TabIndex = 1;
            // 
            // ContextMenuHelp
            // 
            this.ContextMenuHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ghToolStripMenuItem});
            this.ContextMenuHelp.Name = "ContextMenuHelp";
            this.ContextMenuHelp.Size = new System.Drawing.Size(98, 26);
            // 
            // ghToolStripMenuItem
            // 
            this.ghToolStripMenuItem.Name = "ghToolStripMenuItem";
            this.ghToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.ghToolStripMenuItem.Text = "gh";
            // 
            // MenuStrip
            // 
            this.MenuStrip.AllowMerge = false;
            this.MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.Size = new System.Drawing.Size(602, 24);
            this.MenuStrip.TabIndex = 0;
            this.MenuStrip.Text = "menuStrip1";
            // 
            // ZENNEDEXDialog
            // 
            this.ClientSize = new System.Drawing.Size(602, 127);
            this.Controls.Add(this.pnlMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZENNEDEXDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ZENNEDEXDialog";
            this.Enter += new System.EventHandler(this.ZENNEDEXDialog_Enter);
            this.Activated += new System.EventHandler(this.ZENNEDEXDialog_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ZENNEDEXDialog_Closing);
            this.Load += new System.EventHandler(this.ZENNEDEXDialog_Load);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            this.ContextMenuHelp.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		internal bool ChildZENNEDEXDialogEvent(System.String dlgname, System.String conname, System.String contag, System.String evt, object val)
		{
          // Relays a child's event under this dialog's Name instead of dlgname; at least one
          // handler must be subscribed, because h is called directly.
          return h(this.Name, conname, contag, evt, val);
		}

		internal void ZENNEDEXDialog_TabControl_SelectedIndexChanged(System.Object o, System.EventArgs e)
		{	
		   try
		   {
               if (BlockEvents) return;
              
               BlockEvents = true;

               // The sender must be a TabControl whose Tag is a ControlTag.
               System.Windows.Forms.TabControl dd = (TabControl)o;

               ControlTag con = (ControlTag)dd.Tag;

               // The progress cursor stays up for the whole host call and is reset to the arrow
               // afterwards, or in the catch.
               this.Cursor = ProgressCursorAni.GetCursor();
               
               String s = dd.SelectedTab.Name;

		       if (h != null)
		       {
		          // The selected tab's name, not the TabControl's, goes out as the control name,
		          // so the host can tell which page was chosen.
		          h(this.Name, s, con.source, "TabIndexChanged", "");
		       }
			   
               this.Cursor = Cursors.Arrow;

               BlockEvents = false;
		   }
		   catch (System.Exception exp)
		   {
		      WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_TabControl_SelectedIndexChanged", 
                                    exp.Message, Severity.DEFAULT);
              BlockEvents = false;
              this.Cursor = Cursors.Arrow;
		   }
		}

		/// <summary>
		/// Only forwards a combo selection that followed a mouse press (mouseDown set in
		/// ZENNEDEXDialog_MouseDown). Changes made by code, keys or the wheel are not forwarded.
		/// </summary>
		internal void SelectedIndexChanged(System.Object o, System.EventArgs e)
		{	
            if (BlockEvents) return;
		     
		   try
		   {
              System.Windows.Forms.Control dd = (Control)o;

              if (dd.Text == null)
                  return;

              ControlTag con = (ControlTag)dd.Tag;

              // Controls without a ControlTag are ignored before BlockEvents is set, so no reset
              // is needed on these early returns.
              if (con == null) return;

              if (con.mouseDown)
              {
                  BlockEvents = true;

                  this.Cursor = ProgressCursorAni.GetCursor();

                  con.mouseDown = false;

                  // lastIndex is kept so ZENNEDEXDialog_MouseWheel can restore it when the wheel
                  // scrolls the list.
                  con.lastIndex = ((ComboBox)dd).SelectedIndex;

                  if (h != null)
                  {
                     // Reported as "TextChanged" with the combo's current text, the same event
                     // name Validating uses for text boxes.
                     h(this.Name, dd.Name, con.source, "TextChanged", dd.Text);
                  }

                 
                  this.Cursor = Cursors.Arrow;
   
                   
              }
              
              BlockEvents = false;
		   }
		   catch (System.Exception exp)
		   {
		      WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_TextChanged", 
                                    exp.Message, Severity.DEFAULT);

              this.Cursor = Cursors.Arrow;

              BlockEvents = false;
		   }
		}


		/// <summary>
		/// The event name defaults to "CustomEvent" unless the tag supplies one; the value is Text
		/// unless valueField names a property read by reflection, e.g. "Checked" sends the boxed
		/// bool. valueField must name a public property, or fi is null and GetValue throws, since
		/// there is no try here. This handler neither checks nor sets BlockEvents.
		/// </summary>
		internal void HandleCustomEvent(Object sender, System.EventArgs e)
		{
		   Control ctrl = (Control)sender;

		   ControlTag con = (ControlTag)ctrl.Tag;

		   object val = ctrl.Text;

		   string evtName = "CustomEvent";

		   if ((con).eventName != null)
		   {
		      evtName = (con).eventName;
		   }

		   if ((con).valueField != null)
		   {
		      PropertyInfo fi = ctrl.GetType().GetProperty((con).valueField);

		      val = fi.GetValue(ctrl, null);
		   }

		   if (h != null)
		   {
		      h(this.Name, ctrl.Name, con.source, evtName, val);
		   }
		}

		/// <summary>
		/// Undoes a wheel-driven selection by putting SelectedIndex back to lastIndex; the
		/// resulting SelectedIndexChanged returns at once because BlockEvents is set, and clearing
		/// mouseDown keeps a later non-mouse change from being forwarded.
		/// </summary>
		internal void ZENNEDEXDialog_MouseWheel(object sender, MouseEventArgs e)
		{
			if(BlockEvents) return;

			try
			{
				BlockEvents = true;
	      
			    if(sender is ComboBox)
			    {
			       Control dd = (Control)sender;
			       ControlTag con = (ControlTag)dd.Tag;

                   ((ComboBox)dd).SelectedIndex = con.lastIndex;

			       con.mouseDown = false;
			    }

			    BlockEvents = false;
			}
			catch(System.Exception exp)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_MouseDown", 
					           exp.Message, Severity.DEFAULT);
				
				BlockEvents = false;
			}
		}

		/// <summary>
		/// Arms a combo so that its next SelectedIndexChanged is forwarded; senders that are not
		/// combos are ignored.
		/// </summary>
		internal void ZENNEDEXDialog_MouseDown(object sender, MouseEventArgs e)
		{
			if(BlockEvents) return;

			try
			{
				BlockEvents = true;
	      
			    if(sender is ComboBox)
			    {
			       Control dd = (Control)sender;
			       ControlTag con = (ControlTag)dd.Tag;

			       con.mouseDown = true;
			    }

			    BlockEvents = false;
			}
			catch(System.Exception exp)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_MouseDown", 
					           exp.Message, Severity.DEFAULT);
				
				BlockEvents = false;
			}
		}

		internal void ZENNEDEXDialog_Clicked(object o, EventArgs args)
		{
			if(BlockEvents) return;
			
			try
			{   
              Control ctrl = (Control)o; 

              BlockEvents = true;

              ControlTag con = (ControlTag)ctrl.Tag;

              this.Cursor = ProgressCursorAni.GetCursor();

			  if (h != null)
			  {
			     // Clicks carry an empty value; the host learns which control fired only by name
			     // and tag source.
			     h(this.Name, ctrl.Name, con.source, "Clicked", "");
			  }

              this.Cursor = Cursors.Arrow;

              // The guard is cleared before the follow-up steps, so events raised by Show and by
              // focus moves are handled normally.
              BlockEvents = false; 

			  // A PictureBox with exactly one child, other than "PicMain", makes the dialog hide
			  // and reshow, then raises ProjectCon.currDialog above it once and clears that
			  // reference.
			  if (ctrl is PictureBox && ((PictureBox)ctrl).Controls.Count == 1 && ((PictureBox)ctrl).Name != "PicMain")
			  {
			     this.Visible = false;
			     Show();

                 if (ProjectCon.currDialog != null)
                 {
                    ProjectCon.currDialog.BringToFront();
                    ProjectCon.currDialog = null;
                 }
			  }

			  if (ctrl is Button)
			  {
			     // After a button click, focus moves to the next control in tab order.
			     ProcessTabKey(true);
			  }
			}
			catch(System.Exception exp)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_Clicked", 
					exp.Message, Severity.DEFAULT);

				this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
		}

		internal void ZENNEDEXDialog_CheckChanged(object o, EventArgs args)
		{
			if(BlockEvents) return;
			
			try
			{
               CheckBox ctrl = (CheckBox)o; 

               ControlTag con = (ControlTag)ctrl.Tag;

			    // Check boxes without a ControlTag are ignored silently.
			    if(con != null)
			    {
			       BlockEvents = true;

                   this.Cursor = ProgressCursorAni.GetCursor();

			       if(h != null)
			       {
			           // The state is sent as the string "True" or "False", not as a bool.
			           h(this.Name, ctrl.Name, con.source, "CheckChanged", 
                                   ctrl.Checked ? "True" : "False");
			       }

                   this.Cursor = Cursors.Arrow;

			       BlockEvents = false;
			    }
		    }
			catch(System.Exception exp)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_CheckChanged", 
					           exp.Message, Severity.DEFAULT);

                this.Cursor = Cursors.Arrow;
				BlockEvents = false;
			}
		}

		internal void ZENNEDEXDialog_RadioChanged(object o, EventArgs args)
		{
		  if(BlockEvents) return;
		  
		  try
		  {
             RadioButton ctrl = (RadioButton)o; 

             ControlTag con = (ControlTag)ctrl.Tag;


              
			   if(con != null)
			   {
			      BlockEvents = true;

                  this.Cursor = ProgressCursorAni.GetCursor();
                 
                  
			      if (h != null)
			      {
                     // If the host rejects this change while an earlier event left an unchecked
                     // radio recorded, that radio's source is sent back as "True" under the
                     // current control's name, so the host can restore the old choice.
                     if (h(this.Name, ctrl.Name, con.source, "RadioChanged",
                                      ctrl.Checked ? "True" : "False") == false)
                     {
                         if (prevControl == "RadioButton")
                         { // true signals no special processing
                            h(this.Name, ctrl.Name, prevSetVar, "RadioChanged",
                                     "True");
                         }
                     }
                     
                    if (ctrl.Checked == false) //Only nessesary if UNDO
                     {  // this saves the last tag so it may be reactivated later
                         prevControl = "RadioButton";
                         prevSetVar = ((ControlTag)(ctrl.Tag)).source;
                     }
                     else
                     { // this informs the app to nolonger consider the prev options 
                         prevControl = String.Empty;
                         prevSetVar = String.Empty;
                     }

                     
                  }
                  
                  this.Cursor = Cursors.Arrow;
                  
                  // Focus moves on after every handled radio change, whatever the host returned.
                  this.ProcessTabKey(true);
			      BlockEvents = false;
			   }
		    }
			catch(System.Exception exp)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_RadioChanged", 
					           exp.Message, Severity.DEFAULT);

                this.Cursor = Cursors.Arrow;

				BlockEvents= false ;
			}
		}
      
		/// <summary>
		/// Handles classic MenuItem clicks; an item whose text has no menumap entries raises an
		/// exception on ToString, which the catch shows as an error.
		/// </summary>
		internal void ZENNEDEXDialog_MenuClicked(object o, EventArgs args)
		{
			if(BlockEvents) return;
			try
			{
                BlockEvents = true;

                System.Windows.Forms.MenuItem ds = (System.Windows.Forms.MenuItem)o;

                this.Cursor = ProgressCursorAni.GetCursor();

				if(h != null)
				{
					h(this.Name, menumap[ds.Text].ToString(), menumap[ds.Text + "_Command"].ToString(), "MenuClick", string.Empty);
				}

                this.Cursor = Cursors.Arrow;

                BlockEvents = false;
			}
			catch(System.Exception exp)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_MenuClicked", 
					           exp.Message, Severity.DEFAULT);
                this.Cursor = Cursors.Arrow;

				BlockEvents = false;
			}
		}

		private void ZENNEDEXDialog_Load(object sender, System.EventArgs e)
		{
			if(BlockEvents) return;

		}

		/// <summary>
		/// While BlockEvents is set this returns without touching e, so the close goes ahead;
		/// otherwise, without CloseFlag, the host gets "Close" and the close is cancelled and the
		/// form hidden, keeping the same instance for reuse.
		/// </summary>
		private void ZENNEDEXDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
           if (BlockEvents) return;

           if (!CloseFlag)
           {
              if (BlockEvents) return;
	          
	          try
	          {
                  BlockEvents = true;

                  Control ctrl = (Control)sender;

                  ControlTag con = (ControlTag)ctrl.Tag;

                  this.Cursor = ProgressCursorAni.GetCursor();

                  if (h != null)
                  {
                     h(this.Name, ctrl.Name, con.source, "Close", "");
                  }

                  this.Cursor = Cursors.Arrow;

			      BlockEvents = false;

                  // Cancel is set only after the host call returns, so a host exception leaves the
                  // close uncancelled.
                  e.Cancel = true;

                  Hide();
	          }
	          catch(System.Exception exp)
	          {
		          WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_Closing", 
					          exp.Message, Severity.DEFAULT);
	          }
	       }
	       else
	       {
	          Dispose();
	       }
		}

		
		private void tbar_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(BlockEvents) return;

		}

		/// <summary>
		/// After a Return in a single-line control, swallowing the character and tabbing forward
		/// makes the control lose focus, which runs Validating and sends the edited text to the
		/// host.
		/// </summary>
		internal void ZENNEDEXDialog_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (EnteredKey == true)
            {
                e.Handled = true;
                ProcessTabKey(true);
            }
		}

		/// <summary>
		/// Selecting all text on focus lets typing replace the whole value.
		/// </summary>
		internal void ZENNEDEXDialog_GotFocus(object o, EventArgs e)
		{
			if(BlockEvents) return;

            Control dd = (Control)o;

 		   try
		   {
              if (dd.Text == null) return;

              if (dd is TextBox)
              {
                 ((TextBox)dd).SelectAll();
              }
		   }
		   catch (System.Exception exp)
		   {
		      WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_LostFocus", 
                                exp.Message, Severity.DEFAULT);
		   }
		}

		/// <summary>
		/// Sends the text only if a key marked the control dirty; a false reply cancels validation,
		/// so focus stays in the control. dirty is cleared either way, so the same text is not
		/// re-sent on the next leave.
		/// </summary>
		internal void ZENNEDEXDialog_Validating(object sender, CancelEventArgs e)
		{
			if(BlockEvents) return;

            Control ctrl = (Control)sender; 

			
			try
			{
               if (ctrl.Text == null)
                  return;	     
			       
 	           ControlTag con = (ControlTag)ctrl.Tag;

               if ((con != null) && con.dirty)
               {

                   BlockEvents = true;

                   this.Cursor = ProgressCursorAni.GetCursor();

                   if (h != null)
                   {
                      if (!h(this.Name, ctrl.Name, con.source, "TextChanged", ctrl.Text))
                         e.Cancel = true;
                   }

                   con.dirty = false;

                   BlockEvents = false;

                   this.Cursor = Cursors.Arrow;
               }
            }
			catch(System.Exception exp)
			{
                WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ZENNEDEXDialog_Validating", 
                                          exp.Message, Severity.DEFAULT);

                this.Cursor = Cursors.Arrow;
				BlockEvents = false ;

                ((ControlTag)(ctrl.Tag)).dirty = false;

			}

            // Reached after each validation that does not return early, and relies on the dialog
            // having an MDI parent.
            MdiParent.Focus();  // Return focus to the MDI window after leaving the dialog
		}

        /// <summary>
        /// Marks every key as handled so the combo's own keyboard selection is suppressed; with
        /// cb_KeyPress, only mouse picks change the value, which is what SelectedIndexChanged
        /// forwards.
        /// </summary>
        internal void cb_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch
            {
            }
        }

        internal void cb_KeyPress(System.Object sender, KeyPressEventArgs e)
        { // no typing or value changes allowed....
            e.Handled = true;
        }


		/// <summary>
		/// EnteredKey is reset on every key, even while BlockEvents is set, so a stale Return never
		/// tabs forward; the sender must carry a ControlTag.
		/// </summary>
		internal void ZENNEDEXDialog_KeyDown(System.Object sender, KeyEventArgs e)
		{
            EnteredKey = false;

            if (BlockEvents) return;

			if(e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // In a multiline TextBox, Return stays a newline, so the control is not marked
                // dirty and no tab follows.
                if(sender is TextBox)
                    if(((TextBox)sender).Multiline == true)
				        return;
                Control d = (Control)sender;
                ((ControlTag)d.Tag).dirty = true;
                EnteredKey = true;

                return;
            }

			// Any other key marks the control dirty, so Validating will send its text on leave.
			Control ctrl = (Control)sender;
			((ControlTag)ctrl.Tag).dirty = true;

		}

        public void ResetMouse()
        {
            // Lets outside code call the protected ResetMouseEventArgs of this form.
            ResetMouseEventArgs();
        }

        internal void ZENNEDEXDialog_Activated(object sender, System.EventArgs e)
		{
			try
			{
                // With no active control, a combo cannot keep focus, and wheel-scroll it, when the
                // dialog is activated.
                if (sender is ZENNEDEXDialog)
                {
                    ((ZENNEDEXDialog)sender).ActiveControl = null;
                }
			}
			catch
			{
                // desperation to avoid having comboboxes with focus when a dialog raised
            }
		}

		#region Time 

		private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Clears the guard unconditionally when a timer elapses, releasing BlockEvents if it
			// was left set.
			BlockEvents = false;
		}
		#endregion

        public void mItem_Click(object sender, System.EventArgs e)
        {
            if (BlockEvents) return;

            try
            {
                BlockEvents = true;

                // Placed here so that cursor will show during alert dialog/processing,
                // given the user won't click again!
                this.Cursor = Cursors.IBeam;

                System.Windows.Forms.ToolStripMenuItem ds = (System.Windows.Forms.ToolStripMenuItem)sender;

                if (h != null)
                {
                    // The item's text goes out as the control name and its Tag text, or empty when
                    // there is none, as the tag.
                    h(this.Name, ds.Text, (ds.Tag != null ? ds.Tag.ToString() : ""), "MenuClick", string.Empty);
                }

                BlockEvents = false;
                this.Cursor = Cursors.Arrow;
            }
            catch (System.Exception exp)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("ZENNEDEXDialog", "ds_CommandClick",
                               exp.Message, Severity.DEFAULT);

                BlockEvents = false;
                this.Cursor = Cursors.Arrow;
            }
        }

        private void ZENNEDEXDialog_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Moves focus to the next tab-stop control after the sender, searching forward
                // through nested controls and wrapping at the end; failures are ignored.
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
            catch
            {

            }
        }

     

	}
}
