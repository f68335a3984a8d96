// Stand-in for the ICSharpCode.TextEditor control (not served by any package registry here).
// Only the members the IDE's editor window (NormeMex frmEditSource) calls, over a WinForms TextBox:
// text, caret line/column, selection, undo/redo, clipboard keys, save. No highlighting, folding
// or rulers: those settings are kept and not drawn.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
	public class TextEditorControl : UserControl
	{
		private readonly TextAreaControl areaControl;

		public TextEditorControl()
		{
			areaControl = new TextAreaControl(this);
			areaControl.Dock = DockStyle.Fill;
			Controls.Add(areaControl);
		}

		public DefaultDocument Document { get { return areaControl.TextArea.Document; } }
		public TextAreaControl ActiveTextAreaControl { get { return areaControl; } }

		public override string Text
		{
			get { return areaControl.TextArea.Text; }
			set { areaControl.TextArea.Document.Load(value ?? string.Empty); }
		}

		public bool ShowEOLMarkers { get; set; }
		public bool ShowSpaces { get; set; }
		public bool ShowTabs { get; set; }
		public bool ShowInvalidLines { get; set; }
		public bool ShowHRuler { get; set; }
		public bool ShowVRuler { get; set; }
		public bool ShowLineNumbers { get; set; }
		public bool EnableFolding { get; set; }
		public bool ShowMatchingBracket { get; set; }

		public void SaveFile(string fileName)
		{
			File.WriteAllText(fileName, Text);
		}

		public void Undo() { Document.UndoStack.Undo(); }
		public void Redo() { Document.UndoStack.Redo(); }
	}

	public class TextAreaControl : Panel
	{
		private readonly TextArea textArea;

		internal TextAreaControl(TextEditorControl owner)
		{
			textArea = new TextArea();
			textArea.Dock = DockStyle.Fill;
			Controls.Add(textArea);
		}

		public TextArea TextArea { get { return textArea; } }
		public Caret Caret { get { return textArea.Caret; } }
		public SelectionManager SelectionManager { get { return textArea.SelectionManager; } }
	}

	/// <summary>The editing surface: a multi-line TextBox with the editor's own undo stack.</summary>
	public class TextArea : TextBox
	{
		internal readonly DefaultDocument Document;
		private readonly Caret caret;
		private readonly SelectionManager selectionManager;
		private readonly TextAreaClipboardHandler clipboardHandler;

		public TextArea()
		{
			Multiline = true;
			WordWrap = false;
			AcceptsTab = true;
			AcceptsReturn = true;
			HideSelection = false;
			ScrollBars = ScrollBars.Both;
			Font = new Font(FontFamily.GenericMonospace, 9f);
			Document = new DefaultDocument(this);
			caret = new Caret(this);
			selectionManager = new SelectionManager(this);
			clipboardHandler = new TextAreaClipboardHandler(this);
		}

		public Caret Caret { get { return caret; } }
		public SelectionManager SelectionManager { get { return selectionManager; } }
		public TextAreaClipboardHandler ClipboardHandler { get { return clipboardHandler; } }

		/// <summary>Runs the editor command bound to a key chord (undo, redo and the clipboard keys).</summary>
		public bool ExecuteDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Z | Keys.Control: Document.UndoStack.Undo(); return true;
				case Keys.Y | Keys.Control: Document.UndoStack.Redo(); return true;
				case Keys.A | Keys.Control: Select(0, TextLength); return true;	// Mono's SelectAll selects nothing from an empty last line
				case Keys.X | Keys.Control: Cut(); return true;
				case Keys.C | Keys.Control: Copy(); return true;
				case Keys.V | Keys.Control: Paste(); return true;
			}
			return false;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Undo and redo go to the editor's own stack, not the TextBox's single-step undo.
			if ((keyData == (Keys.Z | Keys.Control) || keyData == (Keys.Y | Keys.Control)) && ExecuteDialogKey(keyData))
				return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>Brings the given 0-based line into view.</summary>
		public void ScrollTo(int line)
		{
			if (Document.GetLineNumberForOffset(SelectionStart) != line)
				Select(Document.PositionToOffset(new Point(0, line)), 0);
			ScrollToCaret();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Document.TextChangedByUser();
			caret.RaisePositionChanged();
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			caret.RaisePositionChanged();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			caret.RaisePositionChanged();
		}
	}

	/// <summary>The caret: 0-based line and column of the TextBox's insertion point.</summary>
	public class Caret
	{
		private readonly TextArea area;
		public event EventHandler PositionChanged;

		internal Caret(TextArea area) { this.area = area; }

		public Point Position
		{
			get { return area.Document.OffsetToPosition(area.SelectionStart); }
			set
			{
				int offset = area.Document.PositionToOffset(value);
				// A selection starting where the caret goes is kept (the editor selects a line and
				// then puts the caret at its start).
				if (area.SelectionLength == 0 || area.SelectionStart != offset)
					area.Select(offset, 0);
			}
		}

		public int Offset { get { return area.SelectionStart; } }

		public int Line
		{
			get { return Position.Y; }
			set { Position = new Point(Column, value); }
		}

		public int Column
		{
			get { return Position.X; }
			set { Position = new Point(value, Line); }
		}

		public void UpdateCaretPosition()
		{
			area.ScrollToCaret();
			RaisePositionChanged();
		}

		internal void RaisePositionChanged()
		{
			if (PositionChanged != null)
				PositionChanged(this, EventArgs.Empty);
		}
	}

	public class TextAreaClipboardHandler
	{
		private readonly TextArea area;
		internal TextAreaClipboardHandler(TextArea area) { this.area = area; }

		public bool EnablePaste
		{
			get
			{
				try { return !area.ReadOnly && Clipboard.ContainsText(); }
				catch (Exception) { return false; }
			}
		}
	}
}
