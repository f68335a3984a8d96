/*
 * Builds Windows Forms dialogs from XML definition text and then keeps them in step with XML state
 * strings. CreateDialog reads a definition once and creates a control for each element, wiring its
 * events to the new ZENNEDEXDialog and attaching it to a parent; it recurses for nested child
 * dialogs. UpdateDialog then matches state elements to those controls by Name and applies
 * geometry, values, colours and images, and finishes with UpdateChildren for the child dialogs.
 * CreateMenu and AddPopupMenu add popup menus to a dialog's menu strip, using menu definitions
 * looked up in the project or its sub-projects. Most exceptions are caught and reported through
 * the workspace error handler rather than thrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml;
using DAvEDriveFxCore;
using System.Drawing;
using System.Data;

namespace DAvE3GUI
{
	public class DialogBuilder: IDisposable
	{
		public DialogBuilder()
		{
		}

		/// <summary>
		/// Parses the definition element by element. Each element other than xml, Options and
		/// Option becomes a control, or reuses the form for Form. The only attributes read here are
		/// Name, Parent, Event and ValueField; geometry and values come later from UpdateDialog.
		/// The dialog is returned even if parsing fails part way, holding whatever controls were
		/// built by then.
		/// </summary>
		public ZENNEDEXDialog CreateDialog(string dlgdef, iDAvE.Project prj)
		{
			// Holds controls whose Parent did not match the current container at parse time; they
			// are attached once every control exists.
			ArrayList orphanList = new ArrayList();
			// Holds the most recent Form, TabControl, TabPage, Picture or GroupBox; a later
			// element naming it as Parent is attached at once.
			Control lastContainer = null;
			Control con = null;

			StringReader theReader = new StringReader(dlgdef);
			XmlTextReader xr = new XmlTextReader(theReader);

			ZENNEDEXDialog frm = new ZENNEDEXDialog();
			// Layout stays suspended while controls are added and is resumed once, just before the
			// return.
			frm.SuspendLayout();
			
			try
			{
				while(xr.Read())
				{
					// End tags are skipped, so nesting in the XML has no effect; parenting comes
					// only from Parent attributes.
					if(xr.NodeType != XmlNodeType.EndElement)
					{
						switch(xr.Name)
						{
							case "xml":
								continue;
							case "Option":
								continue;
							case "Options":
								continue;
							// The root element reuses the dialog being built instead of creating a
							// control, so the form itself gets a tag and its Name from the
							// attributes below.
							case "Form":
								con = frm;
								lastContainer = frm;
								frm.AutoScale = true;
								frm.AutoScroll = true;
								frm.Activated += new EventHandler(frm.ZENNEDEXDialog_Activated);
								frm.GotFocus += new EventHandler(frm.ZENNEDEXDialog_GotFocus);
								break;
							case "ChildForm":
                                ZENNEDEXDialog childform = new ZENNEDEXDialog();
								childform.AutoScale = true;
								childform.AutoScroll = true;
                                // Name has the form dialog:instance, and only the part before the
                                // first colon selects the definition; "Motor:2" loads the
                                // definition "Motor". The full name is kept on the control and
                                // split again by UpdateChildren.
                                string fNm = xr.GetAttribute("Name");
                                string[] formIds = fNm.Split(new char[] { ':' });
                                string cfname = formIds[0];
                                string cfdlg = prj.prj.GetDialogDef(cfname); 
								// Builds the nested dialog recursively and applies its definition
								// text as state straight away; the instance created above is
								// replaced by this result.
								childform = CreateDialog(cfdlg,prj);
								UpdateDialog(childform, cfdlg,prj);
								// Embedded as a borderless control that is not top level, so it
								// can sit inside the parent form; its dialog events are forwarded
								// to the parent's handler.
								childform.TopLevel = false;
								childform.Visible = true;
								childform.FormBorderStyle = FormBorderStyle.None;
								con = childform;
								// Registered under the definition name, without the instance
								// suffix.
								frm.ChildForms.Add(cfname,childform);
								childform.ZENNEDEXDialogEvent += new ZENNEDEXDialogEventHdlr(frm.ChildZENNEDEXDialogEvent);
								break;
							case "TextBox":
								TextBox tb = new TextBox();
								tb.KeyPress += new KeyPressEventHandler(frm.ZENNEDEXDialog_KeyPress);
								tb.Validating += new CancelEventHandler(frm.ZENNEDEXDialog_Validating);
								tb.KeyDown += new KeyEventHandler(frm.ZENNEDEXDialog_KeyDown);
								tb.GotFocus += new EventHandler(frm.ZENNEDEXDialog_GotFocus);
								con = tb;
								break;
							case "ListBox":
								ListBox lb = new ListBox();
								lb.SelectedIndexChanged += new EventHandler(frm.SelectedIndexChanged);
								lb.MouseDown += new MouseEventHandler(frm.ZENNEDEXDialog_MouseDown);
								con = lb;
								break;
							case "Label":
								Label lbl = new Label();
								lbl.BackColor = Color.Transparent;
								lbl.SendToBack();				
								con = lbl;
								break;
							case "Button":
								Button b = new Button();
								b.Click += new EventHandler(frm.ZENNEDEXDialog_Clicked);
								con = b;
								break;
							case "ComboBox":
								ComboBox cb = new ComboBox();
								// DropDownList restricts the combo box to its listed items, so its
								// text can only be one of the Option values.
								cb.DropDownStyle = ComboBoxStyle.DropDownList;
								cb.SelectedIndexChanged += new EventHandler(frm.SelectedIndexChanged);
								cb.MouseDown += new MouseEventHandler(frm.ZENNEDEXDialog_MouseDown);
								cb.KeyDown += new KeyEventHandler(frm.cb_KeyDown);
								cb.KeyPress += new KeyPressEventHandler(frm.cb_KeyPress);

								con = cb;
								break;
							case "DataGrid":
								DataGrid dg = new DataGrid();
								con = dg;
								break;
							case "TabControl":
								TabControl tc = new TabControl();
								tc.SelectedIndexChanged += new EventHandler(frm.ZENNEDEXDialog_TabControl_SelectedIndexChanged);
								con = tc;
								lastContainer = tc;
								break;
							case "TabPage":
								TabPage tp = new TabPage();
								con = tp;
								lastContainer = tp;
								break;
							case "Picture":
								PictureBox pic = new PictureBox();
                                pic.Click += new EventHandler(frm.ZENNEDEXDialog_Clicked);
								con = pic;
								// Pictures also act as containers, so later elements may name one
								// as Parent.
								lastContainer = pic;
								break;
							case "GroupBox":
								GroupBox grp = new GroupBox();
								con = grp;
								lastContainer = grp;
								break;
							case "RadioButton":
								RadioButton rb = new RadioButton();
								con = rb;
                                rb.CheckedChanged += new EventHandler(frm.ZENNEDEXDialog_RadioChanged);
								break;
							case "CheckBox":
								CheckBox ckb = new CheckBox();
								con = ckb;
                                ckb.CheckedChanged += new EventHandler(frm.ZENNEDEXDialog_CheckChanged);
								break;
							case "HotSpot":
								HotSpot hs = new HotSpot();
								con = hs;
								hs.Click += new EventHandler(frm.ZENNEDEXDialog_Clicked);
								break;
							// Any other element name is taken as a fully qualified control type
							// and created by reflection. Types that fail to load are skipped, and
							// so are unnamed nodes such as text.
							default:
								if(xr.Name.ToString() != null && xr.Name.ToString() != "")
								{
									con = GetControl(xr.Name);
									if(con == null)
                                        continue;
								}
								else
									continue;
								break;
						}

						// Every created control gets a fresh ControlTag, which the attribute cases
						// and UpdateDialog cast and fill in.
						con.Tag = new ControlTag();
						while (xr.MoveToNextAttribute()) // Read the attributes.
						{
							string name = xr.Name;
							xr.ReadAttributeValue();
							string val = xr.Value;
							// Empty attribute values are ignored.
							if(val != null && val != "")
							{
								switch(name)
								{
									case "Name":
										con.Name = val;
										break;
									// For container elements, lastContainer already points to the
									// element itself, so a container's own Parent usually fails
									// this match and goes through the orphan list instead.
									case "Parent":
										if(lastContainer != null && lastContainer.Name == val)
											con.Parent = lastContainer;
										else
											orphanList.Add(new Orphan(val,con));
										break;
									// Binds the named event to the dialog's generic handler and
									// records the event name in the tag.
									case "Event":
										SetEvent(ref frm, con, val);
										ControlTag ct = (ControlTag) con.Tag;
										ct.eventName = val;
										break;
									// Names the property that UpdateDialog sets when a Value
									// arrives for a control type it does not handle itself.
									case "ValueField":
										ControlTag ctt = (ControlTag) con.Tag;
										ctt.valueField = val;
										break;
								}
							}
						}
						frm.AddControl(con);
					}
				}

				// Deferred parenting: each orphan's parent is looked up by name with FindControl.
				// An orphan whose parent is never found stays without a parent.
				foreach(Orphan orphan in orphanList)
				{
					Control orphanParent =  frm.FindControl(orphan.Parent);
					if(orphanParent != null)
						orphan.Con.Parent = orphanParent;
				}

				orphanList.Clear();
				orphanList = null;
			}

			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "CreateDialog", e.Message, Severity.Fatal);
			}
			finally
			{
				if(xr != null)
					xr.Close();
			}

            // The tooltip pane is added after all parsed controls; a tooltip stays shown for 20000
            // ms, that is 20 seconds.
            TTPane ttp = new TTPane();
            frm.Controls.Add(ttp);
            frm.ttip.AutoPopDelay = 20000;
            ttp.Init(frm, frm.ttip);

			frm.ResumeLayout(false);
			return frm;
		}

		/// <summary>
		/// For each embedded child dialog, stores its instance suffix in the project as name_Inst,
		/// then fetches that dialog's state and applies it. A child named "Motor:2" sets the
		/// variable "Motor_Inst" to "2" before GetDialogState("Motor") is called. A name without a
		/// colon leaves the variable unchanged.
		/// </summary>
		public void UpdateChildren(ZENNEDEXDialog dlg,iDAvE.Project prj)
		{
			foreach (object childobj in dlg.ChildForms.Values)
			{
				ZENNEDEXDialog child = childobj as ZENNEDEXDialog;
				if (child != null)
				{
					string[] formIds = child.Name.Split(new char[] { ':' });
					string cfname = formIds[0];
					string inst = null;
					if (formIds.Length > 1)
						inst = formIds[1];

					if (inst != null)
						prj.prj.PutVar(cfname + "_Inst", inst);

					string cfstate = prj.prj.GetDialogState(cfname);
					// Events are blocked before the state is applied, and this method does not
					// unblock them.
					child.BlockEvents = true;
					UpdateDialog(child, cfstate,prj);
				}
			}
		}

		/// <summary>
		/// Applies state XML to an existing dialog. The Name attribute of each element selects a
		/// control built by CreateDialog, and the other attributes set its position, size, value,
		/// colours, images and other properties. Options and Option elements fill the list of the
		/// control selected by the element before them. A null or empty state leaves the dialog
		/// unchanged. An uncaught exception, such as from an unparsable number, is reported and
		/// stops the rest of the update, child dialogs included.
		/// </summary>
		public void UpdateDialog(ZENNEDEXDialog frm, string dlgstate,iDAvE.Project prj)
		{

			if(dlgstate == "" || dlgstate == null)
				return;

			frm.SuspendLayout();

			//declare variables
			string combostring = null;

			StringReader theReader = new StringReader(dlgstate);
			XmlTextReader xr = new XmlTextReader(theReader);
			Control con = null;
			string filename = "";
            string tooltip = string.Empty;

			try 
			{
				while(xr.Read())
				{
					if(xr.NodeType != XmlNodeType.EndElement)
					{
						// handle options
						switch(xr.Name)
						{
							case "xml":
								continue;
							case "Options":
								// The start tag of Options empties the list of the last selected
								// combo box or list box, before its Option elements refill it.
								try
								{
								if(con is ComboBox && xr.IsStartElement())
									((ComboBox)con).Items.Clear();
								if(con is ListBox && xr.IsStartElement())
									((ListBox)con).Items.Clear();
								}
								catch{}
								continue;
							case "Option":
								try
								{
									// The text is reapplied after each item is added, so the
									// chosen entry shows as soon as it exists in the list.
									if(con is ComboBox)
									{
										((ComboBox)con).Items.Add(xr.GetAttribute("Value"));
										((ComboBox)con).Text = combostring;
									}
									else if(con is ListBox)
									{
										((ListBox)con).Items.Add(xr.GetAttribute("Value"));
										((ListBox)con).Text = combostring;
									}
									else
									{
									}
								}
								catch{}
								continue;
						}

						// An element whose Name is not found sets con to null, so Options that
						// follow it change nothing.
						if(xr.Name != null && xr.Name != "")
						{
							string cntlName = xr.GetAttribute("Name");
							con = frm.FindControl(cntlName);
							if(con != null)
							{
								if(con is Label)
									con.SendToBack();
                                // Reset for each control; a list control's current text is kept as
                                // the default so the Options that follow can restore it.
                                combostring = string.Empty;
                                tooltip = string.Empty;
								if(con is ComboBox)
									combostring = ((ComboBox)con).Text;
								else if(con is ListBox)
									combostring = ((ListBox)con).Text;

								while (xr.MoveToNextAttribute()) // Read the attributes.
								{
									string name = xr.Name;
									xr.ReadAttributeValue();
									string val = xr.Value;
									// Empty values are skipped, except for Value and ToolTip,
									// which may be empty in order to clear a field.
									if((val != null && val != "") || (name == "Value" || name == "ToolTip"))
									{
										switch(name)
										{
											case "Name":
												break;
											case "Parent":
												break;
											case "Left":
												// int.Parse throws on text that is not a number, and
												// that ends the whole update through the outer
												// handler.
												int left = int.Parse(val);
												con.Left = left;
												break;
											case "Top":
												int top  = int.Parse(val);
												con.Top = top;
												break;
											case "Height":
												con.Height = int.Parse(val);
												break;
											case "Width":
												con.Width = int.Parse(val);
												break;
											case "TabIndex":
												con.TabIndex = int.Parse(val);
												break;
											case "Value":
												ControlTag ct = (ControlTag) con.Tag;
												object o = val;
												// A value written as ^[name] is read from that
												// project variable; "^[Speed]" has 8 characters, and
												// Substring(2, 5) gives "Speed".
												if(val.StartsWith("^[") && val.EndsWith("]"))
													o = prj.prj.GetVar(val.Substring(2,val.Length-3));
													
												if(con is ComboBox)
												{
													combostring = (string)o;
													((ComboBox)con).Text = combostring;
													break;
												}
												else if(con is ListBox) 
												{
													if((string)o == "")
														break;
													combostring = (string)o;
													break;
												}
												else if(con is TextBox)
												{
													// With a format set, the value is formatted first as
													// a double and then as an int, and the int result
													// wins when both parse. With format "{0:X}", "255"
													// fails as a double (caught) and then gives "FF" as
													// an int. "2.5" fails as an int and keeps the double
													// result.
													string format = ct.format;
													if(format != string.Empty)
													{
														double testDouble = 0;
														int testInt = 0;

														try
														{
															testDouble = double.Parse(o.ToString());
															con.Text = string.Format(format,testDouble);
														}
														catch{}

														try
														{
																testInt = int.Parse(o.ToString());
																con.Text = string.Format(format,testInt);
																break;
														}
														catch{}

														break;
													}
													else
													{
														con.Text = (string)o;
														break;
													}
												}
												else if(con is CheckBox)
												{
													// An empty value leaves the check state as it is;
													// any other text must be True or False in any case,
													// or bool.Parse throws.
													if((string)o == "")
														break;
													((CheckBox)con).Checked = bool.Parse((string)o);
													break;
												}
												else if(con is RadioButton)
												{
													if((string)o == "")
														break;
													((RadioButton)con).Checked = bool.Parse((string)o);
													break;
												}
												else if(con is DataGrid)
												{
													// Builds a read-only table from the value. A
													// two-dimensional array gives one row per first
													// index and one column per second index; a
													// one-dimensional array gives one column; a single
													// value gives one cell. A [2,3] array gives row 0
													// from [0,0], [0,1], [0,2] and row 1 from [1,0],
													// [1,1], [1,2].
													System.Array arr = o as System.Array;
													if(arr == null)
														arr = new object[]{o};
													
													DataTable dt = new DataTable(); 
													int rows = arr.GetLength(0);
													int cols = arr.Rank > 1 ? arr.GetLength(1) : 1;                 

													//Object for holding subscript parameters that are passed to GetValue()
													object[] vv = new object[cols];

													//Array for determining/de-referencing multidimensional array
													int[] idx = new int[arr.Rank];
													// Starting from each dimension's lower bound lets
													// arrays that are not based at zero be read
													// correctly.
													for(int j = 0; j < arr.Rank; j++)
													{
														idx[j] = arr.GetLowerBound(j);
													}

													//Add columns to prevent exception
													for(int j = 0; j < cols; j++)
													{
														dt.Columns.Add();
													}

													dt.BeginLoadData();
													for(int i = 0; i < rows; i++)
													{

														// The column index goes back to its lower bound at
														// the start of each row.
														if(idx.Length>1)
															idx[1] = arr.GetLowerBound(1);
					
														for(int j = 0; j < cols; j++)
														{
															// vv is reused for every row, and LoadDataRow copies
															// its values into a new row.
															vv[j] = arr.GetValue(idx);
															if(idx.Length>1)
																idx[1]++;
														}
														idx[0]++;

														// With no primary key on the table, LoadDataRow with
														// true adds each array row as a new accepted row.
														dt.LoadDataRow(vv, true);
													}
													dt.EndLoadData();

													((DataGrid)con).DataSource = dt;
													((DataGrid)con).ReadOnly = true;
													((DataGrid)con).ColumnHeadersVisible = false;
													break;
												}
												// Other control types need a ValueField from the
												// definition. It must name a public property whose
												// type accepts o, or reflection throws and the
												// update stops.
												if(ct.valueField == null)
													break;
												PropertyInfo pinfo = con.GetType().GetProperty(ct.valueField);
												if(o != null)
													pinfo.SetValue(con,o,null);
												break;
											case "Text":
												try
												{
													// A combo box keeps its chosen entry rather than the
													// Text attribute.
													if(!(con is ComboBox))
														con.Text = val;
													else
														con.Text = combostring;
													break;
												}catch{break;}
											case "Visible":
												// For child dialogs and tab controls, visibility is
												// only recorded in the tag; continue here moves to
												// the next attribute, the same as break.
												if(con is ZENNEDEXDialog || con is TabControl)
												{
													((ControlTag) con.Tag).Visible = bool.Parse(val);
													continue;
												}
												con.Visible = bool.Parse(val);
												break;
											case "Modal":
												if(!(con is ZENNEDEXDialog))
													break;
												((ControlTag) con.Tag).modal = bool.Parse(val);
												break;
											case "Enabled":
												// Enabled is ignored for child dialogs and tab
												// controls.
												if(con is ZENNEDEXDialog || con is TabControl)
													break;
												con.Enabled = bool.Parse(val);
												break;
											case "Color":
												try
												{
													// The value is hex; only its low 24 bits are kept,
													// written as eight hex digits. "0000FF" becomes
													// "000000ff", which HexToColor turns into red 255.
													long fclr = long.Parse(val,System.Globalization.NumberStyles.AllowHexSpecifier);
													fclr &= 0x00FFFFFF;
													con.ForeColor = HexToColor(Convert.ToString(fclr,16).PadLeft(8,'0'));
													break;
												}catch{break;}
											case "BringToFront":
												con.BringToFront();
												break;
											case "BackColor":
												try
												{
													// BackColor keeps all 32 bits, so a value with a
													// nonzero top byte comes back from HexToColor as
													// Transparent.
													long clr  = long.Parse(val.ToString(), System.Globalization.NumberStyles.HexNumber);
													clr &= 0xffffffff;
													con.BackColor = HexToColor(Convert.ToString(clr,16).PadLeft(8,'0'));
													break;
												}catch{break;}
											case "ToolTip":
                                                if (val == null)
                                                    break;
                                                // "0" clears the tooltip, and an empty value clears
                                                // it as well.
                                                if (val == "0")
                                                    val = string.Empty;
                                                frm.ttip.SetToolTip(con,val);
												break;
											case "BorderStyle":
                                                if (!(con is Label))
                                                    break;
												// 0 means no border, 1 a single line, and any other
												// value a 3D border.
												if(val == "0")
													((Label)con).BorderStyle = BorderStyle.None;
												else if(val == "1")
													((Label)con).BorderStyle = BorderStyle.FixedSingle;
												else
													((Label)con).BorderStyle = BorderStyle.Fixed3D;
												break;
											case "Command":
												// Stores the command text in the tag and marks the
												// tag as not dirty.
												ControlTag commandTag = (ControlTag) con.Tag;
												commandTag.source = val;
												commandTag.dirty = false;
												break;
											case "Image":
												try
												{
													ControlTag ct1 = (ControlTag) con.Tag;
													ct1.dirty = false;
													ct1.imagesrc = val;
													// A path with ":\" after its first character is used
													// as it is; anything else is resolved through the
													// workspace image path.
													if(val.IndexOf(@":\") > 0)
														filename = val;
													else
														filename = WorkspaceMgr.Instance.GetImagePath(val);

													Image im = null;
													// The file is read fully into memory and closed
													// before the image is decoded, so the file is not
													// held open afterwards.
													FileStream fs = File.OpenRead(filename);
													byte[] imgData = new byte[fs.Length];
													fs.Read(imgData,0,imgData.Length);
													fs.Close();
													MemoryStream memStrm = new MemoryStream(imgData);
													im = Bitmap.FromStream(memStrm);

													// Controls whose name starts with "Pic" are resized
													// to the image's size.
													if(cntlName.StartsWith("Pic")) 
													{
														con.Anchor = AnchorStyles.Left;
														con.Size = im.Size;
													}
													// Any failure while loading skips the image, and it
													// is not reported.
													con.BackgroundImage = Image.FromStream(memStrm);
													break;
												}catch{break;}
											case "Format":
												// Only text boxes store a format. It is used when a
												// Value is applied, so Format must come before Value
												// in the element to affect that value.
												if(con is TextBox && val != string.Empty && val != null)
												{
													ControlTag formatTag = (ControlTag) con.Tag;
													formatTag.format = val;
													formatTag.dirty = false;
													break;
												}
												break;
											case "Tag":
												try
												{
													// Applies only to "Pic" controls. Relative paths are
													// resolved against the workspace root with
													// FormAbsPath, and errors are ignored.
													if(cntlName.StartsWith("Pic") && con.Tag.ToString() != val)
													{
														if(val.IndexOf(@":\") > 0)
															filename = val;
														else
														{
															filename = WorkspaceMgr.Instance.ZENNEDEXRootDir;
															Utility.Instance.FormAbsPath(ref filename,ref val,false);
														}

														FileStream fs = File.OpenRead(filename);
														byte[] imgData = new byte[fs.Length];
														fs.Read(imgData,0,imgData.Length);
														fs.Close();
														MemoryStream memStrm = new MemoryStream(imgData);
														Image im = Bitmap.FromStream(memStrm);

														if(cntlName.StartsWith("Pic")) 
														{
															con.Anchor = AnchorStyles.Left;
															con.Size = im.Size;
														}
														con.BackgroundImage = im;
													}
													break;
												}catch{break;}

											default:
												// Any other attribute is set by reflection. The text
												// "Nothing" passes null, and when the name is a
												// method this means it is called with no arguments.
												string strVal = val;
												if(strVal == "Nothing")
													strVal = null;
												SetProperty(con,name,strVal);
												break;
										}
									}
								}
							}
							continue;
						}
					}
				}

				//update child forms
				UpdateChildren(frm,prj); 
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "UpdateDialog", e.Message, Severity.Fatal);
				frm.ResumeLayout(false);
			}
			finally
			{
				if(xr != null)
					xr.Close();
				
			}
			frm.ResumeLayout(false);

		}


		/// <summary>
		/// Builds one popup item on the dialog's menu strip. The Menu element names it and adds it
		/// with an icon; each MenuItem with a non-empty caption becomes a dropdown entry whose Tag
		/// holds its Command for frm.mItem_Click. The icon path is relative to the current
		/// directory, and errors are reported as Error rather than Fatal.
		/// </summary>
		private void AddPopupMenu(ZENNEDEXDialog frm, string menudef)
		{
			try
			{
				if(menudef == null || menudef == "")
					return;

				StringReader theReader = new StringReader(menudef);
				XmlTextReader xr = new XmlTextReader(theReader);
	
				ToolStripMenuItem popMenu = new ToolStripMenuItem();
				string menuName = "";
				while(xr.Read())
				{
					if(xr.NodeType != XmlNodeType.EndElement)
					{
						switch(xr.Name)
						{
							case "Menu":
								menuName = xr.GetAttribute("Name");
								popMenu.Name = menuName;
								popMenu.Image = Image.FromFile(Path.Combine("images", "Help16-16-1.ico"));
								frm.MenuStrip.Items.Add(popMenu);
								break;
							case "MenuItem":
								string caption = xr.GetAttribute("Caption");
								if(caption != null && caption != "")
								{
									ToolStripMenuItem mItem = new ToolStripMenuItem();
									mItem.Text = caption;
									mItem.Name = xr.GetAttribute("Name");
									mItem.Click += new EventHandler(frm.mItem_Click);
									mItem.Tag = xr.GetAttribute("Command");					
									popMenu.DropDownItems.Add(mItem);
								}
								break;
						}
					}
				}
			}
			catch(Exception e)
			{
                WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "AddPopupMenu", e.Message, Severity.Error);
			}
		}



		/// <summary>
		/// Scans a menu definition for MenuItems whose Command starts with "Popup" and adds a popup
		/// for each one. The popup name is the last word after splitting on spaces, so "Popup
		/// Tools" gives "Tools". Its definition, keyed by the form name, is asked of this project
		/// first and then of each sub-project's controller, until one returns a non-empty
		/// definition.
		/// </summary>
		public void CreateMenu(ZENNEDEXDialog frm, string menudef, iDAvE.Project prj)
		{
			if(menudef == null || menudef == "")
				return;

			StringReader theReader = new StringReader(menudef);
			XmlTextReader xr = new XmlTextReader(theReader);

			try
			{
				while(xr.Read())
				{
					if(xr.NodeType != XmlNodeType.EndElement)
					{
						switch(xr.Name)
						{
							case "Menu":
								string menu = xr.GetAttribute("Name");
								break;
							case "MenuItem":
								string caption = xr.GetAttribute("Caption");
								if(caption != null && caption != "")
								{
									string command = xr.GetAttribute("Command");
									if(!command.StartsWith("Popup"))
										continue;
									char[] chars = {' '};
									string cmdName = "";
									string[] cmds = command.Split(chars);
									foreach(string cmd in cmds)
									{
										cmdName = cmd;
									}
									try
									{
										string pMenu = prj.prj.GetMenuDef(frm.Name,cmdName);

										if((pMenu == null)||(pMenu == string.Empty))
										{
											if(prj.projects != null)
											{
												foreach(iDAvE.Project subPrj in prj.projects)
												{
													// Sub-project controllers are looked up in the
													// controller table by hash code; a missing
													// controller, or one with no loaded project, is
													// skipped.
													ProjectCon pCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[subPrj.GetHashCode()];
													if((pCon != null)&&(pCon.prj.prj != null))
														pMenu = pCon.prj.prj.GetMenuDef(frm.Name,cmdName);
													if((pMenu != null)&&(pMenu != string.Empty))
														break;
												}
											}
										}

										if((pMenu != null)&&(pMenu != string.Empty))
										{
											AddPopupMenu(frm,pMenu);
										}
									}
									catch{}
								}
								break;
						}
					}
				}
			}
			catch(Exception e)
			{
                WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "CreateMenu", e.Message, Severity.Error);
			}
		}


		/// <summary>
		/// Reads eight hex digits as four bytes. The first byte must be zero, and the rest are
		/// taken as blue, green and red in that order, giving an opaque colour. "00ff8000" gives
		/// blue 255, green 128 and red 0. Any other length, or a nonzero first byte, gives
		/// Transparent; so does an error, after it is reported.
		/// </summary>
		public Color HexToColor(string hexString) 
		{
			Color retVal = Color.Transparent;
			try
			{
				int a,r,g,b;

				r = 0;
				a = 0;
				g = 0;
				b = 0;

				if(hexString.Length == 8)
				{
					r = Convert.ToInt16(hexString.Substring(0,2), 16);
					b = Convert.ToInt16(hexString.Substring(2,2), 16);
					g = Convert.ToInt16(hexString.Substring(4,2), 16);
					a = Convert.ToInt16(hexString.Substring(6,2), 16);
					if(r == 0)
						retVal = Color.FromArgb(a,g,b);
					else
						retVal = Color.Transparent;
				}
				else
					retVal = Color.Transparent;
			}
			catch(Exception e)
			{
                WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "HexToColor", e.Message, Severity.Error);
			}
			return retVal;
		}

		/// <summary>
		/// Sets a property by name, converting the text with Convert.ChangeType to the property's
		/// type, so "true" sets a bool property. If no property has that name, the first public
		/// method with that name is called, with the text as its only argument or with no arguments
		/// when the text is null. Errors are reported as fatal and are not rethrown.
		/// </summary>
		public void SetProperty(Control con, string prop, string val) 
		{
			try
			{
				PropertyInfo pinfo = con.GetType().GetProperty(prop);
				if(pinfo != null) // it's a property
				{
					object conv = Convert.ChangeType(val,pinfo.PropertyType);
					pinfo.SetValue(con, conv, null);
				}
				else // it's a method
				{
					string absFileVal = val;
					if(val != null && val.IndexOf(@":\") > 0)
						absFileVal = val;

					MethodInfo[] methods = con.GetType().GetMethods();
					foreach(MethodInfo mi in methods)
					{
						if(mi.Name == prop)
						{
							object[] pParms = null;
							if(absFileVal != null)
								pParms = new object[] {absFileVal};
							mi.Invoke(con, BindingFlags.InvokeMethod, null, pParms, null);
							break;
						}
					}
				}
			}
			catch(Exception e)
			{
                    WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "SetProperty", e.Message, Severity.Fatal);
			}
		}

		/// <summary>
		/// The assembly name is everything before the last dot of the type name: "Foo.Widgets.Dial"
		/// loads the assembly "Foo.Widgets" and creates the type "Foo.Widgets.Dial". Returns null
		/// when the assembly or type is not found. A name without a dot, or a type that is not a
		/// Control, is reported and also gives null.
		/// </summary>
		public Control GetControl(string controlName)
		{
			try
			{
				Control con = null;
				string assemblyName = controlName.Substring(0,controlName.LastIndexOf('.'));
				Assembly assm = Assembly.LoadWithPartialName(assemblyName);
				if(assm != null)
					con = (Control)assm.CreateInstance(controlName);
				return con;
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "GetControl:" + controlName,e.Message,Severity.Fatal);
				return null;
			}
		}

		/// <summary>
		/// Subscribes the dialog's HandleCustomEvent method to the control's event of that name.
		/// The method must match the event's delegate signature, and an unknown event name fails
		/// and is reported.
		/// </summary>
		public void SetEvent(ref ZENNEDEXDialog dlg, Control con, string evt) 
		{
			try
			{
				System.Reflection.EventInfo einfo = con.GetType().GetEvent(evt);
				Delegate dlgt = System.Delegate.CreateDelegate(einfo.EventHandlerType, dlg, "HandleCustomEvent");
				einfo.AddEventHandler(con,dlgt);
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("DialogBuilder", "SetEvent",e.Message,Severity.Fatal);
			}
		}


		/// <summary>
		/// The builder has no fields, so there is nothing to release.
		/// </summary>
		public void Dispose()
		{

		}


		/// <summary>
		/// Pairs a control with the name of the parent it asked for, until that parent can be
		/// looked up after parsing.
		/// </summary>
		private class Orphan
		{
			public string Parent;
			public Control Con;
			public Orphan(string parent, Control con)
			{
				Con = con;
				Parent = parent;
			}
		}
	}

}
