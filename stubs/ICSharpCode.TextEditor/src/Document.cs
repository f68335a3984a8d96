// Stand-in for ICSharpCode.TextEditor.Document (see TextEditorControl.cs): the document model
// over the editor's TextBox: lines, offsets and positions, the undo stack, the change event.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ICSharpCode.TextEditor.Document
{
	public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

	/// <summary>
	/// Unlike the library's DocumentEventArgs, which also gives the offset, length and text of the
	/// change, this one carries only the document.
	/// </summary>
	public class DocumentEventArgs : EventArgs
	{
		public DocumentEventArgs(DefaultDocument document) { Document = document; }
		public DefaultDocument Document { get; private set; }
	}

	/// <summary>One line: its start offset and its length with (TotalLength) and without the delimiter.</summary>
	public class LineSegment
	{
		public LineSegment(int offset, int length, int delimiterLength)
		{
			Offset = offset;
			Length = length;
			DelimiterLength = delimiterLength;
		}
		public int Offset { get; private set; }
		public int Length { get; private set; }
		public int DelimiterLength { get; private set; }
		public int TotalLength { get { return Length + DelimiterLength; } }
	}

	public interface IHighlightingStrategy
	{
		string Name { get; }
	}

	public class DefaultHighlightingStrategy : IHighlightingStrategy
	{
		public DefaultHighlightingStrategy(string name) { Name = name; }
		public string Name { get; private set; }
	}

	public static class HighlightingStrategyFactory
	{
		/// <summary>
		/// Any name gives a strategy that only carries that name, with no highlighting rules. The
		/// library instead looks the name up among its defined highlighters.
		/// </summary>
		public static IHighlightingStrategy CreateHighlightingStrategy(string name)
		{
			return new DefaultHighlightingStrategy(name);
		}
	}

	public class DefaultDocument
	{
		private readonly TextArea area;
		private readonly UndoStack undoStack;
		private string lastText = string.Empty;

		public event DocumentEventHandler DocumentChanged;

		internal DefaultDocument(TextArea area)
		{
			this.area = area;
			undoStack = new UndoStack(this);
		}

		public IHighlightingStrategy HighlightingStrategy { get; set; }
		public UndoStack UndoStack { get { return undoStack; } }
		public string TextContent { get { return area.Text; } }

		public List<LineSegment> LineSegmentCollection
		{
			get
			{
				// This stub builds a fresh line list from the whole text on every call, so
				// TotalNumberOfLines, GetLineNumberForOffset and the position conversions each
				// rescan the text. A list taken earlier is not updated by later edits, whereas the
				// library's document keeps one line list current as the text changes.
				List<LineSegment> lines = new List<LineSegment>();
				string text = area.Text;
				int start = 0;
				for (int i = 0; i < text.Length; i++)
				{
					if (text[i] == '\r' || text[i] == '\n')
					{
						int delim = (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') ? 2 : 1;
						lines.Add(new LineSegment(start, i - start, delim));
						i += delim - 1;
						start = i + 1;
					}
				}
				lines.Add(new LineSegment(start, text.Length - start, 0));
				return lines;
			}
		}

		public int TotalNumberOfLines { get { return LineSegmentCollection.Count; } }

		public int GetLineNumberForOffset(int offset)
		{
			List<LineSegment> lines = LineSegmentCollection;
			for (int i = 0; i < lines.Count; i++)
				if (offset < lines[i].Offset + lines[i].TotalLength)
					return i;
			return lines.Count - 1;
		}

		/// <summary>Offset to (X = column, Y = line), both 0-based.</summary>
		public Point OffsetToPosition(int offset)
		{
			int line = GetLineNumberForOffset(offset);
			return new Point(offset - LineSegmentCollection[line].Offset, line);
		}

		public int PositionToOffset(Point position)
		{
			List<LineSegment> lines = LineSegmentCollection;
			int line = Math.Max(0, Math.Min(position.Y, lines.Count - 1));
			return lines[line].Offset + Math.Max(0, Math.Min(position.X, lines[line].Length));
		}

		/// <summary>Replaces length characters at offset by text (one undo step); the caret goes after it.</summary>
		public void Replace(int offset, int length, string text)
		{
			string before = area.Text;
			undoStack.Push(before);
			SetText(before.Substring(0, offset) + text + before.Substring(offset + length));
			CaretOffset = offset + text.Length;
		}

		/// <summary>Replaces the whole text as a fresh document: no undo history.</summary>
		internal void Load(string text)
		{
			undoStack.Clear();
			SetText(text);
		}

		internal void SetText(string text)
		{
			lastText = text;
			area.Text = text;
			OnChanged();
		}

		internal void TextChangedByUser()
		{
			string now = area.Text;
			if (now == lastText)
				return;
			undoStack.Push(lastText);
			lastText = now;
			OnChanged();
		}

		internal int CaretOffset
		{
			get { return area.SelectionStart; }
			set { area.Select(Math.Min(value, area.TextLength), 0); }
		}

		private void OnChanged()
		{
			if (DocumentChanged != null)
				DocumentChanged(this, new DocumentEventArgs(this));
		}
	}

	/// <summary>Undo and redo as whole-text snapshots taken before each change.</summary>
	public class UndoStack
	{
		private readonly DefaultDocument document;
		private readonly Stack<string> undo = new Stack<string>();
		private readonly Stack<string> redo = new Stack<string>();

		internal UndoStack(DefaultDocument document) { this.document = document; }

		public bool CanUndo { get { return undo.Count > 0; } }
		public bool CanRedo { get { return redo.Count > 0; } }

		internal void Push(string before)
		{
			undo.Push(before);
			redo.Clear();
		}

		internal void Clear()
		{
			undo.Clear();
			redo.Clear();
		}

		public void Undo()
		{
			if (!CanUndo) return;
			redo.Push(document.TextContent);
			Restore(undo.Pop());
		}

		public void Redo()
		{
			if (!CanRedo) return;
			undo.Push(document.TextContent);
			Restore(redo.Pop());
		}

		private void Restore(string text)
		{
			int caret = document.CaretOffset;
			document.SetText(text);
			document.CaretOffset = caret;
		}
	}

	/// <summary>Selection of the editor's TextBox, set from (column, line) positions.</summary>
	public class SelectionManager
	{
		private readonly TextArea area;
		internal SelectionManager(TextArea area) { this.area = area; }

		public bool HasSomethingSelected { get { return area.SelectionLength > 0; } }
		public string SelectedText { get { return area.SelectedText; } }

		public void ClearSelection()
		{
			area.Select(area.SelectionStart, 0);
		}

		public void SetSelection(Point startPosition, Point endPosition)
		{
			int start = area.Document.PositionToOffset(startPosition);
			int end = area.Document.PositionToOffset(endPosition);
			area.Select(Math.Min(start, end), Math.Abs(end - start));
		}
	}
}
