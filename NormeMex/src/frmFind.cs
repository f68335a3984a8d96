/*
 * Builds a find-and-replace dialog in code and turns its checkboxes into RichTextBoxFinds flags.
 * On every click it works on whichever frmEditSource is currently the owner's active MDI child, so
 * it follows the user between windows. FindNext hands the text and flags to that editor's Find and
 * reports a miss in a message box. Replace swaps the selection only when it matches the search
 * text, then moves on to the next match. With no owner, no active editor, or empty search text,
 * both actions do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NormeMex
{
	/// <summary>
	/// Edit > Find: finds (and replaces) text in the active editor window of its owner.
	/// </summary>
	public class frmFind : System.Windows.Forms.Form
	{
		private Label labelFind;
		private Label labelReplace;
		private TextBox textFind;
		private TextBox textReplace;
		private CheckBox checkMatchCase;
		private CheckBox checkWholeWord;
		private CheckBox checkUp;
		private Button buttonFindNext;
		private Button buttonReplace;
		private Button buttonClose;

		public frmFind()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			labelFind = new Label();
			labelReplace = new Label();
			textFind = new TextBox();
			textReplace = new TextBox();
			checkMatchCase = new CheckBox();
			checkWholeWord = new CheckBox();
			checkUp = new CheckBox();
			buttonFindNext = new Button();
			buttonReplace = new Button();
			buttonClose = new Button();

			labelFind.Text = "Fi&nd what:";
			labelFind.Location = new Point(8, 12);
			labelFind.Size = new Size(80, 16);
			textFind.Location = new Point(92, 8);
			textFind.Size = new Size(200, 20);
			labelReplace.Text = "Re&place with:";
			labelReplace.Location = new Point(8, 40);
			labelReplace.Size = new Size(80, 16);
			textReplace.Location = new Point(92, 36);
			textReplace.Size = new Size(200, 20);
			checkMatchCase.Text = "Match &case";
			checkMatchCase.Location = new Point(8, 66);
			checkMatchCase.Size = new Size(100, 20);
			checkWholeWord.Text = "Match &whole word";
			checkWholeWord.Location = new Point(8, 88);
			checkWholeWord.Size = new Size(130, 20);
			checkUp.Text = "Search &up";
			checkUp.Location = new Point(150, 66);
			checkUp.Size = new Size(100, 20);
			buttonFindNext.Text = "&Find Next";
			buttonFindNext.Location = new Point(304, 7);
			buttonFindNext.Size = new Size(80, 23);
			buttonFindNext.Click += new EventHandler(buttonFindNext_Click);
			buttonReplace.Text = "&Replace";
			buttonReplace.Location = new Point(304, 35);
			buttonReplace.Size = new Size(80, 23);
			buttonReplace.Click += new EventHandler(buttonReplace_Click);
			buttonClose.Text = "Close";
			buttonClose.Location = new Point(304, 63);
			buttonClose.Size = new Size(80, 23);
			buttonClose.Click += new EventHandler(buttonClose_Click);

			AcceptButton = buttonFindNext;
			CancelButton = buttonClose;
			ClientSize = new Size(392, 116);
			Controls.AddRange(new Control[] {labelFind, textFind, labelReplace, textReplace,
				checkMatchCase, checkWholeWord, checkUp, buttonFindNext, buttonReplace, buttonClose});
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "frmFind";
			Text = "Find";
		}

		/// <summary>
		/// Public, so other code can set or read the search text without touching the text box.
		/// </summary>
		public string FindText
		{
			get { return textFind.Text; }
			set { textFind.Text = value; }
		}

		public string ReplaceText
		{
			get { return textReplace.Text; }
			set { textReplace.Text = value; }
		}

		private frmEditSource Editor
		{
			// Null when there is no owner or when the active child is not a frmEditSource.
			get { return Owner == null ? null : Owner.ActiveMdiChild as frmEditSource; }
		}

		/// <summary>
		/// For example, checking Match case and Search up yields MatchCase | Reverse.
		/// </summary>
		private RichTextBoxFinds Options
		{
			get
			{
				RichTextBoxFinds options = RichTextBoxFinds.None;
				if (checkMatchCase.Checked) options |= RichTextBoxFinds.MatchCase;
				if (checkWholeWord.Checked) options |= RichTextBoxFinds.WholeWord;
				if (checkUp.Checked) options |= RichTextBoxFinds.Reverse;
				return options;
			}
		}

		/// <summary>Finds the next match after the caret (before it when searching up); -1 when none.</summary>
		public int FindNext()
		{
			frmEditSource editor = Editor;
			if (editor == null || textFind.Text == string.Empty)
				return -1;
			int found = editor.Find(textFind.Text, Options, -1);
			if (found < 0)
				MessageBox.Show(this, "Cannot find \"" + textFind.Text + "\"", IDECommon.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return found;
		}

		private void buttonFindNext_Click(object sender, EventArgs e)
		{
			FindNext();
		}

		private void buttonReplace_Click(object sender, EventArgs e)
		{
			frmEditSource editor = Editor;
			if (editor == null || textFind.Text == string.Empty)
				return;
			// The current selection is replaced when it is the text searched for, then the next
			// match is selected.
			string selected = editor.editor.ActiveTextAreaControl.SelectionManager.SelectedText;
			// ignoreCase is true when Match case is unchecked, so "Foo" matches "foo". Whole word
			// plays no part in this comparison.
			if (string.Compare(selected, textFind.Text, !checkMatchCase.Checked) == 0)
				editor.Replace(textReplace.Text);
			// Runs even when nothing was replaced, so the first click on an unselected match only
			// selects it.
			FindNext();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
