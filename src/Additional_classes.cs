/*
 * Keeps a dictionary of image entries, keyed by a growing integer, in step with a four-column
 * WinForms TableLayoutPanel and a set of events. AddEntry assigns the next key, adds a row holding
 * a remove button, a file-path label, a name label and an offset box, then raises EntriesAdded.
 * Those row controls call back into HandleRemoval and HandleChangeOffset, which update the
 * dictionary and the table and raise more events. Key 0 is kept for a single BIN entry, which gets
 * no table row and survives ClearEntries. Rows are found again by the remove button's name and by
 * their position in groups of four in Table.Controls. The file also holds a factor finder with
 * shared static state and the argument types passed between tabs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Linq;
using CalroNor;

namespace CalroNor
{
    /// <summary>
    /// One image reference: a file path, an item name, an item offset index and the preset it
    /// belongs to. Equality uses only path, name, type and offset, not the preset.
    /// </summary>
    public class ImageEntry 
    {
        public string Filepath { get; set; }
        public string Name { get; set; }
        public int Offset_index { get; set; }
        public EntryType Type { get; set; }
        public CalroNor.Preset Preset { get; set; }

        public ImageEntry(string filepath, string name, EntryType type, int offset_index, CalroNor.Preset preset) 
        { 
            Filepath = filepath;
            Name = name;
            Type = type;
            Offset_index = offset_index;
            // A null preset is replaced by a fresh default Preset, so Preset is never null after
            // construction.
            Preset = preset ?? new CalroNor.Preset();
        }

        public enum EntryType { File=1, Item=2 }
        public static bool operator ==(ImageEntry e1, ImageEntry e2)
        {
            // The "is null" checks avoid calling this operator again recursively. If exactly one
            // side is null the result is false, and if both are null it is true; otherwise Equals
            // decides.
            if ((e1 is null) ^ (e2 is null)) return false;
            else if (e1 is null && e2 is null) return true;
            else if (e1 is null) return false;
            else
                return e1.Equals(e2);
        }
        public static bool operator !=(ImageEntry e1, ImageEntry e2)
        {
            return !(e1 == e2);
        }
        public override bool Equals(object obj) 
        {
            if (obj == null) return false;
            if (!(obj is ImageEntry)) return false;

            ImageEntry entry = (ImageEntry)obj;
            // Preset is left out, so two entries from different presets with the same four fields
            // compare equal.
            return this.Filepath == entry.Filepath && this.Name == entry.Name && this.Type == entry.Type && this.Offset_index == entry.Offset_index;
        }
        public override string ToString()
        {
            return "Type:" + typeof(ImageEntry) + " FilePath: " + Filepath + " Name: " + Name + " Offset: " + Offset_index + " Preset: " + Preset + " Entry type: " + Type.ToString();
        }
    }

    public class EntriesTable
    {
        private const string BUTTON_PREFIX = "TAB2_RemoveEntryButton_";
        private const string _INVALID_NAME_ = "UNKNOWN ENTRY";

        /// <summary>
        /// Key counter for new entries. It is incremented before use, so the first entry gets key 1
        /// and key 0 stays free for the BIN entry. It is never reset or decremented, so keys are
        /// not reused after removals or ClearEntries.
        /// </summary>
        private int lifetime_index = 0;

        private Dictionary<int, ImageEntry> entries = null;
        /// <summary>
        /// Exposes the live dictionary, not a copy; changes made through it bypass the table and
        /// the events.
        /// </summary>
        public Dictionary<int, ImageEntry> Entries { get { return entries; } }
        public TableLayoutPanel Table { get; set; } = null;

        public EntriesTable(TableLayoutPanel table) 
        {
            entries = new Dictionary<int, ImageEntry>();
            this.Table = table;
        }

        /// <summary>
        /// Adds the entries one at a time with their single-entry events suppressed and without
        /// suspending the parent's layout, then raises one EntriesAdded for the whole batch. The
        /// table's own layout is suspended around the loop.
        /// </summary>
        public void AddEntries(List<ImageEntry> entries, ToolTip tooltip)
        {
            int count = 0;
            Dictionary<int, ImageEntry> dict = new Dictionary<int, ImageEntry>();
            Table.SuspendLayout();
            foreach (ImageEntry entry in entries) 
            {
                AddEntry(entry, tooltip, true, false);
                // Right after AddEntry the largest key is the lifetime index it just assigned, so
                // each entry is recorded under the same key it has in the dictionary.
                dict.Add(this.entries.Keys.Max(), entry);
                count++;
            }
            TriggerEntriesAdded(new UpdatedEntriesArgs(dict)); 
            Table.ResumeLayout();
        }

        public void AddEntry(string filepath, string name, int offset_index, ImageEntry.EntryType type, CalroNor.Preset parentPreset, ToolTip tooltip = null, bool suppress_events = false)
        {
            try 
            {
                ImageEntry entry = new ImageEntry(filepath, name, type, offset_index, parentPreset);
                AddEntry(entry, tooltip, suppress_events);
            }
            catch
            { throw; }
        }
        /// <summary>
        /// Stores the entry under the next lifetime index, adds its table row when a table is set,
        /// and raises EntriesAdded for that one entry unless suppressed. Null entries are ignored.
        /// </summary>
        public void AddEntry(ImageEntry new_entry, ToolTip tooltip = null, bool suppress_events = false, bool suspendlayout = true)
        {
            try 
            {
                if (new_entry != null)
                {
                    lifetime_index++;
                    entries.Add(lifetime_index, new_entry);

                    if (Table != null)
                        PushEntryToTableLayout(new_entry, lifetime_index, tooltip, suspendlayout);

                    Dictionary<int, ImageEntry> dictionary = new Dictionary<int, ImageEntry> { { entries.Keys.Max(), new_entry } };
                    if (!suppress_events)
                        TriggerEntriesAdded(new UpdatedEntriesArgs(dictionary));
                }
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Finds every stored entry equal to the given one and sets each one's offset, with
        /// per-entry events suppressed, then raises one OffsetsChanged for all matches. Because
        /// equality includes Offset_index, the given entry must carry the current offset to match.
        /// </summary>
        public void ChangeOffset(ImageEntry entry, int offset_index, bool suppress_events)
        {
            Dictionary<int, ImageEntry> changed_entries = new Dictionary<int, ImageEntry>();
            if (entries == null) return;
            foreach (KeyValuePair<int, ImageEntry> kvp in entries)
            {
                if (entry == kvp.Value)
                {
                    // Only the entry object's property changes here, not the dictionary, so the
                    // enumeration is not disturbed.
                    ChangeOffset(kvp.Key, offset_index, true);
                    changed_entries.Add(kvp.Key, kvp.Value);
                }
            }

            if (!suppress_events)
                TriggerOffsetsChanged(new UpdatedEntriesArgs(changed_entries));
        }
        /// <summary>
        /// Unknown keys are ignored silently and raise no event.
        /// </summary>
        public void ChangeOffset(int index, int offset_index, bool suppress_events = false)
        {
            if (entries == null) return;
            if (entries.ContainsKey(index))
            {
                entries[index].Offset_index = offset_index;
                if (!suppress_events)
                    TriggerOffsetsChanged(new UpdatedEntriesArgs(new Dictionary<int, ImageEntry> { { index, entries[index] } }));
            }
        }

        /// <summary>
        /// Removes every stored entry equal to the given one, together with its table row. The
        /// matching keys are collected first, because removing from the dictionary while
        /// enumerating it would throw.
        /// </summary>
        public void RemoveEntry(ImageEntry entry, bool suppress_events = false)
        {
            List<int> removed_indices = new List<int>();
            try 
            {
                if (entry == null) return; 

                foreach (KeyValuePair<int, ImageEntry> kvp in entries)  //this is (should always)  single value unless the same item is reentered twice information is also duplicated
                { 
                    if (kvp.Value.Equals(entry)) removed_indices.Add(kvp.Key); 
                } 
                // GetControlsFromIndex returns null when no row carries that key, and
                // RemoveControlsFromTable returns early on null, so entries without a row are
                // still removed from the dictionary.
                removed_indices.ForEach(x => { RemoveControlsFromTable(GetControlsFromIndex(x), true); entries.Remove(x); });
            }
            catch (ArgumentNullException) { } //case when the entry is not present
            catch { throw; }

            if (!suppress_events)
            {
                // EntriesEmptied is raised before the per-key EntryRemoved events in this
                // overload.
                if (entries.Count == 0) TriggerEntriesEmptied();
                removed_indices.ForEach(x => TriggerEntryRemoved(x));
            } 
        }
        /// <summary>
        /// Removes a single key. Its events are raised before the row controls are removed and
        /// disposed.
        /// </summary>
        public void RemoveEntry(int index, bool suppress_events = false)
        {
            if (entries?.ContainsKey(index) == true)
            {
                entries.Remove(index);
                if (!suppress_events)
                {
                    TriggerEntryRemoved(index);
                    if (entries.Count == 0) TriggerEntriesEmptied();
                }
                RemoveControlsFromTable(GetControlsFromIndex(index), true);
            }
        }
        /// <summary>
        /// Builds a temporary entry only to match by value. The preset does not take part in the
        /// comparison.
        /// </summary>
        public void RemoveEntry(string filepath, string name, int offset_index, CalroNor.Preset parentPreset, ImageEntry.EntryType type, bool suppress_events = false)
        {
            ImageEntry entry = new ImageEntry(filepath, name, type, offset_index, parentPreset);
            RemoveEntry(entry, suppress_events);
        }

        /// <summary>
        /// Removes every table row and every entry except the BIN entry at key 0, then raises
        /// EntriesEmptied. Nothing is cleared when no table is set.
        /// </summary>
        public void ClearEntries()
        {
            if (Table == null) 
                return;
            if (entries == null) return;
            ClearTable(); //clearing the GUI element
            ImageEntry temp = null;
            // Saves the BIN entry so it can be put back after Clear, so clearing the list never
            // drops the loaded BIN.
            if (entries.ContainsKey(0)) temp = entries[0];
            entries.Clear();
            if (temp != null) entries.Add(0, temp);
            TriggerEntriesEmptied();
            return;
        }

        private void ClearTable()
        {
            Table.RowCount = 0;
            // The controls are copied to a list first so they can still be disposed after
            // Controls.Clear detaches them.
            List<Control> controls = Table.Controls.Cast<Control>().ToList();
            Table.Controls.Clear();
            controls.ForEach(c => c.Dispose());
            return;
        }
        #region UpdatingGUI
        /// <summary>
        /// Appends one 23-pixel row and places the remove button, path label, name label and offset
        /// box in columns 0 to 3. They are added to Controls in that order, and
        /// GetControlsFromEntry and GetControlsFromIndex read the collection in groups of four on
        /// that basis. Suspending layout uses tbl.Parent, so the table must already have a parent
        /// when suspendlayout is true.
        /// </summary>
        private static void PushEntryToTableLayout(TableLayoutPanel tbl, ImageEntry new_entry, int index,
            EventHandler<RemovalArgs> RemovalHandler, EventHandler<OffsetArgs> OffsetHandler, ToolTip tooltip = null, bool suspendlayout = true)
        { 
            //this method now expects lifetime index instead of a normal index from the caller!
            if (tbl == null) throw new ArgumentNullException("tbl argument was null");
            if (new_entry == null) throw new ArgumentNullException("new entry was null");

            if (suspendlayout)
                tbl.Parent.SuspendLayout();

            RowStyle style = new RowStyle(SizeType.Absolute, 23); //define new row style, necessary when a new row is added in the following steps
            Button Removal_Button = MakeButton(new_entry, index, RemovalHandler); //define button control
            Label File_Name = MakeFilePathLabel(new_entry, index.ToString()); //define label control
            Label Entry_Name = MakeItemNameLabel(new_entry, index.ToString(), tooltip); //define label control
            NumericUpDown Entry_Offset = MakeOffsetBox(new_entry, index, index.ToString(), OffsetHandler); //define number inpurfield control

            // The row count is raised first so that RowCount - 1 below points at the new, empty
            // last row.
            tbl.RowCount++;
            tbl.RowStyles.Add(style);

            tbl.Controls.Add(Removal_Button);
            tbl.Controls.Add(File_Name);
            tbl.Controls.Add(Entry_Name);
            tbl.Controls.Add(Entry_Offset);

            tbl.SetCellPosition(Removal_Button, new TableLayoutPanelCellPosition(0, tbl.RowCount - 1));
            tbl.SetCellPosition(File_Name, new TableLayoutPanelCellPosition(1, tbl.RowCount - 1));
            tbl.SetCellPosition(Entry_Name, new TableLayoutPanelCellPosition(2, tbl.RowCount - 1));
            tbl.SetCellPosition(Entry_Offset, new TableLayoutPanelCellPosition(3, tbl.RowCount - 1));
            if (suspendlayout)
                tbl.Parent.ResumeLayout();
        }
        /// <summary>
        /// Instance wrapper that wires the row's controls to this table's HandleRemoval and
        /// HandleChangeOffset.
        /// </summary>
        private void PushEntryToTableLayout(ImageEntry new_entry, int index, ToolTip tooltip = null, bool suspendlayout = true)
        {
            if (Table != null)
                PushEntryToTableLayout(tbl: Table, new_entry: new_entry, index: index, RemovalHandler: HandleRemoval, OffsetHandler: HandleChangeOffset, tooltip: tooltip, suspendlayout:suspendlayout);
        }
        /// <summary>
        /// Builds the row's remove button. Its name is BUTTON_PREFIX plus the lifetime index, which
        /// GetControlsFromIndex matches to find the row.
        /// </summary>
        public static Button MakeButton(ImageEntry entry, int index, EventHandler<RemovalArgs> ClickHandler)
        {
            if (entry == null) throw new ArgumentNullException("Entry was null");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalroNor.Form1));
            Button Removal_Button = new Button
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                BackColor = Color.Transparent,
                BackgroundImage = CalroNor.Properties.Resources.cross_xsmall,
                BackgroundImageLayout = ImageLayout.Center,
                Cursor = Cursors.Hand,
                Dock = DockStyle.None,
                FlatAppearance = { BorderColor = Color.White, BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                ImageAlign = ContentAlignment.BottomRight,
                Location = new Point(0, 0),
                Margin = new Padding(0),
                Name = BUTTON_PREFIX + index,
                Size = new Size(26, 23)
            };
            // The lambda captures index, so a click always reports the key the row was created
            // with, even after the rows above it have moved up.
            Removal_Button.Click += new EventHandler((sender, args) =>
            {
                ClickHandler(sender, new RemovalArgs(index));
            });
            Removal_Button.TabIndex = index;
            return Removal_Button;
        }
        /// <summary>
        /// Builds the path label. Its Text is the full Filepath, which GetControlsFromEntry
        /// compares exactly.
        /// </summary>
        public static Label MakeFilePathLabel(ImageEntry entry, string affix)
        {
            if (entry == null) throw new ArgumentNullException("Entry was null");
            Label File_Name = new Label
            {
                AutoEllipsis = true,
                Cursor = Cursors.Default,
                Dock = DockStyle.None,
                Location = new Point(26, 5),
                Margin = new Padding(0, 5, 3, 3),
                Name = "TAB2_EntryFileName_" + affix,
                RightToLeft = RightToLeft.No,
                Size = new Size(197, 15),
                Text = entry.Filepath
            };
            return File_Name;
        }
        /// <summary>
        /// Builds the name label. The tooltip is attached only when the name is exactly the
        /// unknown-entry marker and a tooltip is given.
        /// </summary>
        public static Label MakeItemNameLabel(ImageEntry entry, string affix, ToolTip tooltip = null)
        {
            if (entry == null) throw new ArgumentNullException("Entry was null");

            Label Entry_Name = new Label
            {
                AutoEllipsis = true,
                Cursor = Cursors.Default,
                Dock = DockStyle.None,
                Location = new Point(226, 5),
                Margin = new Padding(0, 5, 3, 3),
                Name = "TAB2_EntryLabel_" + affix,
                Size = new Size(126, 15),
                Text = entry.Name
            };
            if (Entry_Name.Text == _INVALID_NAME_ && tooltip != null)
                tooltip.SetToolTip(Entry_Name, "This entry does not match any known item in the selected preset.\n");
            return Entry_Name;
        }
        /// <summary>
        /// Builds the offset box. Its ValueChanged event reports the lifetime index and the new
        /// whole-number offset, and HandleChangeOffset writes that into the entry.
        /// </summary>
        public static NumericUpDown MakeOffsetBox(ImageEntry entry, int index, string affix, EventHandler<OffsetArgs> OffsetHandler)
        {
            if (entry == null) throw new ArgumentNullException("Entry was null");
            // Maximum is set before Value in the initializer because the default Maximum is 100,
            // and an offset such as 5000 assigned first would be out of range. Values outside 0 to
            // 10,000,000 still make the Value assignment throw.
            NumericUpDown offset_field = new NumericUpDown
            {
                Dock = DockStyle.None,
                Location = new Point(358, 3),
                Name = "TAB2_EntryOffset_" + affix,
                Size = new Size(100, 20),
                Maximum = 10000000,
                Value = (decimal)entry.Offset_index,
                DecimalPlaces = 0,
            };
            //Add event handler for offset field, updating entries dictionary:
            offset_field.ValueChanged += new EventHandler((sender, args) =>
            {
                // The handler is attached after the initial Value is set, so building the box
                // raises no offset change.
                OffsetHandler(sender, new OffsetArgs(index, (int)offset_field.Value));
            });

            //Ensure tab sorting is the same as vertical sorting:
            offset_field.TabIndex = index + 1; //Note: +1 is eventually redundant

            //Make the field arrows visible:
            offset_field.Controls[1].Width -= 4; //inner angle adjuster
            return offset_field;
        }
        #endregion
        /// <summary>
        /// Puts the entry at key 0, replacing any earlier BIN entry. No table row is added, and
        /// BIN_Added carries only the file path.
        /// </summary>
        public void InsertBIN(ImageEntry entry, bool suppress_events = false)
        {
            if (entries == null) entries = new Dictionary<int, ImageEntry>();
            if (entries.ContainsKey(0))
                entries.Remove(0);
            entries.Add(0, entry);
            if (!suppress_events)
                TriggerBIN_Added(entry.Filepath);
        }
        public void InsertBIN(string filepath, string name, CalroNor.Preset parentPreset, bool suppress_events = false)
        {
            ImageEntry entry = new ImageEntry(filepath, name, ImageEntry.EntryType.File, 0, parentPreset); //assume first entry is always located at the beginning 
            InsertBIN(entry, suppress_events); 
        }
        /// <summary>
        /// Removes key 0 if present. EntriesEmptied is raised here only when nothing else is left.
        /// </summary>
        public void RemoveBIN(bool suppress_events = false)
        {
            if (entries != null && entries.ContainsKey(0))
            {
                entries.Remove(0);
                if (!suppress_events)
                {
                    TriggerBIN_Removed();
                    if (entries.Count == 0) TriggerEntriesEmptied();
                }
            }
        }
        /// <summary>
        /// Returns null for unknown keys or a null dictionary instead of throwing.
        /// </summary>
        public ImageEntry GetEntryAt(int index)
        {
            if (entries?.ContainsKey(index) == true)
                return entries[index];
            else 
                return null;
        }
        /// <summary>
        /// Sorting by key puts the BIN entry at key 0 first and the rest in the order they were
        /// added. The result is null when the dictionary is null.
        /// </summary>
        private List<ImageEntry> GetEntries()
        {
            List<ImageEntry> new_entries = new List<ImageEntry>();
            new_entries = entries?.OrderBy(x => x.Key).Select(x => x.Value).ToList(); //sorting the entires, this is slow and on a very large scale this could turn out trouble

            return new_entries;
        }
        public ImageEntry GetBINEntry()
        {
            return GetEntryAt(0);
        }
        /// <summary>
        /// Scans the table four controls at a time and returns the group whose path label equals
        /// the entry's path, whose name label contains its name and whose offset box shows its
        /// offset. If several groups match, the last one wins; if none match, all four slots are
        /// null.
        /// </summary>
        public Control[] GetControlsFromEntry(ImageEntry entry)
        {
            if (entry == null) throw new ArgumentNullException("No entry provided");
            if (Table == null) throw new NullReferenceException("Could not find the entries table");

            Control[] controls = new Control[4];
            for (int i = 0; i < Table.Controls.Count; i += 4)
            {
                if (Table.Controls.Count >= i + 3 &&
                    Table.Controls[i].GetType() == typeof(Button) && //I currently don't see how this could be violoted
                    Table.Controls[i + 1].Text == entry.Filepath && //control side validation with every single field of the entry, potentially out of scope
                    Table.Controls[i + 2].Text.Contains(entry.Name))
                {
                    if (Table.Controls[i + 3].Text == entry.Offset_index.ToString())
                    {
                        controls[0] = Table.Controls[i];
                        controls[1] = Table.Controls[i + 1];
                        controls[2] = Table.Controls[i + 2];
                        controls[3] = Table.Controls[i + 3];
                    }
                }
            }
            return controls;
        }
        /// <summary>
        /// Finds the row group whose first control is the button named with this lifetime index and
        /// returns its four controls in column order, or null if no group matches.
        /// </summary>
        public Control[] GetControlsFromIndex(int index)
        {
            if (Table == null) throw new NullReferenceException("Could not find the entries table");

            for (int i = 0; i < Table.Controls.Count; i += 4)
            {
                if (Table.Controls.Count >= i + 3 &&
                    Table.Controls[i].GetType() == typeof(Button) &&
                    Table.Controls[i].Name == BUTTON_PREFIX + index)
                {
                    return new Control[] { Table.Controls[i], Table.Controls[i + 1], Table.Controls[i + 2], Table.Controls[i + 3] };
                }
            }
            return null;
        }

        /// <summary>
        /// Removes one whole row: exactly four controls in one row and four distinct columns,
        /// otherwise nothing happens. The controls are disposed, the row count and that row's style
        /// are dropped, then ShiftTableUp moves every lower row up by one.
        /// </summary>
        public void RemoveControlsFromTable(Control[] controls, bool suspendlayout = true)
        {
            if (Table == null) throw new NullReferenceException("Failed to find the entries table");
            if (controls == null) return;

            if (controls?.Length == 4 && //n control array length
                controls?.Select(c => Table.GetCellPosition(c).Row).Distinct().Count() == 1 && //same row
                controls?.Select(c => Table.GetCellPosition(c).Column).Distinct().Count() == 4) //4 distinct columns
            {
                int row = controls.Select(c => Table.GetCellPosition(c).Row).Distinct().First();

                if (suspendlayout)
                    Table.Parent.SuspendLayout();
                foreach (Control c in controls)
                {
                    if (Table.Controls.Contains(c))
                    {
                        Table.Controls.Remove(c);
                        c.Dispose();
                    }
                }
                Table.RowCount--; //the removal button was located at the end of this row, ShiftTableUp won't delete the last element!
                // The style is taken by the removed row's position, so styles keep lining up with
                // rows after the shift.
                RowStyle style = Table.RowStyles[row];
                Table.RowStyles.Remove(style);
                if (suspendlayout)
                    Table.Parent.ResumeLayout();
                // For example, removing row 2 from rows 0 to 4 moves the controls of rows 3 and 4
                // to rows 2 and 3.
                ShiftTableUp(row+1);
            }
        }
        /// <summary>
        /// Moves all four cells of each row from start_row to the last occupied row up by one. Rows
        /// are processed top-down, so each target row has already been emptied before anything
        /// moves into it.
        /// </summary>
        private void ShiftTableUp(int start_row)
        {
            if (Table != null)
            {
                Table.SuspendLayout();
                List<Control> controls = new List<Control>();
                foreach (Control c in Table.Controls)
                    controls.Add(c);
                int last_row = 0;
                if (controls.Count > 0)
                    last_row = controls?.Select(x => Table.GetRow(x)).Max() ?? 0;
                
                for (int i = start_row; i <= last_row; i++)
                {
                    int new_row = i - 1;
                    Table.SetRow(Table.GetControlFromPosition(0, i), new_row);
                    Table.SetRow(Table.GetControlFromPosition(1, i), new_row);
                    Table.SetRow(Table.GetControlFromPosition(2, i), new_row);
                    Table.SetRow(Table.GetControlFromPosition(3, i), new_row);
                }
                Table.ResumeLayout();
            }
        }

        /// <summary>
        /// A remove-all request clears everything but the BIN entry. Listed indices are then
        /// removed one by one, and both can happen in one call.
        /// </summary>
        public void HandleRemoval(object sender, RemovalArgs args)
        {
            if (args == null) throw new ArgumentNullException("No argument was passed for removal");
            
            if (args.remove_all)
            {
                ClearEntries();
            }
            // RemovalArgs built from a bool leaves indices null, which the null-conditional check
            // skips.
            if (args.indices?.Count > 0)
            {
                args.indices.ForEach(i => RemoveEntry(index: i));
            }
        }
        public void HandleChangeOffset(object sender, OffsetArgs args)
        {
            ChangeOffset(index: args.index, offset_index: args.offset_index);
        }

        /// <summary>
        /// Removal request from the table: either specific lifetime indices or a flag to remove
        /// everything.
        /// </summary>
        public class RemovalArgs : EventArgs 
        { 
            public List<int> indices;
            public bool remove_all;

            /// <summary>
            /// A null list leaves indices null rather than empty.
            /// </summary>
            public RemovalArgs(List<int> indices) { if (indices != null) this.indices = indices; }
            public RemovalArgs(int index) { this.indices = new List<int> { index }; }
            public RemovalArgs(bool remove_all) { this.remove_all = remove_all; }
        }
        /// <summary>
        /// Offset edit from a row's offset box: the row's lifetime index and its new item offset.
        /// </summary>
        public class OffsetArgs 
        { 
            public int index;
            public int offset_index;

            public OffsetArgs(int index, int offset_index) { this.index = index; this.offset_index = offset_index; } 
        }

        public List<ImageEntry> ToOrderedList()
        {
            return GetEntries();
        }

        /// <summary>
        /// With exclude_bin true (the default), a table holding only the BIN entry at key 0 counts
        /// as empty.
        /// </summary>
        public bool IsEmpty(bool exclude_bin = true)
        {
            if (entries == null) return true;

            return exclude_bin ? !entries.Any(x => x.Key != 0) : entries.Count == 0;
        }
        #region Triggers
        /// <summary>
        /// Each trigger checks for subscribers first, so raising with no handlers attached does
        /// nothing.
        /// </summary>
        private void TriggerEntriesAdded(UpdatedEntriesArgs entries)
        {
            if (this.EntriesAdded != null)
                this.EntriesAdded(entries);
        }
        private void TriggerEntryRemoved(int index)
        {
            if (this.EntryRemoved != null)
                this.EntryRemoved(index);
        }
        private void TriggerEntriesEmptied()
        {
            if (this.EntriesEmptied != null)
                this.EntriesEmptied();
        }
        private void TriggerOffsetsChanged(UpdatedEntriesArgs entries)
        {
            if (this.OffsetsChanged != null)
                this.OffsetsChanged(entries);
        }
        private void TriggerBIN_Added(string filepath)
        {
            if (this.BIN_Added != null)
                this.BIN_Added(filepath);
        }
        private void TriggerBIN_Removed()
        {
            if (this.BIN_Removed != null)
                this.BIN_Removed();
        }
        public event Action<UpdatedEntriesArgs> EntriesAdded;
        public event Action<int> EntryRemoved;
        public event Action EntriesEmptied;
        public event Action<UpdatedEntriesArgs> OffsetsChanged;
        public event Action<string> BIN_Added;
        public event Action BIN_Removed;
        public event Action<UpdatedEntriesArgs> EntriesUpdated;
        #endregion
    }
    /// <summary>
    /// Lists the divisors of a number and then steps up or down through that list. The list is
    /// static and shared, so GetNextFactor and GetPrevFactor use whatever the last ListFactors call
    /// produced.
    /// </summary>
    public static class Factors
    {
        private static List<long> list;
        /// <summary>
        /// Trial division up to the square root, adding each divisor and its partner. For 12: i=1
        /// gives 1 and 12, i=2 gives 2 and 6, i=3 gives 3 and 4; sorted, 1,2,3,4,6,12. For 16, i=4
        /// adds 4 only once. For 0 the loop never runs and the list is empty.
        /// </summary>
        public static List<long> ListFactors(long number)
        {
            List<long> factors_init = new List<long>();
            long n_sqrt = (long)Math.Sqrt(number);
            for (long i = 1; i <= n_sqrt; i++)
            {
                if (number % i == 0)
                {
                    factors_init.Add(i);
                    if (i != number / i)
                        factors_init.Add(number / i);
                }
            }
            factors_init.Sort();

            return list = factors_init;
        }
        /// <summary>
        /// Returns the first listed factor above current, since the list is ascending. With the
        /// list for 12, 4 gives 6, while 12 or any call before ListFactors returns current
        /// unchanged.
        /// </summary>
        public static long GetNextFactor(long current)
        {
            if (list != null)
            {
                foreach (long l in list)
                {
                    if (l > current) return l;
                }
                return current;
            }
            else return current;
        }
        /// <summary>
        /// Walks a descending copy and returns the first factor below current. With the list for
        /// 12, 4 gives 3, and 1 returns 1.
        /// </summary>
        public static long GetPrevFactor(long current)
        {
            if (list != null)
            {
                foreach (long l in list.OrderByDescending(o => o).ToList())
                {
                    if (l < current) return l;
                }
                return current;
            }
            else return current;
        }
    }

    /// <summary>
    /// How an export is saved: TO_FILE writes the whole selection to SavePath, Directory writes
    /// one file per item into the folder SavePath.
    /// </summary>
    public enum ExtractMode { TO_FILE, Directory }

    /// <summary>
    /// What tab 1 hands to the export controller: where to save, in which mode and format.
    /// </summary>
    public class ExtractArgs : EventArgs
    {
        /// <summary>
        /// The caller's choice, mapped to ExtractMode in the constructor: SingleFile becomes
        /// TO_FILE and any other value becomes Directory.
        /// </summary>
        public enum SaveMode { MassExtract, SingleFile }

        public string SavePath { get; }
        public ExtractMode Mode { get; }
        public ImageFormat Format { get; }

        public ExtractArgs(string path, SaveMode save_mode, ImageFormat format)
        {
            SavePath = path;
            Mode = save_mode == SaveMode.SingleFile ? ExtractMode.TO_FILE : ExtractMode.Directory;
            Format = format;
        }
    }

    /// <summary>
    /// The entries that were added or moved in tab 2, keyed by their lifetime index.
    /// </summary>
    public class UpdatedEntriesArgs
    {
        public Dictionary<int, ImageEntry> entries;

        public UpdatedEntriesArgs(Dictionary<int, ImageEntry> entries) { this.entries = entries; }

        /// <summary>
        /// Turns each entry's item index into a byte offset (index times the item byte size). The
        /// entries are replaced by copies, so the table's own entries keep their item indexes.
        /// </summary>
        public void add_offset(int itemByteSize)
        {
            // Keys stay the same and only the offset is scaled. For example, index 3 with an item
            // size of 512 becomes offset 1536.
            entries = entries.ToDictionary(e => e.Key, e => new ImageEntry(e.Value.Filepath, e.Value.Name, e.Value.Type, e.Value.Offset_index * itemByteSize, e.Value.Preset));
        }
    }

    /// <summary>
    /// A NumericUpDown whose arrows do not step by one: they raise UpPressed or DnPressed with the
    /// current value, and the handler sets the next value.
    /// </summary>
    public class MyNumericUpDown : NumericUpDown
    {
        public event Action<long> UpPressed;
        public event Action<long> DnPressed;

        /// <summary>
        /// Without a subscriber the arrow buttons do nothing. The value is cut to a whole number
        /// before it is passed on.
        /// </summary>
        public override void UpButton() { UpPressed?.Invoke((long)Value); }
        public override void DownButton() { DnPressed?.Invoke((long)Value); }
    }
}
