/*
 * Shows a table of levels against groups in a data grid beside a list of unassigned entries, and
 * lets the user move entries by drag and drop between grid cells and between the grid and the
 * list. The Data setter loads a Hashtable holding a 2D grid array and a 1D list array, and builds
 * a DataTable whose rows run from the highest level down. Mouse handlers record the pressed cell
 * and MouseMove starts the drag. StatusChanged handles drops on either control: it updates the
 * cells and list, writes a '~'-separated description of the move that the Data getter returns, and
 * raises Changed.
 */
namespace IRTAB
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// Summary description for IRTAB32.
	/// </summary>
	public delegate void IRTABEventHdlr(object sender, System.EventArgs e);
	/// <summary>
	/// Text column whose cells always paint with the two brushes given to the constructor, whatever
	/// brushes the grid passes in.
	/// </summary>
	public class MMCustomGridColumn : DataGridTextBoxColumn
	{
		public bool isEditable ;
		private Brush textColor;
		private Brush backColor;
		public MMCustomGridColumn(Brush textColor, Brush backColor, bool edit)
		{
			Width=30;
			isEditable = edit;
			// The Data setter later widens the column to 90; the two-character limit applies to
			// the editing text box.
			TextBox.MaxLength = 2;
			this.textColor = textColor;
			this.backColor = backColor;
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			foreBrush = textColor;
			backBrush = backColor;
			base.Paint (g, bounds, source, rowNum, backBrush, foreBrush , alignToRight);
		}
	
		protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			if (!isEditable)
				base.Edit (source,  rowNum,  bounds,  readOnly,  instantText,  cellIsVisible);
		}
	}
	public class IRTAB32 : System.Windows.Forms.UserControl
	{

		public event IRTABEventHdlr Changed ;
		private const int RowHeaderWidth = 70 ;
		/// <summary>
		/// Keys the Data setter looks up in the Hashtable: the grid array under the first, the list
		/// array under the second.
		/// </summary>
		private const string GridArrayCosnt = "GridArrayCosnt";
		private const string ListArrayConst = "ListArrayConst";
		private const char ItemSep = '~';
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListView	listViewInt;
		private System.Data.DataTable dt ;
		private System.Windows.Forms.DataGridTableStyle tableStyle ;
		/// <summary>
		/// Highest level number, equal to the grid array's row count minus the header row; for
		/// example, 4 rows give 3.
		/// </summary>
		private int maxLevels ;
		/// <summary>
		/// Cell pressed for a pending grid drag; -1 means no drag may start. Reset on MouseUp and
		/// after a drag has run.
		/// </summary>
		private int dndMouseDownRow;
		private int dndMouseDownCol;
		// The pressed cell, for the drop: on Mono it arrives after DoDragDrop and MouseUp.
		private int dragRow, dragCol;
		/// <summary>
		/// Level and group of the source of the latest move, written into LGNData as its last two
		/// fields.
		/// </summary>
		private int oldLevel = 0, oldGroup = -1;
		private int curLevel ;
		private int curGroup ; 
		private Hashtable dataCol;
		/// <summary>
		/// Description of the latest move as 'text~level~group~oldLevel~oldGroup', returned by the
		/// Data getter so a Changed handler can read it.
		/// </summary>
		private string LGNData;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private IRCustomGrid dataGridIRT;
		

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public IRTAB32()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.dataGridIRT.Scroll += new System.EventHandler(this.dataGridIRT_Scroll);
		}
		/// <summary>
		/// Stores a display row index, and reading converts it to a level number: with maxLevels 3,
		/// row 0 reads as 3 and row 2 as 1, matching the labels the Data setter writes.
		/// </summary>
		private int CurLevel
		{
			get{return maxLevels-curLevel;}
			set{curLevel=value;}
		}
		/// <summary>
		/// Stores a grid column index; reading subtracts one because column 0 holds the level
		/// label, so column 1 reads as group 0.
		/// </summary>
		private int CurGroup
		{
			get{return curGroup-1;}
			set{curGroup=value;}
		}
		/// <summary>
		/// The getter returns the latest move string, not the Hashtable the setter took.
		/// </summary>
		public object Data
		{
			
			get{return LGNData;}
			set 
			{
				try
				{
					if (value != null)
					{
						// A value that is not a Hashtable makes this cast throw, and the catch
						// below shows the message.
						dataCol = (Hashtable )value;
						Array gridArray = dataCol[GridArrayCosnt] as Array ;
						Array listInt = dataCol[ListArrayConst] as Array ;
						if (gridArray != null)
						{
							// Row 0 of the grid array holds the column names; rows 1 to maxLevels
							// hold the cells of each level.
							maxLevels = gridArray.GetLength(0) -1 ;
							dt = new DataTable();
							tableStyle = new System.Windows.Forms.DataGridTableStyle();
							dataGridIRT.DataSource = dt;
							// Each grid array column becomes a read-only text column named by its
							// row 0 entry; duplicate names make the column add throw.
							for (int col = 0;col<gridArray.GetLength(1);col++)
							{
								MMCustomGridColumn tb = null ;
								DataColumn dc = null ;
								
								tb = new MMCustomGridColumn(new SolidBrush(Color.Black), new SolidBrush(Color.White), false);
		
								dc = dt.Columns.Add((string)gridArray.GetValue(0,col));
								tb.MappingName = (string)gridArray.GetValue(0,col);
								tb.HeaderText = (string)gridArray.GetValue(0,col);
								tb.TextBox.BackColor = Color.White;
								tb.Width = 90;
								tb.ReadOnly= true;
								tb.TextBox.Enabled = false;

								tableStyle.GridColumnStyles.Add(tb);	
							}	
				
							tableStyle.AllowSorting = false;
							tableStyle.RowHeaderWidth = RowHeaderWidth;
							dataGridIRT.TableStyles.Clear();
							dataGridIRT.TableStyles.Add(tableStyle);

							// Table rows run from the top level down: with maxLevels 3, table row
							// 0 takes grid array row 3 and table row 2 takes row 1. Column 0 of
							// the array rows is not copied, since it is replaced by the label.
							for (int row = 1;row<gridArray.GetLength(0);row++)
							{
								
								DataRow dr = null;
								dr = dt.NewRow();
								dt.Rows.Add(dr);
								// Column 0 holds the row's level name.
								dr[0] = string.Format("Level {0}", maxLevels-row+1);
								for (int col = 1;col<gridArray.GetLength(1);col++)
								{
									// Null array cells become empty strings, which the drop
									// handler treats as free cells.
									if(gridArray.GetValue(maxLevels-row+1,col)==null)
										dr[col]= string.Empty;
									else
										dr[col]= gridArray.GetValue(maxLevels-row+1,col);
									// Committing keeps the loaded values as the rows' unchanged
									// state.
									dt.AcceptChanges();
								}

							}
							dataGridIRT.DataSource = dt;
							// Must run after binding, because it reaches the DataView through the
							// grid's data source.
							NoLastRow();
						}

						// Null entries are skipped; every other entry must be a string or the cast
						// throws.
						if (listInt != null)
						{
							listViewInt.Items.Clear();
							for (int row = 0;row<listInt.GetLength(0);row++)
							{
								if (listInt.GetValue(row) != null )
									listViewInt.Items.Add((string)listInt.GetValue(row));
							}
						}
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message );
				}
			}
		}
		/// <summary>
		/// Removes the grid's blank append row and row deletion by turning off AllowNew and
		/// AllowDelete on the DataView that the binding manager wraps around the DataTable.
		/// </summary>
		public void NoLastRow()
		{
			CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[dataGridIRT.DataSource, dataGridIRT.DataMember];
			((DataView)currencyManager1.List).AllowNew = false;
			((DataView)currencyManager1.List).AllowDelete = false;


		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.listViewInt = new System.Windows.Forms.ListView();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dataGridIRT = new IRTAB.IRCustomGrid();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridIRT)).BeginInit();
			this.SuspendLayout();
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Level 0 (non interrupting)";
			this.columnHeader1.Width = 132;
			// 
			// listViewInt
			// 
			this.listViewInt.AllowDrop = true;
			this.listViewInt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader1});
			this.listViewInt.FullRowSelect = true;
			this.listViewInt.HideSelection = false;
			this.listViewInt.Location = new System.Drawing.Point(470, 19);
			this.listViewInt.MultiSelect = false;
			this.listViewInt.Name = "listViewInt";
			this.listViewInt.Size = new System.Drawing.Size(138, 288);
			this.listViewInt.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewInt.TabIndex = 2;
			this.listViewInt.View = System.Windows.Forms.View.Details;
			this.listViewInt.DragDrop += new System.Windows.Forms.DragEventHandler(this.StatusChanged);
			this.listViewInt.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewInt_DragEnter);
			this.listViewInt.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewInt_ItemDrag);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 323);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(568, 29);
			this.label1.TabIndex = 7;
			this.label1.Text = "Note: To change the level and the group of an interrupt source, click on it, drag" +
				" it to its new position and drop it. To set an interrupt source to the non inter" +
				"rupting level (Level 0) click on it, drag it to the \'Level 0\' list and drop it.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dataGridIRT);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(608, 360);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// dataGridIRT
			// 
			this.dataGridIRT.AllowDrop = true;
			this.dataGridIRT.AllowSorting = false;
			this.dataGridIRT.DataMember = "";
			this.dataGridIRT.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridIRT.Location = new System.Drawing.Point(8, 16);
			this.dataGridIRT.Name = "dataGridIRT";
			this.dataGridIRT.RowHeaderWidth = 43;
			this.dataGridIRT.Size = new System.Drawing.Size(438, 298);
			this.dataGridIRT.TabIndex = 10;
			this.dataGridIRT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridIRT_MouseDown);
			this.dataGridIRT.DragDrop += new System.Windows.Forms.DragEventHandler(this.StatusChanged);
			this.dataGridIRT.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridIRT_DragOver);
			this.dataGridIRT.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridIRT_Paint);
			this.dataGridIRT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridIRT_MouseUp);
			this.dataGridIRT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridIRT_MouseMove);
			this.dataGridIRT.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridIRT_DragEnter);
			// 
			// IRTAB32
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listViewInt);
			this.Controls.Add(this.groupBox1);
			this.Name = "IRTAB32";
			this.Size = new System.Drawing.Size(632, 360);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridIRT)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Draws each visible row's level label over its row header. It starts at the first visible
		/// row and steps one row height plus one pixel per label, stopping at the grid bottom or
		/// the last row. Any exception is swallowed, so painting never reports errors.
		/// </summary>
		private void dataGridIRT_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				if (dt!= null)
				{
					if (dt.Rows.Count <= 0)
						return;
				}
				// Hit testing at the current bounds of cell (0,0) finds the row shown there; a
				// result of -1 is raised to row 0.
				DataGrid.HitTestInfo hti = this.dataGridIRT.HitTest(new Point(dataGridIRT.GetCellBounds(0, 0).X, dataGridIRT.GetCellBounds(0, 0).Y));
				int line = hti.Row ;
				System.Diagnostics.Trace.WriteLine("row :" + line);
				if (line<0)
					line ++;
				int dif = dataGridIRT.GetCellBounds(line, 0).Height +1 ; 
				int topY = dataGridIRT.GetCellBounds(line, 0).Top  + 2 ; 
				CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[dataGridIRT.DataSource, dataGridIRT.DataMember];
				while (topY < dataGridIRT.Height - dif && line < currencyManager1.Count)
				{
					// Uses the same numbering as the Data setter: with maxLevels 3, row 0 is
					// labeled Level 3.
					string text = string.Format("Level {0}", maxLevels-line);
					e.Graphics.DrawString(text, dataGridIRT.Font, new SolidBrush(Color.Black), 12, topY  );
					topY += dif;
					line += 1;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// DragDrop handler for both the grid and the list, which it tells apart by sender. A drop
		/// on the grid lands only on an empty cell, and a drop on the list accepts only cell text
		/// dragged from the grid. Each completed move writes LGNData and raises Changed.
		/// </summary>
		public void StatusChanged(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				DataGrid.HitTestInfo hti = this.dataGridIRT.HitTest(this.PointToClient(new Point(e.X, e.Y-15)));
				if (sender is DataGrid)
				{
					if (hti.Row != -1 && hti.Column != -1)
					{
						if ((string)dataGridIRT[hti.Row, hti.Column] == string.Empty)
						{
							// A text payload means a cell dragged within the grid, and its source
							// is the cell recorded at MouseDown.
							if (e.Data.GetDataPresent(DataFormats.Text))
							{
								if (hti.Row == -1 || hti.Column == -1)
									return ;
								if ((string)e.Data.GetData(DataFormats.Text) != string.Empty)
								{
									// The source cell is cleared before the target is filled.
									dataGridIRT[dragRow,dragCol] = string.Empty ;
									dataGridIRT[hti.Row, hti.Column] = (string)e.Data.GetData(DataFormats.Text);
									// Converts the source cell to level and group before the
									// target overwrites curLevel and curGroup. Example with
									// maxLevels 3: moving text X from row 0 column 2 to row 2
									// column 1 gives 'X~1~0~3~1'.
									CurLevel = dragRow ; CurGroup = dragCol ;
									oldLevel = CurLevel; oldGroup = CurGroup;
									dndMouseDownRow = hti.Row ;
									dndMouseDownCol = hti.Column ;

									CurLevel = hti.Row ;
									CurGroup = hti.Column ;

									// The old fields hold the level and group of the source cell.
									LGNData =  (string)e.Data.GetData(DataFormats.Text) + ItemSep + CurLevel + ItemSep + CurGroup + ItemSep + oldLevel + ItemSep + oldGroup ; 
									oldLevel = CurLevel; oldGroup = CurGroup;
									if (Changed != null)
										Changed(this, e);
								}
							}
							else if (e.Data.GetData(typeof(ListViewItem)) is ListViewItem)
							{
								// A list entry dropped on the grid moves out of the list into the
								// cell; its old group is reported as -1.
								ListViewItem lvw = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
								dataGridIRT[hti.Row, hti.Column] = lvw.Text;
								listViewInt.Items.Remove(lvw);

								CurLevel = hti.Row ;
								CurGroup = hti.Column ;

								LGNData =  lvw.Text + ItemSep + CurLevel + ItemSep  + CurGroup + ItemSep + oldLevel + ItemSep + "-1"  ; 
								oldLevel = CurLevel; oldGroup = CurGroup;
								if (Changed != null)
									Changed(this, e);
							}
						}
					}
					((DataTable)dataGridIRT.DataSource).AcceptChanges();

				}
				else if (sender is ListView)
				{
					// Only text from a grid cell is accepted; a list item dropped back on the list
					// is ignored.
					if (!(e.Data.GetData(typeof(ListViewItem)) is ListViewItem))
					{
						ListViewItem item = new ListViewItem((string)e.Data.GetData(DataFormats.Text));
						listViewInt.Items.Add(item);
						dataGridIRT[dragRow,dragCol] = string.Empty ;
						dataGridIRT.Refresh();
						CurLevel = dragRow ; CurGroup = dragCol ;
						oldLevel = CurLevel; oldGroup = CurGroup;
						// The raw fields are set directly, so the new level and group are reported
						// as 0 and 0. With maxLevels 3, dropping X from row 0 column 2 gives
						// 'X~0~0~3~1'.
						curLevel = 0;
						curGroup = 0;
						LGNData =  (string)e.Data.GetData(DataFormats.Text) + ItemSep + curLevel + ItemSep + curGroup + ItemSep + oldLevel + ItemSep + oldGroup ; 
						oldLevel = 0 ; oldGroup = 0;
						if (Changed != null)
							Changed(this, e);
					}
					((DataTable)dataGridIRT.DataSource).AcceptChanges();
				}

			}
			catch (Exception ee)
			{
				MessageBox.Show("Error in IRTAB :" + ee.Message);
			}
		}
		/// <summary>
		/// The item itself is the drag payload. The drop handlers look for it under its type.
		/// </summary>
		private void listViewInt_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem item = (ListViewItem)e.Item ;
			listViewInt.DoDragDrop(item , DragDropEffects.Move);

		}

		/// <summary>
		/// Accepts only list items on entry; text drags from the grid get the Move effect from
		/// DragOver.
		/// </summary>
		private void dataGridIRT_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(ListViewItem)))
				{
					object item = e.Data.GetData(typeof(ListViewItem));
					if( item is ListViewItem)
					{
						e.Effect = DragDropEffects.Move;
					}
				}
			}
			catch (Exception ee)
			{
				MessageBox.Show("Error in IRTAB :" + ee.Message);
			}
		}
		/// <summary>
		/// Blanks every column of the first GetLength(0) minus one table rows, the label column
		/// included. An array with more rows than the loaded table throws, and the message is shown
		/// in a message box.
		/// </summary>
		private void ClearControl(Array gridArray)
		{
			try
			{
				DataTable dtInt = (DataTable)dataGridIRT.DataSource ;
				for (int row = 1;row<gridArray.GetLength(0);row++)
				{
					DataRow dr = dtInt.Rows[row-1];
					for (int col = 0;col<gridArray.GetLength(1);col++)
					{
						dr[col]= string.Empty;
						dtInt.AcceptChanges();
					}

				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Error in IRTAB :" + e.Message);
			}
		}

		/// <summary>
		/// Starts a drag only while the left button is held, only after the pointer leaves the
		/// pressed cell, and only for a non-empty group cell. The payload is the cell text.
		/// </summary>
		private void dataGridIRT_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				DataGrid.HitTestInfo hti = this.dataGridIRT.HitTest(new Point(e.X, e.Y));
				if (e.Button == MouseButtons.Left)
				{
					if (dndMouseDownRow == -1 || dndMouseDownCol < 1)
						return ;
					if (hti.Row == dndMouseDownRow && hti.Column == dndMouseDownCol)
						return;
					string s = dataGridIRT[dndMouseDownRow,dndMouseDownCol].ToString();
					if (s != string.Empty)
					{
						this.DoDragDrop(s, DragDropEffects.Move);
						// Clearing the pressed cell stops further moves from starting a second
						// drag until the next MouseDown.
						dndMouseDownRow = -1 ;
						dndMouseDownCol = -1 ;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Only the pending-drag cell is cleared; dragRow and dragCol keep the drop source.
		/// </summary>
		private void dataGridIRT_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dndMouseDownRow = -1 ;
			dndMouseDownCol = -1 ;
		}

		private void listViewInt_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Records the pressed cell twice: once to gate the drag start and once as the drop source.
		/// </summary>
		private void dataGridIRT_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataGrid.HitTestInfo hti = this.dataGridIRT.HitTest(new Point(e.X, e.Y));
			dndMouseDownRow = dragRow = hti.Row ;
			dndMouseDownCol = dragCol = hti.Column ;
		}

		private void dataGridIRT_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Repaints the control so the level labels in the row headers are redrawn at the new
		/// scroll position.
		/// </summary>
		private void dataGridIRT_Scroll(object sender, System.EventArgs e)
		{
			this.Refresh();
		}
	}
	/// <summary>
	/// Grid that ignores mouse moves and presses over row or column resize borders, so the user
	/// cannot resize rows or columns by dragging.
	/// </summary>
	public class IRCustomGrid : DataGrid
	{
		public IRCustomGrid()
		{
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			DataGrid.HitTestInfo hti = this.HitTest(new Point(e.X, e.Y));
			if (hti.Type == DataGrid.HitTestType.RowResize || hti.Type == DataGrid.HitTestType.ColumnResize)
			{
				return ;
			}
			base.OnMouseMove (e);
			
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			DataGrid.HitTestInfo hti = this.HitTest(new Point(e.X, e.Y));
			if (hti.Type == DataGrid.HitTestType.RowResize || hti.Type == DataGrid.HitTestType.ColumnResize)
			{
				return ;
			}
			base.OnMouseDown (e);
		}
	}
}
