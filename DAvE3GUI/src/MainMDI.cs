/*
 * Hosts the application's main MDI window and implements IAccessGUI. The constructor first
 * prepares the workspace manager's paths, image tree and add-in tree, then builds the designer
 * controls. It then wires the project explorer, dialog-update and panel-state callbacks and
 * finally lays out the windows from the supplied AppConfig. Each add-in in the workspace manager's
 * database becomes an Add-Ins menu entry whose Tag holds the add-in ID, and choosing one shows
 * that add-in for the currently active project. A small Win32 interop layer lets the form
 * synthesize a right-button press and release.
 */
namespace DAvE3GUI
{
    using AxSHDocVw;
    using DAvEDriveFxCore;
    using iDAvE;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class MainMDI : Form,IAccessGUI
    {
        private const string SourceDirName = "Source";
        /// <summary>
        /// Upper bound for the recent-workspace list; mruList below is created with the same
        /// capacity of 5.
        /// </summary>
        private const int MaxMruCount = 5;
        private const string MruKeyName = "Workspace";
        private IContainer components;
        private ImageList imageList;
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem toolsMenuItem;
        private ToolStripMenuItem addInsMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem newMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem RecentWsMenuItem;
        private ToolStripMenuItem newWsMenuItem;
        private ToolStripMenuItem newProjectMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem openWsMenuItem;
        private ToolStripMenuItem openProjectMenuItem;
        private ToolStripMenuItem saveWsMenuItem;
        private ToolStripMenuItem saveProjectMenuItem;
        private ToolStripMenuItem closeWsMenuItem;
        private ToolStripMenuItem closeProjectMenuItem;
        private ToolStripMenuItem deleteProjectMenuItem;
        private ToolStripMenuItem cfgBrowserMenuItem;
        private ToolStripMenuItem viewPrjExplorerMenuItem;
        private ToolStripMenuItem viewErrorLgMenuItem;
        private ToolStripMenuItem viewCloseDlgMenuItem;
        private ToolStripMenuItem viewClearLogMenuItem;
        private ToolStripMenuItem viewToolBarMenuItem;
        private ToolStripMenuItem viewFullScreenMenuItem;
        private ToolStripMenuItem GenerateMenuItem;
        private ToolStripMenuItem GenerateAllMenuItem;
        private ToolStripMenuItem bldLastGenMenuItem;
        private ToolStripMenuItem ideMenuItem;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem runTimeControlToolStripMenuItem;
        private ToolStripMenuItem frameWorkdHelpToolStripMenuItem;
        private ToolStripMenuItem applicationHelpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStrip ToolStrip;
        private StatusStrip statusBar;
        private Splitter splitterPrjWnd;
        private ProjectExplorer prjTreeViewer;
        private Splitter splitterErrWnd;
        private ToolStripButton tBtnNewPrj;
        private ToolStripButton tBtnOpenPrj;
        private ToolStripButton tBtnOpenWs;
        private ToolStripButton tBtnCloseWs;
        private ToolStripButton tBtnSaveProject;
        private ToolStripButton tBtnSaveWs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tBtnWsAs;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tBtnGenerate;
        private ToolStripButton tBtnGenerateAll;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tBtnBuildSoln;
        private ToolStripButton tBtnIde;
        private ToolStripButton tBtnCfgBrower;
        private AppConfig appUIConfig;
        private object MiniIDEInstance;
        private string ideWSPath;
        /// <summary>
        /// Imports the Win32 entry point under a different managed name so the public wrapper below
        /// can keep the name mouse_event.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="mouse_event", CallingConvention=CallingConvention.StdCall)]
        private static extern void MouseEventNative(uint dwFlags, int dx, int dy, uint cButtons, IntPtr dwExtraInfo);
        /// <summary>
        /// Takes long arguments and narrows them with unchecked casts, so out-of-range values are
        /// truncated instead of throwing; a dwFlags of 8 arrives as 8u. The cast of dwExtraInfo to
        /// IntPtr is not covered by unchecked and throws OverflowException in a 32-bit process if
        /// the value exceeds the int range.
        /// </summary>
        public static void mouse_event(long dwFlags, long dx, long dy, long cButtons, long dwExtraInfo)
        {
            MouseEventNative(unchecked((uint) dwFlags), unchecked((int) dx), unchecked((int) dy), unchecked((uint) cButtons), (IntPtr) dwExtraInfo);
        }
        /// <summary>
        /// Filled in the constructor; it stays null if the string resources cannot be loaded.
        /// </summary>
        public ResourceManager resources;
        private bool initSyncInProgress;
        private PictureBox buildAllpic;
        private ToolStripMenuItem blockCommutationMenuItem;
        private ToolStripMenuItem fieldOrientedControlMenuItem;
        private ErrorWindow logView;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tBtnClub;
        private ToolStripButton tBtnCanCP;
        private ToolStripButton tBtnUARTCp;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem GenerateAndBuild;
        private DAvEDriveFxCore.KTreeNode.DisplayKTreeNode dispDelegate;
        private KTreeViewer ktvPacker;
        public IAddIn canPanel;
        /// <summary>
        /// Standard Win32 mouse_event flag values; DoMouseClick uses only the right-button pair.
        /// </summary>
        private const int MOUSEEVENTF_LEFTDOWN = 2;
        private const int MOUSEEVENTF_LEFTUP = 4;
        private const int MOUSEEVENTF_RIGHTDOWN = 8;
        private const int MOUSEEVENTF_RIGHTUP = 16;

        public MainMDI(AppConfig appConfig)
        {
            base.IsMdiContainer = true;
            // These steps run before InitMenu, which reads AddinsDataBase, so the add-in tree must
            // already be built when the menu is filled.
            WorkspaceMgr.Instance.RetrieveRootNDISPath();
            WorkspaceMgr.Instance.BuildImageTree();
            WorkspaceMgr.Instance.BuildAddinsTree(this);
            Utility.Instance.AppRegPath = @"SOFTWARE\Pelrebex Technologies\" + Application.ProductName;
            // Creates the controls; the menu, explorer and log view fields are used only after
            // this call.
            this.InitializeComponent();
            base.FormClosing += new FormClosingEventHandler(this.MainMDI_Closing);
            this.InitMenu();
            this.GetMRUList();
            this.SetCfgBrwMenuState(false);
            this.prjTreeViewer.SetAppWin(this);
            this.prjTreeViewer.davePrjTreeNodeSelDelegate += new ProjectExplorer.DAvEPrjTreeNodeSelected(this.DispDAvEPrjTreeNode);
            this.prjTreeViewer.reselectPrjDelegate += new ProjectExplorer.ReselectPrjOptSelected(this.ReselectProject);
            WorkspaceMgr instance = WorkspaceMgr.Instance;
            // Adds UpdateZENNEDEXDialogs to the multicast delegate with Delegate.Combine, so any
            // handlers already registered on the workspace manager keep being called.
            instance.updateDlgsDelegate = (WorkspaceMgr.UpdateDialogs) Delegate.Combine(instance.updateDlgsDelegate, new WorkspaceMgr.UpdateDialogs(this.UpdateZENNEDEXDialogs));
            this.setMenuBarState();
            ProgressCursorAni.BasePath = Application.StartupPath;
            // If loading the resource strings fails, the exception is swallowed, the caption keeps
            // its designer value and resources may remain null.
            try
            {
                this.resources = new ResourceManager("DAvEDriveFxCore.ResourceFiles.Strings", Assembly.LoadWithPartialName("DAvEDriveFxCore"));
                base.Text = (string) this.resources.GetObject("DIDCaption");
            }
            catch
            {
            }
            this.InitializeBackImage();
            // The config is stored and its panel-state event hooked before the explorer, log view
            // and InitializeWindow receive it, so later panel-state changes reach ShowHideWindows.
            this.appUIConfig = appConfig;
            this.appUIConfig.UpdatePanelStateEvent += new UpdatePanelState(this.ShowHideWindows);
            this.prjTreeViewer.SetAppConfig = this.appUIConfig;
            this.logView.SetAppConfig = this.appUIConfig;
            this.InitializeWindow(this.appUIConfig);
        }

        private void InitMenu()
        {
            ToolStripMenuItem item = null;
            // With no add-in database, the Add-Ins menu gets no entries.
            if (WorkspaceMgr.Instance.AddinsDataBase != null)
            {
                foreach (AddinInfo info in WorkspaceMgr.Instance.AddinsDataBase.addinInfo)
                {
                    item = new ToolStripMenuItem(info.Caption, null, new EventHandler(this.OpenAddinEvent));
                    // OpenAddinEvent reads this ID back to look up the add-in.
                    item.Tag = info.ID;
                    this.addInsMenuItem.DropDownItems.Add(item);
                }
            }
        }

        private void OpenAddinEvent(object sender, EventArgs e)
        {
            // Tag is read with as, so a non-string Tag becomes null and is passed on to OpenAddin.
            this.OpenAddin((((ToolStripMenuItem) sender).Tag as string));
        }

        private void OpenAddin(string addinID)
        {
            IAddIn addIn = WorkspaceMgr.Instance.GetAddIn(addinID);
            // The project is read when the entry is clicked, not when the menu was built, so the
            // add-in sees whichever project is active at that moment.
            Project prj = WorkspaceMgr.Instance.CurActiveProject;
            addIn.Show(prj);
        }

        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int X, int Y);
        /// <summary>
        /// Synthesizes a right-button press at the form's top-left corner and a release at the
        /// pointer's original position. The pointer position is set with SetCursorPos before each
        /// event; the dx and dy arguments go out without a move flag.
        /// </summary>
        public void DoMouseClick()
        {
            try
            {
                int x = Cursor.Position.X;
                int y = Cursor.Position.Y;
                int pX = base.Location.X;
                int pY = base.Location.Y;
                // Example: with the form at (100,50) and the pointer at (400,300), the pointer
                // jumps to (100,50) for the press, then returns to (400,300) for the release.
                SetCursorPos(pX, pY);
                mouse_event(MOUSEEVENTF_RIGHTDOWN, (long) pX, (long) pY, 0L, 0L);
                SetCursorPos(x, y);
                mouse_event(MOUSEEVENTF_RIGHTUP, (long) x, (long) y, 0L, 0L);
            }
            catch (Exception exception)
            {
                // Errors are only written to the console. If the exception occurs between the two
                // SetCursorPos calls, the pointer can stay at the form's corner.
                Console.WriteLine("Do MouseClick() " + exception.Message);
            }
        }

        /// <summary>
        /// Disposes the designer-created components only on an explicit Dispose, not during
        /// finalization, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Capacity 5 matches MaxMruCount, but an ArrayList capacity is only an initial size and
        /// does not limit how many entries it holds.
        /// </summary>
        private ArrayList mruList = new ArrayList(5);
        private int mruCount;
    }
}
