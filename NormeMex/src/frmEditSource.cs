/*
 * Shows one source file in a TextEditorControl with C# highlighting inside the main window, and
 * keeps the window title, the unsaved-edit flag and the file on disk in step. The constructor
 * loads or creates the file, sets up the editor, wires caret, key, mouse and document events, and
 * starts a FileSystemWatcher limited to that one file. Document edits set ContentChanged and add
 * an asterisk to the title, while saving clears both. During its own writes the watcher handler is
 * detached, so only outside writes set fileModifiedRaised, which Reload clears after rereading the
 * file. Find, Replace, GotoLinNumber and EditOperations act on the active text area, and caret
 * moves are shown in the main window's status bar.
 */
namespace NormeMex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ICSharpCode.TextEditor;
    using ICSharpCode.TextEditor.Document;

    public class frmEditSource : Form
    {
        /// <summary>
        /// Set by Document_DocumentChanged and cleared only by a save that succeeds. SaveFile
        /// writes only while it is true, and closing prompts only while it is true.
        /// </summary>
        public bool ContentChanged;
        /// <summary>
        /// Starts true and is cleared at the end of the constructor's try block, so it stays true
        /// if setup throws. fileWatcher_Changed sets it again and Reload clears it.
        /// </summary>
        public bool fileModifiedRaised = true;
        private string filePath;
        private Container components;
        private ContextMenu editContextMenu;
        private MenuItem menuitemSelectAll;
        private MenuItem menuItemCut;
        private MenuItem menuItemCopy;
        private MenuItem menuItemPaste;
        private MenuItem menuItem2;
        private MenuItem menuItemRedo;
        private MenuItem menuItemUndo;
        private MenuItem menuItem1;
        /// <summary>
        /// Runs at a 1500 ms interval from the constructor on, and each watcher event restarts it.
        /// </summary>
        public Timer timerClock = new Timer();
        private StreamReader streamEdit;
        private FileSystemWatcher fileWatcher;
        /// <summary>
        /// Created with the form, so it already exists when InitializeComponent and the constructor
        /// body run.
        /// </summary>
        public TextEditorControl editor = new TextEditorControl();

        /// <summary>
        /// ParamOp is compared with IDECommon.OPEN and IDECommon.NEW. Any other value neither reads
        /// nor creates the file but still sets up the editor. Any exception in setup is written to
        /// the compiler log, and the form is left with whatever steps had finished.
        /// </summary>
        public frmEditSource(string ParamFilePath, byte ParamOp)
        {
            this.InitializeComponent();
            this.Text = ParamFilePath;
            this.filePath = ParamFilePath;
            this.fileWatcher = new FileSystemWatcher();
            try
            {
                // OPEN reads the whole file into the editor as a single string.
                if (ParamOp == IDECommon.OPEN)
                {
                    this.streamEdit = new StreamReader(ParamFilePath);
                    this.editor.Text = this.streamEdit.ReadToEnd();
                    this.streamEdit.Close();
                }
                else if (ParamOp == IDECommon.NEW)
                {
                    // NEW creates the file, or empties an existing one, so the path exists on
                    // disk; the editor stays empty.
                    StreamWriter writer = new StreamWriter(ParamFilePath);
                    writer.Close();
                }
                this.editor.Dock = DockStyle.Fill;
                base.Controls.Add(this.editor);
                this.editor.Document.HighlightingStrategy = ICSharpCode.TextEditor.Document.HighlightingStrategyFactory.CreateHighlightingStrategy("C#");
                this.editor.ShowEOLMarkers = false;
                this.editor.ShowSpaces = false;
                this.editor.ShowTabs = false;
                this.editor.ShowInvalidLines = false;
                this.editor.ShowHRuler = false;
                this.editor.ShowVRuler = false;
                this.editor.ShowLineNumbers = true;
                this.editor.EnableFolding = false;
                this.editor.ShowMatchingBracket = false;
                // The watcher watches the file's directory, narrowed to this file name, and
                // reports only last-write changes.
                this.fileWatcher.Path = Path.GetDirectoryName(this.filePath);
                this.fileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                this.fileWatcher.Filter = Path.GetFileName(this.filePath);
                this.fileWatcher.Changed += new FileSystemEventHandler(this.fileWatcher_Changed);
                this.fileWatcher.EnableRaisingEvents = true;

                //Register events
                this.editor.ActiveTextAreaControl.TextArea.MouseDown += new MouseEventHandler(TextArea_MouseDown);
                this.editor.ActiveTextAreaControl.TextArea.KeyDown += new KeyEventHandler(TextArea_KeyDown);
                this.editor.ActiveTextAreaControl.TextArea.KeyPress += new KeyPressEventHandler(TextArea_KeyPress);
                this.editor.ActiveTextAreaControl.TextArea.Caret.PositionChanged += new EventHandler(Caret_PositionChanged);
                // Registered only after the text is loaded, so the initial load does not mark the
                // window as changed.
                this.editor.Document.DocumentChanged += new DocumentEventHandler(Document_DocumentChanged);

                this.editor.ContextMenu = editContextMenu;

                // Cleared only here, after every setup step has succeeded.
                this.fileModifiedRaised = false;

                timerClock.Interval = 1500;
                timerClock.Enabled = true;
                timerClock.Tick += new System.EventHandler(timerClock_Tick);
                timerClock.Start();

            } //try end
            catch (Exception exception)
            {
                frmMainMDI.instance.compilerLog.LogMessage(exception.Message, true);
            }//catch end
        } //frmEditSource() end

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        } //Dispose() end

        /// <summary>
        /// Builds an eight-item context menu that includes two separators. Every item that is not a
        /// separator shares ContextMenuHandler, which tells the items apart by sender. Form
        /// activation, key and close events are also hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.editContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuitemSelectAll = new System.Windows.Forms.MenuItem();
            this.menuItemCut = new System.Windows.Forms.MenuItem();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.menuItemPaste = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemRedo = new System.Windows.Forms.MenuItem();
            this.menuItemUndo = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            // 
            // editContextMenu
            // 
            this.editContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuitemSelectAll,
																							 this.menuItemCut,
																							 this.menuItemCopy,
																							 this.menuItemPaste,
																							 this.menuItem2,
																							 this.menuItemRedo,
																							 this.menuItemUndo,
																							 this.menuItem1});
            // 
            // menuitemSelectAll
            // 
            this.menuitemSelectAll.Index = 0;
            this.menuitemSelectAll.Text = "Select All                       ";
            this.menuitemSelectAll.Click += new System.EventHandler(this.ContextMenuHandler);
            // 
            // menuItemCut
            // 
            this.menuItemCut.Index = 1;
            this.menuItemCut.Text = "Cu&t";
            this.menuItemCut.Click += new System.EventHandler(this.ContextMenuHandler);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Index = 2;
            this.menuItemCopy.Text = "&Copy";
            this.menuItemCopy.Click += new System.EventHandler(this.ContextMenuHandler);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Index = 3;
            this.menuItemPaste.Text = "&Paste";
            this.menuItemPaste.Click += new System.EventHandler(this.ContextMenuHandler);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // menuItemRedo
            // 
            this.menuItemRedo.Index = 5;
            this.menuItemRedo.Text = "&Redo";
            this.menuItemRedo.Click += new System.EventHandler(this.ContextMenuHandler);
            // 
            // menuItemUndo
            // 
            this.menuItemUndo.Index = 6;
            this.menuItemUndo.Text = "&Undo";
            this.menuItemUndo.Click += new System.EventHandler(this.ContextMenuHandler);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 7;
            this.menuItem1.Text = "-";
            // 
            // frmEditSource
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 273);
            this.Name = "frmEditSource";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditSource_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmEditSource_Closing);
            this.Closed += new System.EventHandler(this.frmEditSource_Closed);
            this.Activated += new System.EventHandler(this.frmEditSource_Activated);
            this.Deactivate += new System.EventHandler(this.frmEditSource_Deactivate);

        } //InitializeComponent()

        /// <summary>
        /// Writes only when there are unsaved edits. While the editor writes, the watcher handler
        /// is removed and events are off, so the window's own write does not set
        /// fileModifiedRaised. If the write throws, the later steps are skipped and ContentChanged
        /// stays true.
        /// </summary>
        public void SaveFile()
        {
            try
            {
                if (ContentChanged)
                {
                    this.fileWatcher.Changed -= new System.IO.FileSystemEventHandler(this.fileWatcher_Changed);
                    this.fileWatcher.EnableRaisingEvents = false;
                    this.editor.SaveFile(filePath);
                    this.Text = filePath;
                    ContentChanged = false;
                    this.fileWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileWatcher_Changed);
                    this.fileWatcher.EnableRaisingEvents = true;
                }
            }
            catch (UnauthorizedAccessException)
            {
                // The title carries a trailing '*' while edits are unsaved, so it is stripped
                // before the path is shown.
                MessageBox.Show(this.Text.Replace("*", "") + " is not authorized to save", "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception exception)
            {
                frmMainMDI.instance.compilerLog.LogMessage(exception.Message, true);
            }
        } //SaveFile() end

        /// <summary>
        /// Unlike SaveFile, this writes even when nothing changed. After the write, filePath and
        /// the title point at the new path.
        /// </summary>
        public void SaveAsFile(string ParamFilePath)
        {
            try
            {
                this.fileWatcher.Changed -= new System.IO.FileSystemEventHandler(this.fileWatcher_Changed);
                this.fileWatcher.EnableRaisingEvents = false;
                this.editor.SaveFile(ParamFilePath);
                // From now on the window edits the new file.
                this.filePath = ParamFilePath;
                ContentChanged = false;
                this.Text = filePath;
                this.fileWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileWatcher_Changed);
                this.fileWatcher.EnableRaisingEvents = true;
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("File is not authorized to save", "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception exception)
            {
                frmMainMDI.instance.compilerLog.LogMessage(exception.Message, true);
            }
        } //SaveAsFile() end

        /// <summary>
        /// A Yes answer saves straight to filePath, and No closes without saving. If the save
        /// throws, the close is cancelled and the watcher is hooked up again, so the window keeps
        /// working as before.
        /// </summary>
        private void frmEditSource_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // The watcher is switched off first and turned back on only if a failed save
                // cancels the close; a write during the prompt is no longer reported.
                this.fileWatcher.EnableRaisingEvents = false;
                this.fileWatcher.Changed -= new FileSystemEventHandler(this.fileWatcher_Changed);

                // A window with no unsaved edits closes without asking.
                if (ContentChanged == true)
                {
                    DialogResult answer;
                    answer = MessageBox.Show(this, "Do you want to Save the details?", "Save " + filePath, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (DialogResult.Yes == answer)
                    {
                        this.editor.SaveFile(filePath);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(this.Text.Replace("*", "") + " is not authorized to save", "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                this.fileWatcher.Changed += new FileSystemEventHandler(this.fileWatcher_Changed);
                this.fileWatcher.EnableRaisingEvents = true;
            }
            catch (Exception exception)
            {
                frmMainMDI.instance.compilerLog.LogMessage(exception.Message, true);
                e.Cancel = true;
                this.fileWatcher.Changed += new FileSystemEventHandler(this.fileWatcher_Changed);
                this.fileWatcher.EnableRaisingEvents = true;
            }
        } //frmEditSource_Closing() end

        public void GotoLinNumber(int paraLinNo)
        {
            if (paraLinNo > 0 && (paraLinNo - 1) < this.editor.Document.TotalNumberOfLines)
            {
                object lineSegment = null;
                int totalOffset = 0;
                int i = 0;
                for (i = 0; i < paraLinNo - 1; i++)
                {
                    lineSegment = this.editor.Document.LineSegmentCollection[i];
                    totalOffset = totalOffset + ((LineSegment)(lineSegment)).TotalLength;
                }
                // After the loop i equals paraLinNo - 1, the 0-based index of the target line.
                lineSegment = this.editor.Document.LineSegmentCollection[i];
                this.editor.ActiveTextAreaControl.SelectionManager.ClearSelection();
                this.editor.ActiveTextAreaControl.Refresh();

                this.editor.ActiveTextAreaControl.SelectionManager.SetSelection(this.editor.Document.OffsetToPosition(totalOffset), this.editor.Document.OffsetToPosition(((LineSegment)(lineSegment)).TotalLength + totalOffset));

                this.editor.ActiveTextAreaControl.Refresh();

                // Scrolls the line into view and puts the caret at its first column.
                this.editor.ActiveTextAreaControl.TextArea.ScrollTo(paraLinNo - 1);
                this.editor.ActiveTextAreaControl.TextArea.Caret.Line = paraLinNo - 1;
                this.editor.ActiveTextAreaControl.TextArea.Caret.Column = 0;

                this.editor.ActiveTextAreaControl.TextArea.Caret.UpdateCaretPosition();
                editor.Focus();

                // The caret was moved in code, so the status bar is updated here.
                DisplayLineColumnNumber();
            }
        } //GotoLinNumber() end

        /// <summary>
        /// Caret line and column are 0-based and shown 1-based, so the top-left position reads
        /// "Line:1 Col:1".
        /// </summary>
        public void DisplayLineColumnNumber()
        {
            frmMainMDI.instance.statusBarIDE.Panels[1].Text = "Line:" + (editor.ActiveTextAreaControl.Caret.Line + 1) + " Col:" + (editor.ActiveTextAreaControl.Caret.Column + 1);
        }

        private void frmEditSource_Closed(object sender, EventArgs e)
        {
            // Lets the main window react once this child has closed.
            frmMainMDI.instance.CheckAllChildWinClosed1();
        } //frmEditSource_Closed() end

        /// <summary>
        /// This and the next three properties give the current editor state; TextArea_MouseDown
        /// uses them to enable or grey out context menu items.
        /// </summary>
        public bool CanCutOrCopy
        {
            get
            {
                return this.editor.ActiveTextAreaControl.TextArea.SelectionManager.HasSomethingSelected;
            }
        } //CanCutOrCopy() end

        public bool CanPaste
        {
            get
            {
                return this.editor.ActiveTextAreaControl.TextArea.ClipboardHandler.EnablePaste;
            }
        } //CanPaste() end

        public bool CanRedo
        {
            get
            {
                return this.editor.Document.UndoStack.CanRedo;
            }
        } //CanRedo() end

        public bool CanUndo
        {
            get
            {
                return this.editor.Document.UndoStack.CanUndo;
            }
        } //CanUndo() end

        /// <summary>
        /// Select all and the clipboard items send the matching Ctrl key combination through
        /// ExecuteDialogKey, so the editor's own key bindings do the work. Redo and Undo call the
        /// editor directly. Each sender matches at most one branch across the two chains.
        /// </summary>
        private void ContextMenuHandler(object sender, System.EventArgs e)
        {
            if (sender == menuitemSelectAll)
                this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.A |Keys.Control); 
            else if (sender == menuItemCut)
                this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.X | Keys.Control);
            else if (sender == menuItemCopy)
                this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.C | Keys.Control);
            else if (sender == menuItemPaste)
                this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.V | Keys.Control);
            if (sender == menuItemRedo)
                this.editor.Redo();
            else if (sender == menuItemUndo)
                this.editor.Undo();	
        }

        private void frmEditSource_KeyDown(object sender, KeyEventArgs e)
        {
            DisplayLineColumnNumber();
        }

        private void frmEditSource_Activated(object sender, System.EventArgs e)
        {
            DisplayLineColumnNumber();
        }

        private void frmEditSource_Deactivate(object sender, EventArgs e)
        {
            frmMainMDI.instance.statusBarIDE.Panels[1].Text = "";
        }

        /// <summary>
        /// Codes 1 to 6 map to undo, redo, select all, cut, copy and paste, each sent as its Ctrl
        /// key combination. Any other code does nothing.
        /// </summary>
        public void EditOperations(short paraOp)
        {
            switch (paraOp)
            {
                case 1:     // edit undo
                    this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.Z | Keys.Control); 
                    break;
                case 2:     // edit redo
                    this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.Y | Keys.Control); 
                    break;
                case 3:    // edit selectall
                    this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.A | Keys.Control); 
                    break;
                case 4:     // edit Cut
                    this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.X | Keys.Control); 
                    break;
                case 5:     // edit copy
                    this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.C | Keys.Control); 
                    break;
                case 6:     // edit paste
                    this.editor.ActiveTextAreaControl.TextArea.ExecuteDialogKey(Keys.V | Keys.Control); 
                    break;
            } // switch end
        } // EditOperations() end

        public int Find(String paraText, RichTextBoxFinds paraOptions, int paraStart)
        {
            // A negative start searches on from the caret, past the current selection (back from
            // it with Reverse). The match found is selected; -1 when there is none.
            string text = this.editor.Document.TextContent;
            SelectionManager selection = this.editor.ActiveTextAreaControl.SelectionManager;
            bool reverse = (paraOptions & RichTextBoxFinds.Reverse) != 0;
            // MatchCase gives an exact ordinal match; otherwise the ordinal comparison ignores
            // case.
            StringComparison comparison = (paraOptions & RichTextBoxFinds.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // A forward search with a selection begins after the selected text. For example, with
            // the caret at 10 and "foo" selected, the search starts at 13.
            int start = paraStart >= 0 ? paraStart : this.editor.ActiveTextAreaControl.Caret.Offset + (reverse || !selection.HasSomethingSelected ? 0 : selection.SelectedText.Length);
            int found = -1;
            while (start >= 0 && start <= text.Length)
            {
                // A reverse search looks at characters 0 to start-1, and a match must lie wholly
                // inside them. For example, start 5 searches only text[0..4]. A start of 0 has
                // nothing before it, so the result is -1.
                found = reverse ? (start == 0 ? -1 : text.LastIndexOf(paraText, start - 1, start, comparison)) : text.IndexOf(paraText, start, comparison);
                // The loop stops when there is no match, when WholeWord is not requested, or when
                // the match stands as a whole word.
                if (found < 0 || (paraOptions & RichTextBoxFinds.WholeWord) == 0 || IsWholeWord(text, found, paraText.Length))
                    break;
                // A rejected candidate moves start strictly on: forward to one past the match
                // start, and reverse to the match start, which lies below the old start. Because
                // of this the loop always ends.
                start = reverse ? found : found + 1;
                found = -1;
            }
            if (found >= 0)
            {
                // Selects the match. The view then scrolls to the caret's line.
                selection.SetSelection(this.editor.Document.OffsetToPosition(found), this.editor.Document.OffsetToPosition(found + paraText.Length));
                this.editor.ActiveTextAreaControl.TextArea.ScrollTo(this.editor.ActiveTextAreaControl.Caret.Line);
            }
            return found;
        } // Find() end

        /// <summary>
        /// Letters, digits and '_' count as word characters, and the ends of the text count as
        /// boundaries. For example, "a_b" in "x a_b;" is a whole word, but "ab" in "cab" is not.
        /// </summary>
        private static bool IsWholeWord(string paraText, int paraStart, int paraLength)
        {
            return (paraStart == 0 || !Char.IsLetterOrDigit(paraText[paraStart - 1]) && paraText[paraStart - 1] != '_')
                && (paraStart + paraLength == paraText.Length || !Char.IsLetterOrDigit(paraText[paraStart + paraLength]) && paraText[paraStart + paraLength] != '_');
        }

        /// <summary>
        /// Replaces text starting at the caret offset, over the length of the selected text. With
        /// no selection, nothing is changed.
        /// </summary>
        public void Replace(string paraText)
        {
            // Replaces the selected text.
            SelectionManager selection = this.editor.ActiveTextAreaControl.SelectionManager;
            if (selection.HasSomethingSelected)
                this.editor.Document.Replace(this.editor.ActiveTextAreaControl.Caret.Offset, selection.SelectedText.Length, paraText);
        } //Replace() end

        /// <summary>
        /// Fires only for last-write changes to the watched file, and only while the handler is
        /// attached. It flags the change and restarts the timer.
        /// </summary>
        private void fileWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            fileModifiedRaised = true;
            timerClock.Start();
        } //fileWatcher_Changed() end

        /// <summary>
        /// Replaces the editor text with the current contents of the file on disk.
        /// fileModifiedRaised is cleared only when the read succeeds; any failure is written to the
        /// compiler log.
        /// </summary>
        public void Reload()
        {
            try
            {
                FileInfo fileDetails = new FileInfo(filePath);
                // Refresh makes the FileInfo read the file's current state before it is opened.
                fileDetails.Refresh();
                FileStream readerStream = fileDetails.OpenRead();
                StreamReader stream = new StreamReader(readerStream);
                this.editor.Text = stream.ReadToEnd();
                this.editor.Refresh();
                stream.Close();
                readerStream.Close();
                fileModifiedRaised = false;
            }
            catch (Exception exception)
            {
                frmMainMDI.instance.compilerLog.LogMessage(exception.Message, true);
            }
        } //Reload() end

        private void timerClock_Tick(object sender, System.EventArgs e)
        {
            
        } //timerClock_Tick end

        /// <summary>
        /// Any change marks the window as unsaved and adds '*' to the title. SaveFile and
        /// SaveAsFile set the title back to the bare path.
        /// </summary>
        private void Document_DocumentChanged(object sender, DocumentEventArgs e)
        {
            this.ContentChanged = true;
            this.Text = this.filePath + '*';
        }

        #region TextEditorControl events
        /// <summary>
        /// Updates the status bar on every click. A right click also enables or greys out menu
        /// items from the editor's current state before the menu is shown.
        /// </summary>
        private void TextArea_MouseDown(object sender, MouseEventArgs e)
        {
            DisplayLineColumnNumber();
            // Forward the event to the context menu
            if (e.Button == MouseButtons.Right)
            {
                // First get the click coords
                Point p = new Point(e.X, e.Y);
                // Now convert these into screen coords
                p = this.PointToScreen(p);
                // Now convert the whole thing back so it's relative to us - because the click may not have come from an area we own
                p = this.PointToClient(p);

                // Enable/disable
                menuItemCopy.Enabled = menuItemCut.Enabled = CanCutOrCopy;
                // Paste is allowed only when the editor's clipboard handler reports that pasting
                // is possible.
                menuItemPaste.Enabled = CanPaste;
                menuItemRedo.Enabled = CanRedo;
                menuItemUndo.Enabled = CanUndo;

                // Now show the context menu at this pt
                this.editContextMenu.Show(this, p);
            }
        }

        /// <summary>
        /// This, KeyPress and the caret handler all update the status bar. Caret_PositionChanged
        /// covers moves that no key or mouse event reports, such as GotoLinNumber and undo.
        /// </summary>
        private void TextArea_KeyDown(object sender, KeyEventArgs e)
        {
            DisplayLineColumnNumber();
        }

        private void TextArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            DisplayLineColumnNumber();
        }

        private void Caret_PositionChanged(object sender, EventArgs e)
        {
            DisplayLineColumnNumber();
        }
        #endregion
    }
}
