namespace DAvE3GUI
{
	/// <summary>
	/// The main window's pane settings (explorer, error window, toolbar, full screen), all on at
	/// start. Each setter raises UpdatePanelStateEvent so the window shows the new state.
	/// </summary>
	public class AppConfig
	{
		private bool isProjExplorerVisible = true;
		private bool isErrWndVisible = true;
		private bool isToolBarVisible = true;
		private bool isFullScreenSelected = false;

		public event UpdatePanelState UpdatePanelStateEvent;

		public bool IsProjExplorerVisible
		{
			get { return isProjExplorerVisible; }
			set { isProjExplorerVisible = value; RaiseUpdate(); }
		}

		public bool IsErrWndVisible
		{
			get { return isErrWndVisible; }
			set { isErrWndVisible = value; RaiseUpdate(); }
		}

		public bool IsToolBarVisible
		{
			get { return isToolBarVisible; }
			set { isToolBarVisible = value; RaiseUpdate(); }
		}

		public bool IsFullScreenSelected
		{
			get { return isFullScreenSelected; }
			set { isFullScreenSelected = value; RaiseUpdate(); }
		}

		private void RaiseUpdate()
		{
			if (UpdatePanelStateEvent != null)
				UpdatePanelStateEvent(this);
		}
	}
}
