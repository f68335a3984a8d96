using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAvE3GUI
{
	/// <summary>
	/// User Control base class that shows HotPoint area on Mouse movement
	/// </summary>
	public class HotSpot : System.Windows.Forms.Control
	{

		bool	bInitialized;

		public HotSpot() 
		{
			bInitialized = false;
			this.Visible = false;
		}

		/// <summary>
		/// Initalize once the object is available for use.
		/// </summary>
		void init()
		{	
			// Handlers are wired only once both a parent and a grandparent exist. Until then
			// bInitialized stays false and mouse moves are ignored.
			if(this.Parent != null)
			{
				this.Parent.ParentChanged += new System.EventHandler(this.Parent_ParentChanged);
				// Set the move event connection to hide and show the hotspot
				this.Parent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMoveHdlr);	
				if(this.Parent.Parent != null)
				{
					this.Parent.Parent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMoveHdlr);
					this.Parent.Parent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Parent_MouseDown);
					// The parent starts hidden and is shown only while the pointer is over the hot
					// spot.
					this.Parent.Visible = false;
					bInitialized = true;
				}
			}
		}

		//END init
		
		/// <summary>
		/// Override the OnParentChanged event to make sure the main windows and Hotspot parents
		/// are same.
		/// </summary>
		/// <param name="e">Event ARgs from the EventHandler</param>
		protected override void OnParentChanged(EventArgs  e)
		{
			base.OnParentChanged (e);
			init();
		}//END OnParentChanged
		
		
		/// <summary>
		/// Created to take care of handling the event of parent chagning while Hotspot is visible
		/// </summary>
		/// <param name="sender">Parent of the object - Main window in this case</param>
		/// <param name="e">Event Parameters</param>
		private void Parent_ParentChanged(object sender, EventArgs e)
		{
			init();
		}

		/// <summary>
		/// On mouse movement, when hotSops contains mouse, make it visible or not visible
		/// </summary>
		/// <param name="sender">parent in this case</param>
		/// <param name="e">Mouse Event Args</param>
		protected virtual void MouseMoveHdlr(object sender, MouseEventArgs e)
		{
			if(bInitialized && this.Parent != null)
			{
				Point pt = new Point(e.X, e.Y);
				// Events come from either the parent or the grandparent, each with its own client
				// origin. The point and the bounds are both compared in screen coordinates.
				pt = ((Control)sender).PointToScreen(pt);
				if( this.Parent.RectangleToScreen(this.Bounds).Contains(pt) )
				{
					this.Parent.Visible = true;
				}
				else
				{
					this.Parent.Visible = false;
				}
			}
		}//END MouseMoveHdlr

		private void Parent_MouseDown(object sender, MouseEventArgs e)
		{
			// Raises this control's MouseDown for clicks on the grandparent, with coordinates
			// relative to the grandparent.
			base.OnMouseDown(e);
		}
	}
}
