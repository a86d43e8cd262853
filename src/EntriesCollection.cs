/*
 * Keeps file and item entries in a dictionary keyed by integer, optionally mirrors them as rows of
 * four controls in a WinForms TableLayoutPanel, and reports changes through events. Key 0 holds a
 * single BIN entry set through InsertBIN, which gets no table row. Other entries get keys from a
 * counter that only grows. Each row's remove button and offset box capture their entry's key and
 * call back into HandleRemoval and HandleChangeOffset, which lead to RemoveEntry and ChangeOffset.
 * Removing a row finds its controls by matching their text against the entry, disposes them and
 * shifts later rows up one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalroNor
{
	public class EntriesCollection
	{
		/// <summary>
		/// Handlers run synchronously on the thread that made the change, before the changing
		/// method returns.
		/// </summary>
		public event Action<string, int, int> EntryAdded;
		public event Action<int> EntryRemoved;
		public event Action EntriesEmptied;
		public event Action<int, int> OffsetChanged;
		public event Action<string> BIN_Added;
		public event Action BIN_Removed;
		public event Action EntriesUpdated;

		/// <summary>
		/// Exposes the live dictionary rather than a copy, so changes made through it skip the
		/// table rows and the events.
		/// </summary>
		public Dictionary<int, Entry> Entries
		{
			get { return entries; }
		}
		public TableLayoutPanel TableLayoutPanel { get; set; }

		/// <summary>
		/// Key counter for AddEntry. It is incremented before each add, so the first entry gets key
		/// 1 and keys of removed entries are never handed out again. ClearTable does not reset it.
		/// </summary>
		private int lifetime_index;
		/// <summary>
		/// Key 0 holds the BIN from InsertBIN. Keys from 1 upward hold the list entries, which also
		/// have table rows when a panel is set.
		/// </summary>
		private Dictionary<int, Entry> entries;

		public EntriesCollection(TableLayoutPanel tableLayoutPanel)
		{
			entries = new Dictionary<int, Entry>();
			TableLayoutPanel = tableLayoutPanel;
		}

		/// <summary>
		/// Builds the Entry and hands it to the overload below. The catch only rethrows, so
		/// exceptions reach the caller unchanged.
		/// </summary>
		public void AddEntry(string filepath, string name, int offset, Entry.EntryType type, ToolTip tooltip = null, bool suppress_events = false)
		{
			try
			{
				Entry new_entry = new Entry(filepath, name, type, offset);
				AddEntry(new_entry, tooltip, suppress_events);
			}
			catch
			{
				throw;
			}
		}

		public void AddEntry(Entry new_entry, ToolTip tooltip = null, bool suppress_events = false)
		{
			try
			{
				if (new_entry != null)
				{
					// Example: after three adds and one removal the counter is 3, so the next
					// entry is stored under key 4.
					lifetime_index++;
					entries.Add(lifetime_index, new_entry);

					// The row is pushed before the events are raised, so handlers already find the
					// entry's controls in the table.
					if (TableLayoutPanel != null)
					{
						PushEntryToTableLayout(new_entry, lifetime_index, tooltip);
					}
					
					if (!suppress_events)
					{
						TriggerEntryAdded(new_entry.Filepath, new_entry.Offset, lifetime_index);
						TriggerEntriesUpdated();
					}
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Matches by value through Entry's ==, so every stored entry with the same path, name,
		/// type and offset gets the new offset. Per-key OffsetChanged is suppressed and one
		/// EntriesUpdated is raised instead. Setting Offset on a stored object does not change the
		/// dictionary itself, so the foreach can go on.
		/// </summary>
		public void ChangeOffset(Entry entry, int offset)
		{
			if(entries == null) { return; }
			bool changed = false;
			foreach (KeyValuePair<int, Entry> e in entries)
			{
				if (entry == e.Value) { ChangeOffset(e.Key, offset, true); changed = true;}
			}
			if (changed) { TriggerEntriesUpdated(); }
		}

		/// <summary>
		/// Unknown keys are ignored without an event. Only the stored Entry changes, and the row's
		/// offset box is not updated here. HandleChangeOffset calls this with events on after the
		/// user edits the box.
		/// </summary>
		public void ChangeOffset(int index, int offset, bool suppress_events = false)
		{
			if(entries == null) { return; }
			if (entries.ContainsKey(index))
			{
				entries[index].Offset = offset;
				if (!suppress_events)
				{
					TriggerOffsetChanged(index, offset);
				}
			}
			
		}

		public void RemoveEntry(Entry entry, bool suppress_events = false)
		{
			// Keys are gathered first and removed afterwards, because removing from a Dictionary
			// while enumerating it throws InvalidOperationException.
			var removal_indices = new List<int>();
			try
			{
				if (entry == null)
				{
					return;
				}
				foreach (KeyValuePair<int, Entry> e in entries)
				{
					// Equals compares path, name, type and offset, so a copy built from those
					// values finds the stored entry, and all duplicates are collected. A match
					// under key 0, the BIN, is removed too and reported through EntryRemoved, not
					// BIN_Removed.
					if (e.Value.Equals(entry))
					{
						removal_indices.Add(e.Key);
					}
				}
				removal_indices.ForEach(x => {
					// With duplicates, GetControlsFromEntry returns the last matching row each
					// time, so each pass removes a different row until none are left.
					Control[] controls = GetControlsFromEntry(entries[x]);
					RemoveControlsFromTable(controls);
					entries.Remove(x);
					});
			}
			catch (ArgumentNullException)
			{
			}
			catch
			{
				throw;
			}
			// Each removed key raises its own event, and EntriesEmptied fires first once nothing
			// is left.
			if (!suppress_events)
			{
				if (entries.Count == 0) { TriggerEntriesEmptied(); }
				removal_indices.ForEach(x => { TriggerEntryRemoved(x); });
			}
		}

		/// <summary>
		/// Unlike the Entry overload, this raises EntryRemoved even when the key was not present,
		/// and it raises it before EntriesEmptied. When the key exists, a TableLayoutPanel is
		/// needed, since GetControlsFromEntry throws without one.
		/// </summary>
		public void RemoveEntry(int index, bool suppress_events = false)
		{
			if (entries?.ContainsKey(index) ?? false)
			{
				Control[] controls = GetControlsFromEntry(entries[index]);
				RemoveControlsFromTable(controls);
				entries.Remove(index);
			}
			
			if (!suppress_events)
			{
				TriggerEntryRemoved(index);
				if (entries.Count == 0)
				{
					TriggerEntriesEmptied();
				}
			}
		}

		/// <summary>
		/// The temporary Entry only serves as a value to compare against. Nothing is removed unless
		/// all four fields match a stored entry.
		/// </summary>
		public void RemoveEntry(string filepath, string name, int offset, Entry.EntryType type, bool suppress_events = false)
		{
			Entry removal = new Entry(filepath, name, type, offset);
			RemoveEntry(removal, suppress_events);
		}

		/// <summary>
		/// Removes every key except 0, so the BIN survives, with per-entry events suppressed. One
		/// EntriesEmptied follows even if the BIN remains. The counter keeps its value, so the next
		/// AddEntry goes on numbering from there.
		/// </summary>
		public void ClearTable()
		{
			var removal_indices = new List<int>();
			// Keys are copied to a list before RemoveEntry changes the dictionary, for the same
			// enumeration reason as in RemoveEntry(Entry).
			foreach (KeyValuePair<int, Entry> e in entries.Where(e => e.Key != 0))
			{
				removal_indices.Add(e.Key);
			}
			removal_indices.ForEach(i =>
			{
				RemoveEntry(index: i, suppress_events: true); 
			});
			TriggerEntriesEmptied();
		}
		/// <summary>
		/// Name text that MakeItemNameLabel marks as not matching a known item.
		/// </summary>
		private const string _INVALID_NAME_ = "UNKNOWN ENTRY";
		/// <summary>
		/// Appends one row at index RowCount and places the remove button, path label, name label
		/// and offset box in columns 0 to 3. The controls are added to Controls in that order,
		/// which GetControlsFromEntry relies on when it reads Controls in groups of four.
		/// </summary>
		private static void PushEntryToTableLayout(TableLayoutPanel tbl,
			Entry new_entry,
			int index,
			EventHandler<RemovalArgs> RemovalHandler,
			EventHandler<OffsetArgs> OffsetHandler,
			ToolTip tooltip = null)
		{
			if (tbl == null)
			{
				throw new ArgumentNullException("tbl argument was null");
			}
			if (new_entry == null)
			{
				throw new ArgumentNullException("new entry was null");
			}

			//Makes a new row and creates all the inputs for it
			RowStyle row_style = new RowStyle
			{
				SizeType = SizeType.Absolute,
				Height = 23F
			};
			Button remove_entry_button = MakeButton(new_entry, index, RemovalHandler);
			Label entry_path_label = MakeFilePathLabel(new_entry, affix: index.ToString());
			Label entry_name_label = MakeItemNameLabel(new_entry, affix: index.ToString(), tooltip);
			NumericUpDown entry_offset = MakeOffsetBox(new_entry, index, affix: index.ToString(), OffsetHandler);

			//Increase row count and add inputs to the row
			int current_row_index = tbl.RowCount;
			tbl.RowCount++;
			tbl.RowStyles.Add(row_style);
			tbl.Controls.Add(remove_entry_button);
			tbl.SetCellPosition(remove_entry_button, new TableLayoutPanelCellPosition(0, current_row_index));
			tbl.Controls.Add(entry_path_label);
			tbl.SetCellPosition(entry_path_label, new TableLayoutPanelCellPosition(1, current_row_index));
			tbl.Controls.Add(entry_name_label);
			tbl.SetCellPosition(entry_name_label, new TableLayoutPanelCellPosition(2, current_row_index));
			tbl.Controls.Add(entry_offset);
			tbl.SetCellPosition(entry_offset, new TableLayoutPanelCellPosition(3, current_row_index));
		}

		/// <summary>
		/// Wires the row's callbacks to this collection's HandleRemoval and HandleChangeOffset, and
		/// does nothing without a panel.
		/// </summary>
		private void PushEntryToTableLayout(Entry new_entry, int index, ToolTip tooltip = null)
		{
			if (TableLayoutPanel != null)
			{
				PushEntryToTableLayout(TableLayoutPanel, new_entry, index, HandleRemoval, HandleChangeOffset, tooltip);
			}
		}

		/// <summary>
		/// Carries either a list of keys to remove or a remove-all flag to HandleRemoval.
		/// </summary>
		public class RemovalArgs : EventArgs
		{
			public List<int> indices;
			public bool remove_all;

			/// <summary>
			/// A null list leaves indices null, which HandleRemoval treats as nothing to remove.
			/// </summary>
			public RemovalArgs(List<int> indices)
			{
				if (indices != null)
				{
					this.indices = indices;
				}
			}

			public RemovalArgs(int index)
			{
				indices = new List<int>() { index };
			}

			public RemovalArgs(bool remove_all)
			{
				this.remove_all = remove_all;
			}
		}

		/// <summary>
		/// The click closure captures the entry's dictionary key, not its row number, so the button
		/// still removes the right entry after ShiftTableUp has moved its row.
		/// </summary>
		public static Button MakeButton(Entry entry, int index, EventHandler<RemovalArgs> ClickHandler)
		{
			if (entry == null)
			{
				throw new ArgumentNullException("Entry was null");
			}
			Button remove_entry_button = new Button()
			{
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				BackColor = System.Drawing.Color.Transparent,
				BackgroundImage = global::CalroNor.Properties.Resources.cross_xsmall,
				BackgroundImageLayout = ImageLayout.Center,
				Cursor = Cursors.Hand,
				Dock = DockStyle.None,
				FlatAppearance = { BorderColor = System.Drawing.Color.White, BorderSize = 0 },
				FlatStyle = FlatStyle.Flat,
				ImageAlign = System.Drawing.ContentAlignment.BottomRight,
				Location = new System.Drawing.Point(0, 0),
				Margin = new Padding(0),
				Name = "TAB2_RemoveEntryButton_" + index.ToString(),
				Size = new System.Drawing.Size(26, 23)
			};
			remove_entry_button.Click += new EventHandler(delegate (Object sender, EventArgs args)
			{
				ClickHandler(sender, new RemovalArgs(index));
				return;
			});
			return remove_entry_button;
		}

		/// <summary>
		/// The affix is the entry key as text, so control names differ from row to row.
		/// </summary>
		public static Label MakeFilePathLabel(Entry entry, string affix)
		{
			if (entry == null)
			{
				throw new ArgumentNullException("Entry was null");
			}
			return new Label()
			{
				AutoEllipsis = true,
				Cursor = Cursors.Default,
				Dock = DockStyle.None,
				Location = new System.Drawing.Point(26, 5),
				Margin = new Padding(0, 5, 3, 3),
				Name = "TAB2_EntryFileName_" + affix,
				RightToLeft = RightToLeft.No,
				Size = new System.Drawing.Size(197, 15),
				Text = entry.Filepath

			};
		}

		public static Label MakeItemNameLabel(Entry entry, string affix, ToolTip tooltip = null)
		{
			if (entry == null)
			{
				throw new ArgumentNullException("Entry was null");
			}
			Label new_label = new Label()
			{
				AutoEllipsis = true,
				Cursor = Cursors.Default,
				Dock = DockStyle.None,
				Location = new System.Drawing.Point(226, 5),
				Margin = new Padding(0, 5, 3, 3),
				Name = "TAB2_EntryLabel_" + affix,
				Size = new System.Drawing.Size(126, 15),
				Text = entry.Name
			};
			// Only a name exactly equal to the unknown-entry text gets the italic help-cursor
			// style, and only when a tooltip is supplied. Otherwise the label looks like any
			// other.
			if(new_label.Text== _INVALID_NAME_ && tooltip != null)
			{
				new_label.Cursor = Cursors.Help;
				new_label.Font = new System.Drawing.Font(new_label.Font, System.Drawing.FontStyle.Italic);
				tooltip.SetToolTip(new_label, "This entry does not match any known item in the selected preset.\n");
			}
			return new_label;
		}

		public static NumericUpDown MakeOffsetBox(Entry entry, int index, string affix, EventHandler<OffsetArgs> OffsetHandler)
		{
			if (entry == null)
			{
				throw new ArgumentNullException("Entry was null");
			}
			// Within the initializer Maximum is set before Value. With the default maximum of 100,
			// an offset such as 500 would otherwise throw ArgumentOutOfRangeException. Offsets
			// below the default minimum of 0 or above 10,000,000 still throw.
			NumericUpDown offset_field = new NumericUpDown
			{
				Dock = DockStyle.None,
				Location = new System.Drawing.Point(358, 3),
				Name = "TAB2_EntryOffset_" + affix,
				Size = new System.Drawing.Size(100, 20),
				Maximum = new decimal(10000000),
				Value = entry.Offset,
				DecimalPlaces = 0
			};
			// Attached after Value is set, so building the box raises no offset change. After
			// that, each edit reports the captured key and the new value as an int.
			offset_field.ValueChanged += new EventHandler(delegate (Object sender, EventArgs args)
			{
				OffsetHandler(sender, new OffsetArgs(index, (int)offset_field.Value));
				return;
			});
			offset_field.Controls[1].Width = offset_field.Controls[1].Width - 4;
			return offset_field;
		}

		/// <summary>
		/// Key 0 is reserved for this single entry, and a previous BIN is replaced. It gets no
		/// table row, and BIN_Added carries only its path.
		/// </summary>
		public void InsertBIN(Entry entry, bool suppress_events = false)
		{
			if (entries == null) { entries = new Dictionary<int, Entry>(); }
			if (entries.ContainsKey(0)) { entries.Remove(0); }
			entries.Add(0, entry);
			if (!suppress_events)
			{
				TriggerBIN_Added(entry.Filepath);
			}
		}

		/// <summary>
		/// The BIN is stored as a File entry with offset 0.
		/// </summary>
		public void InsertBIN(string filepath, string name, bool suppress_events = false)
		{
			Entry new_bin = new Entry(filepath, name, Entry.EntryType.File, 0);
			InsertBIN(new_bin, suppress_events);
		}

		/// <summary>
		/// Events fire only if a BIN was present. EntriesEmptied follows when the BIN was the last
		/// entry.
		/// </summary>
		public void RemoveBIN(bool suppress_events = false)
		{
			if (entries != null && entries.ContainsKey(0))
			{
				entries.Remove(0);
				if (!suppress_events)
				{
					TriggerBIN_Removed();
					if(entries.Count == 0) { TriggerEntriesEmptied(); }
				}
			}

		}

		/// <summary>
		/// Returns null for unknown keys instead of throwing.
		/// </summary>
		public Entry GetEntryAt(int index)
		{
			if(entries?.ContainsKey(index)??false)
			{
				return entries[index];
			}
			return null;
		}

		/// <summary>
		/// Ordered by key, so the BIN comes first, then the entries added through AddEntry in the
		/// order they were added.
		/// </summary>
		private List<Entry> GetEntries()
		{
			return entries?.OrderBy(x => x.Key).Select(x => x.Value).ToList();
		}

		public Entry GetBIN()
		{
			return GetEntryAt(0);
		}

		/// <summary>
		/// Reads Controls in groups of four, in the order PushEntryToTableLayout added them. It
		/// matches the path label, the name label and the offset box text against the entry.
		/// Example: offset 1500 matches a box showing "1500", since DecimalPlaces is 0. If several
		/// rows match, the last one wins.
		/// </summary>
		public Control[] GetControlsFromEntry(Entry entry)
		{
			if (entry == null)
			{
				throw new ArgumentNullException("No entry provided");
			}
			if (TableLayoutPanel == null)
			{
				throw new NullReferenceException("Could not find the entries table");
			}
			// Slots stay null when no row matches, and RemoveControlsFromTable then leaves the
			// table as it is.
			Control[] controls = new Control[4];
			for (int x = 0; x < TableLayoutPanel.Controls.Count; x += 4)
			{
				if (TableLayoutPanel.Controls.Count >= (x + 3)&&
				TableLayoutPanel.Controls[x].GetType() == typeof(Button) &&
				TableLayoutPanel.Controls[x + 1].Text == entry.Filepath &&
				TableLayoutPanel.Controls[x + 2].Text == entry.Name)
				{
					if (TableLayoutPanel.Controls[x + 3].Text == entry.Offset.ToString())
					{
						controls[0] = TableLayoutPanel.Controls[x];
						controls[1] = TableLayoutPanel.Controls[x+1];
						controls[2] = TableLayoutPanel.Controls[x+2];
						controls[3] = TableLayoutPanel.Controls[x+3];
					}
				}
			}
			return controls;
		}

		public void RemoveControlsFromTable(Control[] controls)
		{
			if (TableLayoutPanel == null)
			{
				throw new NullReferenceException("Failed to find the entries table");
			}
			if(controls == null || controls.Contains(null))
			{
				return;
			}
			// Goes ahead only if the four controls share one row and sit in four different
			// columns, so that they form one complete row.
			if (controls != null && controls.Length == 4 && controls.Select(c => TableLayoutPanel.GetCellPosition(c).Row)?.Distinct().Count() == 1 && controls.Select(c => TableLayoutPanel.GetCellPosition(c).Column)?.Distinct().Count() == 4)
			{
				int row_index = controls.Select(c => TableLayoutPanel.GetCellPosition(c).Row).Distinct().First();
				TableLayoutPanel.SuspendLayout();
				// All four controls of the row leave Controls together, so the remaining controls
				// stay in groups of four for later lookups.
				foreach (Control c in controls)
				{
					if (TableLayoutPanel.Controls.Contains(c))
					{
						TableLayoutPanel.Controls.Remove(c);
						c.Dispose();
					}
				}
				TableLayoutPanel.RowCount--;
				// Relies on one RowStyle per row, as PushEntryToTableLayout adds, so the style at
				// the row's index belongs to that row.
				var style = TableLayoutPanel.RowStyles[row_index];
				TableLayoutPanel.RowStyles.Remove(style);
				TableLayoutPanel.ResumeLayout();
				// Rows below the removed one move up so no gap is left. The row count was already
				// reduced above.
				ShiftTableUp(row_index + 1);
			}
		}
		/// <summary>
		/// Moves each row from start_row through the last occupied row up by one, column by column.
		/// Example: removing row 2 from rows 0 to 4 calls this with 3, so row 3 becomes 2 and row 4
		/// becomes 3.
		/// </summary>
		private void ShiftTableUp(int start_row)
		{
			if (TableLayoutPanel == null) { return; }
			TableLayoutPanel.SuspendLayout();
			List<Control> controls = new List<Control>();
			foreach (Control c in TableLayoutPanel.Controls)
			{
				controls.Add(c);
			}

			int maximum_row = 0;
			maximum_row = controls.Count > 0 ? controls.Select(x => TableLayoutPanel.GetRow(x)).Max() : 0;
			for (int next_row = start_row ; next_row <= maximum_row;next_row ++)
			{
				int row = next_row - 1;
				TableLayoutPanel.SetRow(TableLayoutPanel.GetControlFromPosition(0, next_row), row);
				TableLayoutPanel.SetRow(TableLayoutPanel.GetControlFromPosition(1, next_row), row);
				TableLayoutPanel.SetRow(TableLayoutPanel.GetControlFromPosition(2, next_row), row);
				TableLayoutPanel.SetRow(TableLayoutPanel.GetControlFromPosition(3, next_row), row);
			}
			TableLayoutPanel.ResumeLayout();
		}

		/// <summary>
		/// Entry point for the row buttons. With remove_all the table is cleared first, and then
		/// any listed keys are removed with events on.
		/// </summary>
		public void HandleRemoval(object sender, RemovalArgs args)
		{
			if (args == null)
			{
				throw new ArgumentNullException("No argument was passed for removal");
			}
			if (args.remove_all)
			{
				ClearTable();
			}
			if (args.indices?.Count > 0)
			{
				args.indices.ForEach(i => { RemoveEntry(i); });
			}
		}

		/// <summary>
		/// Entry point for the offset boxes. It raises OffsetChanged for the box's key.
		/// </summary>
		public void HandleChangeOffset(object sender, OffsetArgs args)
		{
			ChangeOffset(args.index, args.offset);
		}


		public class OffsetArgs
		{
			public int index;
			public int offset;

			public OffsetArgs(int index, int offset)
			{
				this.index = index;
				this.offset = offset;
			}
		}
		public List<Entry> ToOrderedList()
		{
			return GetEntries();
		}

		public bool IsEmpty(bool exclude_bin = true)
		{
			if(entries == null) { return true; }
			if (!exclude_bin) { return entries.Count == 0; }
			// With exclude_bin set, only the list entries count, not the BIN under key 0.
			return !entries.Any(x => x.Key != 0);
		}



		#region Event Triggers
		/// <summary>
		/// Each trigger raises its own event and then EntriesUpdated, so a subscriber to
		/// EntriesUpdated alone hears of every triggered change.
		/// </summary>
		private void TriggerEntryAdded(string filepath, int index, int offset)
		{
			EntryAdded?.Invoke(filepath, index, offset);
			TriggerEntriesUpdated();
		}
		private void TriggerEntryRemoved(int index)
		{
			EntryRemoved?.Invoke(index);
			TriggerEntriesUpdated();
		}
		private void TriggerEntriesEmptied()
		{
			EntriesEmptied?.Invoke();
			TriggerEntriesUpdated();
		}
		private void TriggerOffsetChanged(int index, int offset)
		{
			OffsetChanged?.Invoke(index, offset);
			TriggerEntriesUpdated();
		}
		private void TriggerBIN_Added(string filepath)
		{
			BIN_Added?.Invoke(filepath);
			TriggerEntriesUpdated();
		}

		private void TriggerBIN_Removed()
		{
			BIN_Removed?.Invoke();
			TriggerEntriesUpdated();
		}
		private void TriggerEntriesUpdated()
		{
			EntriesUpdated?.Invoke();
		}

		#endregion

		/// <summary>
		/// Data for one row or for the BIN. Equality is by value over all four properties, which
		/// RemoveEntry and ChangeOffset rely on when they match entries.
		/// </summary>
		public class Entry
		{
			public string Filepath { get; set; }
			public string Name { get; set; }
			public EntryType Type { get; set; }
			public int Offset { get; set; }

			public Entry(string filepath, string name, EntryType type, int offset)
			{
				Filepath = filepath;
				Name = name;
				Type = type;
				Offset = offset;
			}

			public enum EntryType
			{
				File = 1,
				Item = 2
			}


			/// <summary>
			/// A null left operand equals only a null right one, so null == null is true here.
			/// </summary>
			public static bool operator ==(Entry e1, Entry e2)
			{
				if(((object)e1) == null)
				{
					return ((object)e2) == null;
				}
				else
				{
					return e1.Equals(e2);
				}
			}

			public static bool operator !=(Entry e1, Entry e2)
			{
				return !(e1 == e2);
			}

			/// <summary>
			/// Any differing property, including the type, makes two entries unequal. The string
			/// properties compare by content with ordinal ==.
			/// </summary>
			public override bool Equals(object obj)
			{
				if (obj == null)
				{
					return false;
				}
				if (!(obj is Entry))
				{
					return false;
				}
				else
				{
					Entry temp = (Entry)obj;
					return this.Filepath == temp.Filepath && this.Name == temp.Name && this.Type == temp.Type && this.Offset == temp.Offset;
				}
			}
		}
	}
}
