/*
 * Implements a two-tab WinForms view that converts between .BIN files and images, acting as IView1
 * for an ExportController and as IView2 for an ImportController, both of which get `this` as their
 * view. Tab 1 loads a BIN and lets the user choose a format preset and items to export. Each
 * change there is forwarded as a View1_* event that carries the current preview-paused flag. Tab 2
 * collects image files and an optional BIN in an EntriesTable. It matches image file names against
 * presets to assign items and offsets, and relays the table's events to the import controller as
 * View2_* events. Both tabs share one PresetCollection read from Presets.xml and four palettes
 * loaded at startup, so the constructor must load settings, palettes and presets before it wires
 * the controllers and the entries table; last-used folders and the export format are saved to
 * application settings when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using CalroNor;
using CalroNor.Controllers;
using CalroNor.Properties;

namespace CalroNor
{
    public partial class Form1 : Form, IView1, IView2
    {
        /// <summary>
        /// Shown as the warning icon's tooltip when the loaded file's byte length differs from the
        /// selected preset's ByteSize; the next text is used with the error icon when no preset
        /// matches a file.
        /// </summary>
        const string _PRESET_SIZE_MISMATCH_WARNING = "Size mismatch between selected preset and loaded .BIN file.";
        const string _PRESET_NOT_FOUND_WARNING_ = "No preset could be found for the selected file.";
        const string _IMAGE_FORMAT_ERROR = "Unsupported format, or file was empty.\nThe supported formats are BMP and PNG.";
        /// <summary>
        /// Name given to an image entry that matches no item of the selected preset; such entries
        /// are placed at offset index 0.
        /// </summary>
        const string _INVALID_ITEM_NAME_ = "UNKNOWN ENTRY";
        /// <summary>
        /// Preset names that mark user-defined layouts. The custom checks compare the drop-down
        /// text with these, and with CUSTOM_RECT the width and item count come from the up-down
        /// boxes instead of the preset.
        /// </summary>
        const string CUSTOM_RECT = "CUSTOM_RECT";
        const string CUSTOM_HEX = "CUSTOM_HEX";
        /// <summary>
        /// Relative file name passed to both tabs' preset loaders.
        /// </summary>
        const string PRESETS_PATH = "Presets.xml";
        /// <summary>
        /// Palette file names without extension. Each palette tries its own name first, then
        /// DEFAULT_EXTERNAL_PALETTE, then PaletteParser's default.
        /// </summary>
        const string DEFAULT_EXTERNAL_PALETTE = "palette";
        const string EXPORT_PREVIEW_PALETTE_NO_EXT = "export_preview_palette";
        const string EXPORT_PALETTE_NO_EXT = "export_palette";
        const string IMPORT_PREVIEW_PALETTE_NO_EXT = "import_preview_palette";
        const string IMPORT_PALETTE_NO_EXT = "import_palette";
        const bool _FEATURE_CUSTOM_RECT_ = false;
        
        /// <summary>
        /// Byte length of the loaded BIN, set by View1_ShowFileSize. It stays 0 until a file is
        /// loaded, so before that every preset with a nonzero size shows the mismatch warning.
        /// </summary>
        long view1_byteSize;
        /// <summary>
        /// Null until View1_ShowFilePath runs; the extract button refuses to export while it is
        /// null.
        /// </summary>
        string view1_filepath;

        /// <summary>
        /// True only while TAB1_InitializeFormatBox binds the format combo, so that the combo's
        /// change events during binding do not overwrite Export_Last_Format.
        /// </summary>
        bool freeze_format;
        /// <summary>
        /// Last-used folders for each file dialog. They are loaded from and saved to application
        /// settings, and each is set to the directory of the last path its dialog accepted.
        /// </summary>
        string Export_SaveDialog_LastPath;
        string Export_LoadDialog_LastPath;
        ImageFormat Import_Last_Format;
        string Import_SaveDialog_LastPath;
        string Import_LoadBMP_LastPath;
        string Import_LoadBIN_LastPath;
        ImageFormat Export_Last_Format;

        private readonly Form ErrorDialog;

        private readonly Image warning_icon = Resources.Warning_icon;
        private readonly Image error_icon = Resources.Error_icon;

        /// <summary>
        /// Starts true, so tab 1 counts as paused until the first ResumePreview. Its current value
        /// is the argument of every View1 Action&lt;bool&gt; event raised in this class.
        /// </summary>
        private bool disabled_preview = true;

        /// <summary>
        /// Raised by tab 1's handlers and subscribed in View1_InitializeController. LoadRequested
        /// carries the chosen BIN path, and ExtractRequested carries the output path, save mode and
        /// image format.
        /// </summary>
        public event Action<string> View1_LoadRequested;
        public event EventHandler<ExtractArgs> View1_ExtractRequested;
        public event Action<bool> View1_WidthChanged;
        public event Action<bool> View1_NumItemsChanged;
        public event Action<bool> View1_ItemSelectionChanged;
        public event Action<bool> View1_SplitChecked;
        public event Action<bool> View1_SplitUnChecked;
        public event Action<bool> View1_PresetSelectionChanged;
        public event Action<bool> View1_PreviewPaused;
        public event Action<bool> View1_PreviewResumed;

        /// <summary>
        /// Relays of the EntriesTable's events and tab 2's buttons, subscribed by the import
        /// controller in View2_InitializeController.
        /// </summary>
        public event Action<string> View2_PresetSelected;
        public event Action<UpdatedEntriesArgs> View2_ItemsAdded;
        public event Action<int> View2_ItemRemoved;
        public event Action View2_ItemsTableCleared;
        public event Action<UpdatedEntriesArgs> View2_ItemsOffsetChanged;
        public event Action<string> View2_BinFileSelected;
        public event Action View2_BinFileRemoved;
        public event Action<string> View2_CommitRequested;

        /// <summary>
        /// One collection shared by both tabs, so both drop-downs list the same Preset objects and
        /// reference comparisons between them hold.
        /// </summary>
        public PresetCollection Presets;
        private ExportController exportController;
        private ImportController importController;

        /// <summary>
        /// Wraps TAB2_EntriesTable_Contents. Key 0 of its Entries is used for the injected BIN, and
        /// image entries use keys above 0.
        /// </summary>
        public EntriesTable View2_Entries;
        /// <summary>
        /// Draws tab 1's preview images into TAB1_PreviewImagesHorizontalFlowRow1; built by
        /// View1_InitDisplay.
        /// </summary>
        public PreviewDisplay View1_Display;
        
        public ColorPalette Palette;

        /// <summary>
        /// Palette for final export images
        /// </summary>
        public ColorPalette ExportPalette;
        /// <summary>
        /// Palette for image preview when loading .BIN
        /// </summary>
        public ColorPalette ExportPreviewPalette;
        /// <summary>
        /// Palette for final import images
        /// </summary>
        public ColorPalette ImportPalette;
        /// <summary>
        /// Palette for image preview when loading images
        /// </summary>
        public ColorPalette ImportPreviewPalette;

        public Form1()
        {
            try
            {
                // Settings are read before InitializeComponent so that the last export format
                // already exists when TAB1_InitializeFormatBox selects it.
                LoadPathsSettings();
                LoadLastFormats();

                InitializeComponent();

                try 
                { 
                    // A palette failure is swallowed here, so startup continues and the
                    // controllers below may receive palettes that are still null.
                    LoadAllPalettes();
                }
                catch {; }

                // The controllers take the palettes at construction, so the palettes must be
                // loaded before this call.
                View1_InitializeController();
                View1_InitializeFeatures();
                View1_InitDisplay(initTables: 0);

                // Runs after LoadLastFormats so the combo starts on the persisted format.
                TAB1_InitializeFormatBox();

            // Both tabs list the presets of the same file. Tab 2 takes the collection that tab 1
            // loaded, so both drop-downs hold the very objects in this.Presets.
            try
            {
                    View1_LoadPresets(filepath: PRESETS_PATH);
                    View2_LoadPresets(filepath: PRESETS_PATH);
                }
            catch (FileNotFoundException m)
            {
                // Each known preset-loading failure is shown in a message box and then rethrown,
                // so the form is not constructed without presets.
                View1_PushError(error: m.Message);
                throw m;
                }
            catch (XmlSchemaValidationException m)
            {
                View1_PushError(error: "Failed to validate Presets.xml:\n" + m.Message);
                throw m;
                }
            catch (XmlException m)
            {
                View1_PushError(error: "Failed to load Presets.xml:\n" + m.Message);
                throw m;
                }
                catch(Exception)
                {
                    throw;
            }

            // With no preset selected yet, this enables both up-down boxes.
            View1_UpdateCustomControlsVisibility();

            View1_UpdateSplitCheckBox();

                // On the custom width box's UpPressed and DnPressed events, the value becomes what
                // Factors.GetNextFactor or GetPrevFactor returns for the current value.
                TAB1_CustomWidthUpDown.UpPressed += i => TAB1_CustomWidthUpDown.Value = Factors.GetNextFactor(current: i);
                TAB1_CustomWidthUpDown.DnPressed += i => TAB1_CustomWidthUpDown.Value = Factors.GetPrevFactor(current: i);

                // The import controller has to be subscribed before the entries table is built. The
                // table's events forward straight into the View2_* events that the controller handles.
                View2_InitializeController();
                View2_InitializeEntriesTable();

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Each palette falls back in turn to the shared external palette and then to
        /// PaletteParser's default. A null check below is reached only when all three give null.
        /// All collected messages are thrown together as one FileNotFoundException, which the
        /// constructor swallows.
        /// </summary>
        private void LoadAllPalettes()
        {
            // Collects one line for each palette that is still null; an empty string means all
            // four were found.
            string missed_count = "";

            //EXPORT
            ExportPalette = PaletteParser.GetPaletteFromFileName(EXPORT_PALETTE_NO_EXT, FileFormats.ANY)
                ?? PaletteParser.GetPaletteFromFileName(DEFAULT_EXTERNAL_PALETTE, FileFormats.ANY)
                ?? PaletteParser.GetDefaultPalette();
            if(ExportPalette == null)
            {
                missed_count += "Could not find export palette.\n";
            }


            ExportPreviewPalette = PaletteParser.GetPaletteFromFileName(EXPORT_PREVIEW_PALETTE_NO_EXT, FileFormats.ANY)
                ?? PaletteParser.GetPaletteFromFileName(DEFAULT_EXTERNAL_PALETTE, FileFormats.ANY)
                ?? PaletteParser.GetDefaultPalette();
            if (ExportPreviewPalette == null)
            {
                missed_count += "Could not find export preview palette.\n";
            }


            //IMPORT
            ImportPalette = PaletteParser.GetPaletteFromFileName(IMPORT_PALETTE_NO_EXT, FileFormats.ANY)
                ?? PaletteParser.GetPaletteFromFileName(DEFAULT_EXTERNAL_PALETTE, FileFormats.ANY)
                ?? PaletteParser.GetDefaultPalette();
            if (ImportPalette == null)
            {
                missed_count += "Could not find export preview palette.\n";
            }

            ImportPreviewPalette = PaletteParser.GetPaletteFromFileName(IMPORT_PREVIEW_PALETTE_NO_EXT, FileFormats.ANY)
                ?? PaletteParser.GetPaletteFromFileName(DEFAULT_EXTERNAL_PALETTE, FileFormats.ANY)
                ?? PaletteParser.GetDefaultPalette();
            if (ImportPreviewPalette == null)
            {
                missed_count += "Could not find export preview palette.\n";
            }


            if (!String.IsNullOrEmpty(missed_count))
            {
                throw new FileNotFoundException(missed_count);
            }
        }

        /// <summary>
        /// Loads the last accessed directories upon which the import and export file clicks took place.
        /// </summary>
        private void LoadPathsSettings()
        {
            // A missing setting becomes an empty string, so each dialog's InitialDirectory is
            // never assigned null.
            Export_LoadDialog_LastPath = Settings.Default.ExportLoadPath ?? "";
            Export_SaveDialog_LastPath = Settings.Default.ExportSavePath ?? "";
            Import_LoadBMP_LastPath = Settings.Default.ImportBMPPath ?? "";
            Import_LoadBIN_LastPath = Settings.Default.ImportBINPath ?? "";
            Import_SaveDialog_LastPath = Settings.Default.ImportSavePath ?? "";
        }

        /// <summary>
        /// Saves the last accessed directories upon which the import and export file clicks took place.
        /// </summary>
        private void SavePathsSettings()
        {
            Settings.Default.ExportLoadPath = Export_LoadDialog_LastPath;
            Settings.Default.ExportSavePath = Export_SaveDialog_LastPath;
            Settings.Default.ImportBMPPath = Import_LoadBMP_LastPath;
            Settings.Default.ImportBINPath = Import_LoadBIN_LastPath;
            Settings.Default.ImportSavePath = Import_SaveDialog_LastPath;

            // Save persists all changed settings at once; this method is called from
            // Form1_FormClosing.
            Settings.Default.Save();
        }

        private void LoadLastFormats()
        {
            // Bmp is used when no format was stored.
            Export_Last_Format = Settings.Default.LastExportFormat ?? ImageFormat.Bmp;
        }

        private void SaveLastFormats()
        {
            Settings.Default.LastExportFormat = Export_Last_Format ?? ImageFormat.Bmp;
            Settings.Default.Save();
        }

        /// <summary>
        /// Sets disabled_preview to true and raises View1_PreviewPaused with it. Callers wrap
        /// changes they make to controls in PausePreview and ResumePreview, so that the events
        /// those changes raise carry true.
        /// </summary>
        private void PausePreview()
        {
            disabled_preview = true;
            View1_PreviewPaused?.Invoke(obj: disabled_preview);
        }

        /// <summary>
        /// Clears the flag and raises View1_PreviewResumed with false.
        /// </summary>
        private void ResumePreview()
        {
            disabled_preview = false;
            View1_PreviewResumed?.Invoke(disabled_preview);
        }

        /// <summary>
        /// Returns the item byte size of the named preset, or 0 when no preset has that name;
        /// View2_SetItemSizeLabel shows 0 as an empty size.
        /// </summary>
        private int GetPresetItemSize(string presetName)
        {
            var preset = this.Presets.GetPresetFromName(presetName);

            if (preset != null)
            {
                return (int)preset.ItemByteSize;
            }
            else
            {
                return 0;
            }
        }

        #region IView1

        #region Getters

        /// <summary>
        /// Chooses tab 1's preset for a newly loaded file name. If the matching preset is already
        /// selected, assigning it again would not change the index and would raise no
        /// SelectedIndexChanged, so the handler is called directly to refresh for the new file. A
        /// different preset is assigned, which raises SelectedIndexChanged. With no match, the
        /// current preset is refreshed if there is one; otherwise the error icon is shown. An empty
        /// or null name does nothing.
        /// </summary>
        public void View1_SelectPreset(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                Preset newPreset = this.Presets?.GetPresetFromFileName(fileName);

                if (newPreset != null)
                {
                    if (newPreset.Equals(this.TAB1_PresetDropDown?.SelectedItem))
                    {
                        this.View1_SelectedIndexChangedHandler();
                    }
                    else
                    {
                        this.TAB1_PresetDropDown.SelectedItem = newPreset;
                        this.View1_UpdateSizeFormatWarning();
                    }
                }
                else if (this.View1_GetSelectedPreset() != null)
                {
                    this.View1_SelectedIndexChangedHandler();
                }
                else
                {
                    View1_PushPresetFoundWarning();
                }
            }
        }


        /// <summary>
        /// Returns null when the save dialog is not confirmed. Confirming also fires
        /// TAB1_BMPSaveFileDialog_FileOk, which raises View1_ExtractRequested.
        /// </summary>
        public string View1_GetBMPIndividualFilePath()
        {
            if (TAB1_BMPSaveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return default;
            }

            return TAB1_BMPSaveFileDialog.FileName;
        }

        public string View1_GetBMPMassFolderPath()
        {
            // The path gets a trailing separator and space so that Path.GetDirectoryName below
            // returns the chosen folder itself and not its parent. For example, "C:\out" becomes
            // "C:\out\ " (or "/out" becomes "/out/ "), whose directory is the chosen folder.
            var path = TAB1_BMPMassFolderDialog.ShowDialog() == DialogResult.OK ? TAB1_BMPMassFolderDialog.SelectedPath + Path.DirectorySeparatorChar + " " : null;

            if (!String.IsNullOrEmpty(path))
            {
                Export_SaveDialog_LastPath = Path.GetDirectoryName(path);
            }

            return path;
        }

        /// <summary>
        /// Truncates the up-down's decimal value to int; the box's minimum is 1.
        /// </summary>
        public int View1_GetNumItems()
        {
            return (int)TAB1_NumItemsUpDown.Value;
        }

        /// <summary>
        /// Throws when no preset is selected, and Max throws when the preset has no items.
        /// </summary>
        public int View1_GetMaxIndex()
        {
            return View1_GetSelectedPreset().Items.Max(i => i.Index);
        }

        public Rect View1_GetPresetDimensions()
        {
            return View1_GetSelectedPreset().PresetBoundingBox;
        }

        /// <summary>
        /// Returns 0 when no preset is selected or the preset has no item dimensions;
        /// View1_GetHeight returns 0 early in that case.
        /// </summary>
        public long View1_GetWidth()
        {
            return View1_GetSelectedPreset()?.ItemDimensions?.BoundingBox.Width ?? 0;
        }

        /// <summary>
        /// For CUSTOM_RECT the height is derived from the file size, the width and the item count;
        /// for other presets it is the preset item's bounding-box height, or 0.
        /// </summary>
        public long View1_GetHeight()
        {
            if (View1_GetWidth() == 0 || View1_GetNumItems() == 0)
            {
                return 0;
            }

            if (View1_CustomRectSelected())
            {
                if (View1_GetWidth() == 0 || View1_GetNumItems() == 0)
                {
                    throw new DivideByZeroException("Width or #items is zero. This should not be happening");
                }

                // Integer division, left to right. For example, a 4096-byte file with width 64 and
                // 4 items gives 4096 / 64 = 64, then 64 / 4 = 16.
                return View1_GetFileSize() / View1_GetWidth() / View1_GetNumItems();
            }

            return View1_GetSelectedPreset()?.ItemDimensions?.BoundingBox.Height ?? default;
        }

        /// <summary>
        /// Throws when the collection is missing or no preset matches the selection, instead of
        /// returning a default format.
        /// </summary>
        public PresetFormat View1_GetPresetFormat()
        {

            if (Presets == null)
            {
                throw new ArgumentNullException();
            }

            var preset = this.View1_GetSelectedPreset();

            if (preset == null)
            {
                throw new Exception("Couldn't find preset data");
            }

            return preset.Format;
        }

        public bool View1_GetSplit()
        {
            return TAB1_SplitCheckBox.Checked;
        }

        public long View1_GetFileSize()
        {
            return view1_byteSize;
        }

        /// <summary>
        /// Returns 0 when no preset is selected.
        /// </summary>
        public long View1_GetItemLength()
        {
            if (Presets == null)
            {
                throw new ArgumentNullException("No presets collection found");
            }

            return this.View1_GetSelectedPreset()?.ItemByteSize ?? 0;
        }

        /// <summary>
        /// Finds the preset whose Name equals the drop-down's selected item as text; returns null
        /// when nothing is selected or no name matches.
        /// </summary>
        public Preset View1_GetSelectedPreset()
        {
            if (Presets == null)
            {
                throw new ArgumentNullException("No preset collection found");
            }

            return this.Presets.Presets.Find(o => o.Name == View1_GetSelectedPresetName());
        }

        /// <summary>
        /// With noneisall true, an empty selection stands for every item currently listed, which
        /// after a search is only the filtered ones. Keys are item indexes, so a duplicate Index in
        /// the list makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<int, string> View1_GetSelectedItems(bool noneisall = true)
        {
            Dictionary<int, string> selection = new Dictionary<int, string>();

            if (View1_NoItemsSelected() && noneisall)
            {
                foreach (Item item in this.TAB1_ItemsListBox.Items)
                {
                    selection.Add(item.Index, item.Name);
                }
            }
            else
            {
                foreach (Item item in this.TAB1_ItemsListBox.SelectedItems)
                {
                    selection.Add(item.Index, item.Name);
                }
            }

            return selection;
        }

        #endregion Getters

        #region Setters

        /// <summary>
        /// Modal; blocks until the user dismisses it.
        /// </summary>
        public void View1_PushError(string error)
        {
            MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void View1_PushConsoleMessage(string output)
        {
            // Appends without a line break, unlike View2_PushConsoleMessage; the designer keeps
            // this box hidden.
            this.TAB1_ConsoleBox.Text += output;
        }

        /// <summary>
        /// Replaces the shared collection and refills only tab 1's drop-down, in the given order
        /// and not sorted by name as View1_LoadPresets does.
        /// </summary>
        public void View1_PushPresets(List<Preset> presets)
        {
            this.Presets = new PresetCollection(presets);
            TAB1_PresetDropDown.Items.Clear();
            TAB1_PresetDropDown.Items.AddRange(this.Presets.Presets.ToArray());
        }

        public void View1_ShowFilePath(string filePath)
        {
            this.view1_filepath = filePath;
            // A null path shows as an empty label but is still stored, which keeps export blocked.
            this.TAB1_PathTextBox.Text = filePath ?? string.Empty;
        }

        public void View1_ShowFileSize(long byteSize)
        {
            this.view1_byteSize = byteSize;
            // Both up-downs are capped at the file size; for example, a 4096-byte file allows at
            // most 4096 for width and for item count. NumericUpDown lowers a current value above
            // the new maximum, which raises ValueChanged.
            this.TAB1_CustomWidthUpDown.Maximum = this.TAB1_NumItemsUpDown.Maximum = byteSize;
            this.TAB1_BytesLengthLabel.Text = "File length:" + byteSize.ToString() + " bytes";
        }

        /// <summary>
        /// Rebuilds the text from scratch, writing each width followed by " ; ". For example, 1, 2
        /// and 4 give "1 ; 2 ; 4 ; ".
        /// </summary>
        public void View1_ShowValidWidths(List<long> widths)
        {
            this.TAB1_FactorsTextBox.Text = string.Empty;
            foreach (long width in widths)
            {
                this.TAB1_FactorsTextBox.Text += width + " ; ";
            }
        }

        public void View1_ShowPreviewImages(List<Bitmap> images)
        {
            View1_ShowTitledPreviewImages(images);
        }


        /// <summary>
        /// Picks titles for the previews. When not splitting and the list is filtered, there is one
        /// title, the BIN's file name. Otherwise there is one title per selected item, or per
        /// listed item if none is selected, in dictionary order. Null images leave the display
        /// untouched.
        /// </summary>
        public void View1_ShowTitledPreviewImages(List<Bitmap> images)
        {
            List<string> names = new List<string>();

            if (!View1_GetSplit() && View1_AnyFilteredItems())
            {
                names.Add(Path.GetFileName(view1_filepath));
            }
            else
            {
                foreach (var x in View1_GetSelectedItems(noneisall: true))
                {
                    names.Add(x.Value.ToString());
                }
            }

            if (images != null)
            {
                View1_Display.DisplayImages(images, names);
            }

        }

        private void View1_InitDisplay(int initTables)
        {
            View1_Display = new PreviewDisplay(thisControl: TAB1_PreviewImagesHorizontalFlowRow1, initTables: initTables);
        }

        public void View1_ClearSearchBox()
        {
            this.TAB1_ItemsSearchBox.Text = string.Empty;
        }

        #endregion Setters

        #region Privates

        /// <summary>
        /// Also true for an empty list, since 0 equals 0.
        /// </summary>
        private bool View1_AllItemsSelected()
        {
            return TAB1_ItemsListBox.SelectedItems.Count == TAB1_ItemsListBox.Items.Count;
        }

        private bool View1_NoItemsSelected()
        {
            return TAB1_ItemsListBox.SelectedItems.Count == 0;
        }

        /// <summary>
        /// Compares the listed count with the selected preset's item count. When Presets is null or
        /// GetItemsFrom gives null, the right side is null, and an int never equals null, so this
        /// returns true.
        /// </summary>
        private bool View1_AnyFilteredItems()
        {
            return TAB1_ItemsListBox.Items.Count != Presets?.GetItemsFrom(View1_GetSelectedPresetName())?.Count;
        }

        /// <summary>
        /// Compares names only, so a preset counts as custom by its drop-down text alone.
        /// </summary>
        private bool View1_CustomPresetSelected()
        {
            if (View1_GetSelectedPresetName() == CUSTOM_RECT ||
                View1_GetSelectedPresetName() == CUSTOM_HEX
                )
            {
                return true;
            }

            return false;
        }

        private bool View1_CustomRectSelected()
        {
            if (View1_GetSelectedPresetName() == CUSTOM_RECT)
            {
                return true;
            }

            return false;
        }

        private bool View1_CustomHexSelected()
        {
            if (View1_GetSelectedPresetName() == CUSTOM_HEX)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For CUSTOM_RECT, writes the up-down width and an item height derived from the file into
        /// the custom preset. For example, 4096 bytes, width 64 and 4 items give fileHeight 64 and
        /// itemHeight 16, so each item is 64x16. Nothing changes for CUSTOM_HEX.
        /// </summary>
        private void View1_CopyCustomItemSize()
        {
            if (View1_CustomRectSelected())
            {
                // Truncated to uint.
                uint itemWidth = (uint)TAB1_CustomWidthUpDown.Value;
                // This divides by the width in the up-down box, which the preset is about to take.
                long fileHeight = View1_GetFileSize() / itemWidth;

                if (View1_GetNumItems() == 0)
                {
                    throw new DivideByZeroException("Division by zero: numitems");
                }
                long itemHeight = fileHeight / View1_GetNumItems();

                Rect new_item_size = new Rect(width:itemWidth, height: (uint)itemHeight);

                Preset customRect = this.Presets?.GetPresetFromName(CUSTOM_RECT);

                if (customRect != null)
                {
                    customRect.ItemDimensions = new_item_size;
                }
            }
            else if (View1_CustomHexSelected()) 
            { 
                
            }

        }

        /// <summary>
        /// Rebuilds the custom preset's item list from the item count and names items from 1, so
        /// three items become (0,"1"), (1,"2") and (2,"3"). The list box that View1_CalculateItems
        /// builds for CUSTOM_RECT names them from 0 instead.
        /// </summary>
        private void View1_CopyCustomItemNum()
        {
            if (View1_CustomRectSelected())
            {
                Preset customRect = this.Presets?.GetPresetFromName(CUSTOM_RECT);

                if (customRect != null)
                {
                    customRect.Items.Clear();

                    for (int i = 0; i < TAB1_NumItemsUpDown.Value; i++)
                    {
                        customRect.Items.Add(new Item(index: i, name: (i + 1).ToString()));
                    }
                }
            }
            else if (View1_CustomHexSelected())
            {

            }
        }

        /// <summary>
        /// Unused
        /// </summary>
        private void View1_UpdatePreviewArea()
        {
            // Titles here take the form "index - name", for example "3 - Face". The whole file's
            // name is used instead when all or none are selected and split is off.
            List<string> names = new List<string>();

            if ((View1_AllItemsSelected() || View1_NoItemsSelected()) && !View1_GetSplit())
            {
                names.Add(Path.GetFileName(this.view1_filepath));
            }
            else
            {
                foreach (var x in View1_GetSelectedItems(noneisall: true))
                {
                    names.Add(x.Key + " - " + x.Value);
                }
            }
            View1_CreateImageSlots(names);
        }

        /// <summary>
        /// Rebuilds the preview panel with one slot per name. Each slot is a one-column, two-row
        /// table with the title label above an auto-sized PictureBox. The panel is hidden and its
        /// layout suspended during the rebuild, so it lays out once at the end. A null or empty
        /// list leaves the panel as it is.
        /// </summary>
        private void View1_CreateImageSlots(List<string> names = null)
        {
            if (TAB1_PreviewImagesHorizontalFlowRow1 != null && names?.Count > 0)
            {
                List<Control> flow_slot_panels = new List<Control>();
                TAB1_PreviewImagesHorizontalFlowRow1.Visible = false;
                TAB1_PreviewImagesHorizontalFlowRow1.SuspendLayout();
                TAB1_PreviewImagesHorizontalFlowRow1.Controls.Clear();

                for (int i = 0; i < names?.Count; i++)
                {
                    PictureBox image = new PictureBox()
                    {
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        Anchor = AnchorStyles.Top,
                        Name = "TAB1_PreviewImageSlot" + i + "_Picturebox"
                    };
                    // The label's size comes from the new PictureBox's default width, since no
                    // image is loaded yet; AutoEllipsis shortens titles that do not fit.
                    Label label = new Label()
                    {
                        Dock = DockStyle.Top,
                        TextAlign = ContentAlignment.TopCenter,
                        Text = names == null || names?.Count <= i ? String.Format("Slice {0}", i) : names[i],
                        BackColor = Color.LightGray,
                        MaximumSize = new Size(image.Width, 40),
                        Size = new Size(image.Width, 20),
                        AutoSize = false,
                        AutoEllipsis = true,
                        Name = "TAB1_PreviewImageSlot" + i + "_Label"
                    };
                    TableLayoutPanel slot_panel = new TableLayoutPanel()
                    {
                        ColumnCount = 1,
                        RowCount = 2,
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        CellBorderStyle = TableLayoutPanelCellBorderStyle.Single,
                        Name = "TAB1_PreviewImageSlot" + i + "_Table"
                    };

                    slot_panel.Controls.Add(label);
                    slot_panel.Controls.Add(image);

                    slot_panel.SetCellPosition(label, new TableLayoutPanelCellPosition(0, 0));
                    slot_panel.SetCellPosition(image, new TableLayoutPanelCellPosition(0, 1));

                    flow_slot_panels.Add(slot_panel);
                }

                TAB1_PreviewImagesHorizontalFlowRow1.Controls.AddRange(flow_slot_panels.ToArray());
                TAB1_PreviewImagesHorizontalFlowRow1.ResumeLayout();
                TAB1_PreviewImagesHorizontalFlowRow1.Visible = true;
            }
        }

        /// <summary>
        /// Updates the checkbox for splitting or consolidating output files.
        /// </summary>
        private void View1_UpdateSplitCheckBox()
        {
            // There are three outcomes. An unfiltered list with all or none selected and more than
            // one item gives unchecked and enabled, so the user chooses. One item or none,
            // unfiltered, gives unchecked and disabled. Anything else, such as 3 of 10 items
            // selected or an active search, gives checked and disabled, which forces separate
            // files. Setting Checked to a new value raises CheckedChanged.
            if(!View1_AnyFilteredItems())
                {
            if (View1_AllItemsSelected() || View1_NoItemsSelected())
            {
                if (TAB1_ItemsListBox.Items.Count > 1)
                {
                    this.TAB1_SplitCheckBox.Checked = false;
                    this.TAB1_SplitCheckBox.Enabled = true;
                    return;
                }
            }
                    }

            if (TAB1_ItemsListBox.Items.Count <= 1 && !View1_AnyFilteredItems())
            {
                this.TAB1_SplitCheckBox.Checked = false;
                this.TAB1_SplitCheckBox.Enabled = false;
            }
            else
            {
                this.TAB1_SplitCheckBox.Checked = true;
                this.TAB1_SplitCheckBox.Enabled = false;
            }

        }

        /// <summary>
        /// Copies the selected preset's width and item count into the up-downs; for custom presets,
        /// the custom preset is first rebuilt from the current up-down values. The writes run
        /// between PausePreview and ResumePreview, so the ValueChanged events they cause carry
        /// true. Each value must lie within the boxes' Minimum and Maximum, which
        /// View1_ShowFileSize ties to the file size, or NumericUpDown throws.
        /// </summary>
        private void View1_LoadPresetValues()
        {

            if (TAB1_PresetDropDown.SelectedItem != null)
            {
                Preset selectedpreset = (Preset)TAB1_PresetDropDown.SelectedItem;

                if (View1_CustomPresetSelected())
                {
                    View1_CopyCustomItemSize();
                    View1_CopyCustomItemNum();
                }

                if (selectedpreset.Format == PresetFormat.Rectangle || selectedpreset.Format == PresetFormat.Undefined)
                {
                    // The cast expects Rectangle and Undefined presets to hold a Rect; any other
                    // type makes it throw InvalidCastException.
                    Rect dimensions = (Rect)selectedpreset.ItemDimensions;

                    this.PausePreview();
                    this.TAB1_CustomWidthUpDown.Value = dimensions.Width;
                    this.TAB1_NumItemsUpDown.Value = selectedpreset.NumItems;
                    this.ResumePreview();
                }
                else if (selectedpreset.Format == PresetFormat.Hexagon)
                {
                    Hex dimensions = (Hex)selectedpreset.ItemDimensions;
                    
                    this.PausePreview();
                    this.TAB1_CustomWidthUpDown.Value = dimensions.BoundingBox.Width;
                    this.TAB1_NumItemsUpDown.Value = selectedpreset.NumItems;
                    this.ResumePreview();
                }

                // The designer hides this group box; this only toggles whether its controls
                // respond.
                if (View1_CustomPresetSelected())
                {
                    this.TAB1_CustomSettingsGroupBox.Enabled = true;
                }
                else
                {
                    this.TAB1_CustomSettingsGroupBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Disables user input for custom width and #items if a preset is selected.
        /// </summary>
        private void View1_UpdateCustomControlsVisibility()
        {
            // The boxes are also enabled when nothing is selected, so they are usable before any
            // preset is chosen.
            if (View1_CustomPresetSelected() || TAB1_PresetDropDown.SelectedItem == null)
            {
                this.TAB1_CustomWidthUpDown.Enabled = true;
                this.TAB1_NumItemsUpDown.Enabled = true;
            }
            else
            {
                this.TAB1_CustomWidthUpDown.Enabled = false;
                this.TAB1_NumItemsUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Clearing the items also drops the selection. BeginUpdate and EndUpdate keep the list
        /// from redrawing once per added item. A null list changes nothing.
        /// </summary>
        private void View1_PopulateItemsList(List<Item> items)
        {
            if (items != null)
            {
                TAB1_ItemsListBox.BeginUpdate();
                TAB1_ItemsListBox.Items.Clear();

                foreach (Item item in items)
                {
                    TAB1_ItemsListBox.Items.Add(item);
                }

                TAB1_ItemsListBox.EndUpdate();
            }
        }

        private void View1_InitializeFeatures()
        {

        }

        /// <summary>
        /// Takes the text from the selected item's ToString; returns null when nothing is selected.
        /// </summary>
        public string View1_GetSelectedPresetName()
        {
            return TAB1_PresetDropDown?.SelectedItem?.ToString();
        }

        /// <summary>
        /// Throws NullReferenceException when no preset is selected.
        /// </summary>
        public string View1_GetSelectedPresetId()
        {
            return View1_GetSelectedPreset().id;
        }

        /// <summary>
        /// Takes from selected Items matching selected presetFormat
        /// Filters them with search string
        /// Then takes rest of the presetItems
        /// Orders by index
        /// Presents them;
        /// </summary>
        public void View1_CalculateItems()
        {
            // Presets that are not custom are listed from the preset's own items, and the current
            // selection is restored afterwards.
            if (!View1_CustomPresetSelected())
            {
                List<Item> result = new List<Item>();

                // Pairs each selected (index, name) with every item of the preset and keeps pairs
                // with equal names, so the selection is rebuilt as new Item objects from the
                // preset's own index and name.
                List<Item> selectedItems = this.View1_GetSelectedItems(false)
                    .SelectMany(
                        selected => this.View1_GetSelectedPreset().Items,
                        (selected, presetItems) => new { selected, presetItems }
                        )
                        .Where(c => c.selected.Value == c.presetItems.Name)
                    .Select(c => new Item(c.presetItems.Index, c.presetItems.Name))
                    .ToList() ?? new List<Item>();

                // Keeps preset items whose name contains the search text, ignoring case. An empty
                // search box matches every item, because IndexOf with an empty string returns 0.
                List<Item> filteredSelectedItems = this.Presets?.GetItemsFrom(this.View1_GetSelectedPresetName())
                        ?.Where(i => i.Name.IndexOf(TAB1_ItemsSearchBox.Text, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        .ToList() ?? new List<Item>();

                result.AddRange(filteredSelectedItems);
                // Except removes selected items that are already in the filtered list, judged by
                // Item's equality, so a selected item that no longer matches the search is still
                // listed.
                result.AddRange(selectedItems.Except(filteredSelectedItems));

                this.View1_PopulateItemsList(result.OrderBy(i => i.Index).ToList());
                // Each restored selection sets SelectedIndex, which raises SelectedIndexChanged
                // and runs TAB1_ItemsListBox_SelectedIndexChanged. IndexOf also relies on Item's
                // equality.
                selectedItems.ForEach(i => this.TAB1_ItemsListBox.SelectedIndex = TAB1_ItemsListBox.Items.IndexOf(i));
            }
            else if(View1_CustomRectSelected())
            {
                // Custom rectangles list items named "0" to "n-1" from the item count, with
                // nothing selected.
                List<Item> customrectitems = new List<Item>();

                for (int i = 0; i < View1_GetNumItems(); i++)
                {
                    customrectitems.Add(new Item(index: i, name: i.ToString()));
                }

                this.View1_PopulateItemsList(customrectitems);
            }
            else if(View1_CustomHexSelected())
            {
                
            }
        }

        private void View1_LoadPresets(string filepath)
        {
            // The PresetCollection constructor reads the file, and its exceptions reach the
            // constructor's catch blocks. The drop-down lists the presets sorted by name.
            this.Presets = new PresetCollection(filepath);
            TAB1_PresetDropDown.Items.Clear();
            TAB1_PresetDropDown.Items.AddRange(this.Presets.Presets.OrderBy(p => p.Name).ToArray());

        }

        private void View1_InitializeController()
        {
            // Every change that affects the preview goes to the single
            // ItemSelectionChangedHandler; only loading and extracting have handlers of their own.
            this.exportController = new ExportController(this, ExportPalette, ExportPreviewPalette);

            this.View1_LoadRequested += exportController.LoadBINHandler;
            this.View1_ItemSelectionChanged += exportController.ItemSelectionChangedHandler;
            this.View1_PresetSelectionChanged += exportController.ItemSelectionChangedHandler;
            this.View1_SplitChecked += exportController.ItemSelectionChangedHandler;
            this.View1_SplitUnChecked += exportController.ItemSelectionChangedHandler;
            this.View1_WidthChanged += exportController.ItemSelectionChangedHandler;
            this.View1_NumItemsChanged += exportController.ItemSelectionChangedHandler;
            this.View1_ExtractRequested += exportController.ExtractRequestedHandler;

        }

        #endregion Privates

        #region Events

        /// <summary>
        /// Runs whenever tab 1's preset changes, in an order each step needs. The search box is
        /// cleared first so CalculateItems lists all items. The boxes are enabled and filled before
        /// the list is computed, so a custom rectangle lists the new item count. The split box then
        /// follows the new list. The controller is told last, and then the size warning is
        /// refreshed. Clearing a non-empty search box also raises TextChanged, which runs
        /// CalculateItems and notifies the controller once more.
        /// </summary>
        private void View1_SelectedIndexChangedHandler()
        {
            View1_ClearSearchBox();
            View1_UpdateCustomControlsVisibility();
            View1_LoadPresetValues();
            View1_CalculateItems();
            View1_UpdateSplitCheckBox();
            if (View1_CustomPresetSelected())
            {
                View1_CopyCustomItemSize();
                View1_CopyCustomItemNum();
            }

            View1_PresetSelectionChanged?.Invoke(disabled_preview);

            View1_UpdateSizeFormatWarning();
        }

        /// <summary>
        /// Compares the loaded file's length with the preset's ByteSize; for example, an 8192-byte
        /// file against a 4096-byte preset shows the icon. Throws when no preset is selected.
        /// </summary>
        private void View1_UpdateSizeFormatWarning()
        {
            long byteSize = View1_GetFileSize();
            long presetSize = this.View1_GetSelectedPreset().ByteSize;

            if (byteSize != presetSize)
            {
                TAB1_FormatWarningIcon.Image = warning_icon;
                ToolTip.SetToolTip(TAB1_FormatWarningIcon, _PRESET_SIZE_MISMATCH_WARNING);
                TAB1_FormatWarningIcon.Visible = true;
            }
            else
            {
                TAB1_FormatWarningIcon.Visible = false;
            }
        }

        /// <summary>
        /// Reuses the same icon box with the error image and its own tooltip; the next size check
        /// either replaces both or hides the box.
        /// </summary>
        private void View1_PushPresetFoundWarning()
        {
            TAB1_FormatWarningIcon.Image = error_icon;
            ToolTip.SetToolTip(TAB1_FormatWarningIcon, _PRESET_NOT_FOUND_WARNING_);
            TAB1_FormatWarningIcon.Visible = true;
        }
        #endregion Events
        #endregion IView1
        #region IView2

        #region Getters

        /// <summary>
        /// True when the entries table holds a BIN entry.
        /// </summary>
        public bool View2_BINExists()
        {
            return this.View2_Entries?.GetBINEntry() != null;
        }

        /// <summary>
        /// Key 0 holds the BIN; returns null when there is no BIN or no table.
        /// </summary>
        public string View2_GetBINPath()
        {
            return this.View2_Entries?.GetEntryAt(0)?.Filepath;
        }
        #endregion Getters
        #region Setters

        public void View2_PushEntry(string filePath, string itemName, uint offset)
        {
        }

        public void View2_RemoveEntry(string filePath)
        {
        }

        public void View2_PushPreviewImage(Bitmap bitmap)
        {
            // The picture box auto-sizes to the bitmap.
            TAB2_PreviewPictureBox.Image = bitmap;
        }

        public void View2_PushBinPath(string filepath)
        {
            TAB2_InjectionFilepathLabel.Text = filepath;
        }

        public void View2_PushPresets(string[] presetNames)
        {
        }

        public void View2_PushSelectedPreset(string presetName)
        {
        }

        public void View2_PushError(string error)
        {
            MessageBox.Show(text : error, caption: "Error", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
        }

        public void View2_PushConsoleMessage(string message)
        {
            if (TAB2_ConsoleBox != null)
            {
                // Unlike tab 1's console, each message here ends with a line break.
                TAB2_ConsoleBox.Text += message + "\n";
            }
        }

        /// <summary>
        /// Looks up the BIN entry's Name as a preset name; no BIN or a null name gives
        /// Rectangle.Empty.
        /// </summary>
        public Rectangle View2_GetBINDimensions()
        {
            var binEntry = this.View2_Entries.GetBINEntry();
            string bin_presetName = binEntry?.Name;

            if (bin_presetName == null)
            {
                return Rectangle.Empty;
            }
            else
            {
                return this.View2_GetPresetDimensions(bin_presetName);
            }
        }

        /// <summary>
        /// Gives the size of a whole file in the preset: the item width, and the item height times
        /// the number of item slots. For example, 32x16 items with MaxIndex 9 give 32x160. An
        /// unknown preset or an empty bounding box gives Rectangle.Empty.
        /// </summary>
        public Rectangle View2_GetPresetDimensions(string presetName)
        {
            Preset search = this.Presets.GetPresetFromName(presetName);
            BoundBox item_bb = search?.ItemDimensions?.BoundingBox ?? BoundBox.Empty;

            if (item_bb != BoundBox.Empty)
            {
                return new Rectangle(0, 0, (int)item_bb.Width, ((int)item_bb.Height) * (search.MaxIndex + 1));
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Uses the selected preset's full size when one is found. Otherwise the size grows from
        /// zero to cover every image entry, reading each bitmap from disk. The width becomes the
        /// widest bitmap, and the height the largest bitmap height plus that entry's offset
        /// converted to rows.
        /// </summary>
        public Rectangle View2_GetEntriesDimensions()
        {
            Rectangle dimensions = View2_GetPresetDimensions(View2_GetSelectedPresetName());

            if (dimensions != Rectangle.Empty)
            {
                return dimensions;
            }

            if (View2_Entries.Entries != null)
            {
                foreach (ImageEntry entry in View2_Entries.Entries.Where(e => e.Key > 0).Select(e => e.Value))   // Skip the first entry, that is used for the .BIN if present
                {
                    if (!string.IsNullOrEmpty(entry.Filepath))
                    {
                        using (Bitmap bitmap = new Bitmap(entry.Filepath))
                        {
                            dimensions.Width = bitmap.Width < dimensions.Width ? dimensions.Width : bitmap.Width;

                            // For hexagon presets, the offset is scaled by the ratio of
                            // bounding-box pixels to hexagon pixels before it becomes rows. For
                            // example, 100 and 80 pixels give 1.25, so offset 800 becomes 1000.
                            if(Presets.GetPresetFromName(View2_GetSelectedPresetName())?.Format == PresetFormat.Hexagon)
                            {
                                int pixelsInHex = (int)Presets.GetPresetFromName(View2_GetSelectedPresetName()).ItemDimensions.BoundingBox.TotalPixels;
                                int pixelsInBin = (int)Presets.GetPresetFromName(View2_GetSelectedPresetName()).ItemDimensions.TotalPixels;
                                float factor = 0;
                                try
                                {
                                    factor = (float)pixelsInHex / (float)pixelsInBin;
                                }
                                catch
                                {
                                    throw new DivideByZeroException("Hexagon area was null when drawing preview");
                                }
                                int bin_offset = (int)(factor * entry.Offset_index );
                                dimensions.Height = bitmap.Height + bin_offset / bitmap.Width < dimensions.Height ? dimensions.Height : bitmap.Height + bin_offset / bitmap.Width;

                            }
                            else
                            {
                                // Division binds before addition. For example, a bitmap 64 wide
                                // and 32 high at offset 2048 needs 32 + 2048 / 64 = 64 rows.
                                dimensions.Height = bitmap.Height + entry.Offset_index / bitmap.Width < dimensions.Height ? dimensions.Height : bitmap.Height + entry.Offset_index / bitmap.Width;

                            }
                        }

                    }
                }
            }

            return dimensions;
        }

        #endregion Setters
        /// <summary>
        /// Falls back to Rectangle when no preset is selected.
        /// </summary>
        public PresetFormat View2_GetPresetFormat()
        {
            return this.View2_GetSelectedPreset()?.Format ?? PresetFormat.Rectangle;
        }

        /// <summary>
        /// Returns null when no preset name matches the selection.
        /// </summary>
        public Preset View2_GetSelectedPreset()
        {
            if (Presets == null)
            {
                throw new ArgumentNullException("No preset collection found");
            }

            return this.Presets.Presets.Find(o => o.Name == View2_GetSelectedPresetName());
        }

        public void View2_PushBINFileSize(long byteSize)
        {
            // A size of 0 or less clears the number and leaves only "File length: ".
            this.TAB2_InjectionFileSizeLabel.Text = "File length: " + (byteSize > 0 ? byteSize + " bytes" : string.Empty);
        }

        public int View2_GetMaxIndex()
        {
            return View2_GetSelectedPreset().Items.Max(i => i.Index);
        }

        private void View2_SetItemSizeLabel(int byteSize)
        {
            TAB2_ItemSizeLabel.Text = "Item length: " + (byteSize == 0 ? "" : (byteSize + " bytes"));
        }
        #endregion IView2

        /// <summary>
        /// Private (also IView2) methods
        /// </summary>   

        private void View2_InitializeController()
        {
            // Tab 2's events are forwarded to the import controller, which receives the import
            // palettes.
            importController = new ImportController(this, ImportPalette, ImportPreviewPalette);

            View2_CommitRequested += importController.HandleCommit;
            View2_ItemsAdded += importController.HandleAddedEntries;
            View2_ItemRemoved += importController.HandleRemovedEntry;
            View2_BinFileSelected += importController.HandleLoadBin;
            View2_BinFileRemoved += importController.HandleRemovedBIN;
            View2_ItemsTableCleared += importController.HandleClearEntries;
            View2_ItemsOffsetChanged += importController.HandleOffsetsChanged;
            View2_PresetSelected += importController.HandleSelectedPreset;

        }

        private void View2_InitializeEntriesTable()
        {
            if (TAB2_EntriesTable_Contents != null)
            {
                // The table's events go to the View2_* handlers below, which adjust or forward
                // them.
                View2_Entries = new EntriesTable(table: TAB2_EntriesTable_Contents);
                View2_Entries.EntriesEmptied += View2_ItemsTableClearedHandler;
                View2_Entries.EntriesAdded += View2_ItemsAddedHandler;
                View2_Entries.EntryRemoved += View2_ItemRemovedHandler;
                View2_Entries.BIN_Added += View2_BinFileSelectedHandler;
                View2_Entries.BIN_Removed += View2_BinFileRemovedHandler;
                View2_Entries.OffsetsChanged += View2_ItemOffsetChangedHandler;
                // Removes the single 343-pixel row the designer gives the table, so it starts with
                // no rows.
                TAB2_EntriesTable_Contents.RowCount--;
                TAB2_EntriesTable_Contents.RowStyles.Clear();

            }

        }

        private bool View2_CustomPresetSelected()
        {
            if (View2_GetSelectedPresetName() == CUSTOM_RECT ||
                View2_GetSelectedPresetName() == CUSTOM_HEX
                )
            {
                return true;
            }

            return false;
        }

        private bool View2_CustomRectSelected()
        {
            if (View2_GetSelectedPresetName() == CUSTOM_RECT)
            {
                return true;
            }

            return false;
        }

        private bool View2_CustomHexSelected()
        {
            if (View2_GetSelectedPresetName() == CUSTOM_HEX)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Throws when presets are not loaded; otherwise the collection does the file-name match.
        /// </summary>
        public Preset View2_GetPresetFromFileName(string filepath)
        {
            if (this.Presets == null)
            {
                throw new NullReferenceException("No preset collection found");
            }

            return this.Presets.GetPresetFromFileName(filepath);
        }

        private string View2_GetSelectedPresetName()
        {
            // Returns an empty string, never null, when nothing is selected.
            return TAB2_PresetDropDown?.SelectedItem?.ToString() ?? "";
        }

        /// <summary>
        /// Classifies an image by its file name without extension. A preset must match first. Then,
        /// if an item of that preset matches, the result is an Item entry at the item's index.
        /// Failing that, a match for the whole preset gives a File entry at offset 0 named
        /// "&lt;preset&gt; WHOLE". Any other name becomes an unknown entry at 0, kept with its
        /// preset if one matched.
        /// </summary>
        private ImageEntry View2_ParseEntry(string filepath)
        {
            if (this.Presets == null)
            {
                throw new NullReferenceException("The presets collection was not found");
            }

            if (String.IsNullOrEmpty(filepath))
            {
                throw new ArgumentNullException();
            }

            var preset = Presets.MatchBMPPresetFileName(Path.GetFileNameWithoutExtension(filepath));
            if (preset != null)
            {
                var item = Presets.MatchBMPItemFileName(Path.GetFileNameWithoutExtension(filepath), "");

                if (item != null)
                {
                    return new ImageEntry(filepath, item.Name, ImageEntry.EntryType.Item, item.Index, preset);
                }

                if(Presets.MatchBMPItemFull( Path.GetFileNameWithoutExtension(filepath), preset.Name ) )
                {
                    return new ImageEntry(filepath, preset.Name + " WHOLE", ImageEntry.EntryType.File, 0, preset);
                }

                return new ImageEntry(filepath, _INVALID_ITEM_NAME_, ImageEntry.EntryType.File, 0, preset);
            }
            else
            {
                return new ImageEntry(filepath, _INVALID_ITEM_NAME_, ImageEntry.EntryType.File, 0, null);
            }

        }

        // To be used only when preset is changed
        private void ReparseEntries()
        {
            // Re-checks every image entry against the newly selected preset and skips key 0, the
            // BIN. An entry whose parsed preset is the selected one (compared with ==) keeps its
            // offset if above 0, otherwise takes the parsed item index, and its label gets the
            // parsed name. All other entries are marked unknown, with an explanatory tooltip.
            if (View2_Entries != null)
            {
                foreach (var entry in View2_Entries.Entries)
                {
                    int index = entry.Key;

                    if (index > 0)
                    {
                        ImageEntry current = entry.Value;
                        ImageEntry reparsed_entry = View2_ParseEntry(current.Filepath);
                        // Row controls by column, matching the header: column 2 is the item name
                        // label and column 3 the index up-down.
                        NumericUpDown updown = (NumericUpDown)View2_Entries.GetControlsFromIndex(index)[3];
                        Label label = (Label)View2_Entries.GetControlsFromIndex(index)[2];

                        if (reparsed_entry.Preset == this.View2_GetSelectedPreset())
                        {
                            int offset = current.Offset_index > 0 ? current.Offset_index : reparsed_entry.Offset_index;

                            if (offset != current.Offset_index)
                            {
                                // Written only when it differs, since setting Value raises
                                // ValueChanged.
                                updown.Value = offset;
                            }

                            label.Text = reparsed_entry.Name;
                            ToolTip.SetToolTip(label, "");
                        }
                        else
                        {
                            label.Text = _INVALID_ITEM_NAME_;
                            ToolTip.SetToolTip(label, "This entry does not match any known item in the selected preset.\n");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates all potential bmp entries 
        /// </summary>
        private bool View2_ValidateBMPFormat(string filepath)
        {
            // Rejects missing and empty files before GDI+ is asked to decode them.
            if (!File.Exists(filepath))
            {
                return false;
            }

            FileInfo fileInfo = new FileInfo(filepath);

            if (fileInfo.Length == 0)
            {
                return false;
            }

            // Despite the names, isBmp is also set for PNG. Loading the file with new Bitmap
            // throws on content that is not an image, and such a file is not valid.
            bool is8bit = false, isBmp = false;
            Bitmap loaded;

            try
            {
                loaded = new Bitmap(filepath);
            }
            catch (ArgumentException)
            {
                return false;
            }

            // Disposing releases the lock on the file that new Bitmap(path) holds.
            using (Bitmap image = loaded)
            {
                if (image != null)
                {
                    if (image.RawFormat.Equals(ImageFormat.Bmp))
                    {
                        isBmp = true;
                    }
                    if (image.RawFormat.Equals(ImageFormat.Png))
                    {
                        isBmp = true;
                    }
                    if (image.PixelFormat == PixelFormat.Format8bppIndexed)
                    {
                        is8bit = true;
                    }
                    is8bit = true;
                }
            }

            return (is8bit && isBmp);
        }

        private void View2_LoadPresets(string filepath)
        {
            // Reuses the collection tab 1 already loaded, and reads the file only if none exists
            // yet.
            this.Presets = this.Presets ?? new PresetCollection(filepath);
            TAB2_PresetDropDown.Items.Clear();
            TAB2_PresetDropDown.Items.AddRange(this.Presets.Presets.OrderBy(p => p.Name).ToArray());
        }

        #region View2_Events
        /// <summary>
        /// Updates the item-size label before the import controller is told about the new preset.
        /// </summary>
        private void View2_PresetSelectedHandler(string presetName)
        {
            View2_SetItemSizeLabel(GetPresetItemSize(View2_GetSelectedPresetName()));
            View2_PresetSelected?.Invoke(presetName);
        }

        private void View2_ItemsAddedHandler(UpdatedEntriesArgs args)
        {
            try
            {
                if (this.View2_GetSelectedPreset() != null)
                {
                    // Passes the selected preset's item byte size to args.add_offset before the
                    // import controller gets the args; with no preset, the args go on unchanged.
                    // Offset changes go through the same step.
                    args.add_offset((int)this.View2_GetSelectedPreset()?.ItemByteSize);
                }

                View2_ItemsAdded?.Invoke(args);
            }
            catch
            {
                throw;
            }
        }

        private void View2_ItemRemovedHandler(int index)
        {
            View2_ItemRemoved?.Invoke(index);
        }

        private void View2_ItemsTableClearedHandler()
        {
            // When no image and no BIN remain, the tab 2 preset is cleared. That raises
            // SelectedIndexChanged, which reparses the entries with no preset.
            if (View2_EmptyEntriesAndBIN())
            {
                TAB2_PresetDropDown.SelectedItem = null;
            }
            View2_ItemsTableCleared?.Invoke();
        }

        private void View2_ItemOffsetChangedHandler(UpdatedEntriesArgs args)
        {
            if (this.View2_GetSelectedPreset() != null)
            {
                args.add_offset((int)this.View2_GetSelectedPreset().ItemByteSize);
            }

            View2_ItemsOffsetChanged?.Invoke(args);
        }

        private void View2_BinFileSelectedHandler(string s)
        {
            try
            {
                View2_BinFileSelected?.Invoke(s);
            }
            catch
            {
                throw;
            }
        }

        private void View2_BinFileRemovedHandler()
        {
            View2_BinFileRemoved?.Invoke();
        }

        private void View2_CommitRequestedHandler(string filepath)
        {
            View2_CommitRequested?.Invoke(filepath);
        }

        private string View2_GetBINLabel()
        {
            return TAB2_InjectionFilepathLabel.Text;
        }


        public bool View2_EmptyEntriesAndBIN()
        {
            // True when the table is missing or empty and the BIN path label is blank; the BIN is
            // judged by its label.
            return (View2_Entries?.IsEmpty(false) ?? true) && string.IsNullOrEmpty(this.View2_GetBINLabel());
        }
        #endregion

        #region View1_Event_Handlers

        private void TAB1_SelectBinDialogButton_Click(object sender, EventArgs e)
        {
            // The file is processed in the dialog's FileOk handler, not from ShowDialog's result.
            this.TAB1_BINOpenFileDialog.InitialDirectory = Export_LoadDialog_LastPath;
            this.TAB1_BINOpenFileDialog.ShowDialog();
        }

        private void TAB1_BINOpenFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(this.TAB1_BINOpenFileDialog.FileName))
            {
                Export_LoadDialog_LastPath = Path.GetDirectoryName(this.TAB1_BINOpenFileDialog.FileName);
            }

            // Unchecks split with the preview paused, so the resulting CheckedChanged event
            // carries true; the controller then loads the file.
            this.PausePreview();
            this.TAB1_SplitCheckBox.Checked = false;
            this.ResumePreview();

            try
            {
                View1_LoadRequested?.Invoke(TAB1_BINOpenFileDialog.FileName);
            }
            catch
            {
                throw;
            }
        }

        private void TAB1_ExtractButton_Click(object sender, EventArgs e)
        {
            // Checks for a file first, then for a preset. In split mode a folder is picked and
            // everything is exported at once; otherwise a save dialog opens, and its FileOk
            // handler does the export.
            if (this.view1_filepath == null)
            {
                this.View1_PushError("Select a BIN file first.");
            }
            else if (this.View1_GetSelectedPreset() == null)
            {
                this.View1_PushError("Select a Preset first.");
            }
            else if (this.View1_GetSplit())
            {
                // The separator and space suffix matches the one in View1_GetBMPMassFolderPath. It
                // is skipped when there is no saved path.
                TAB1_BMPMassFolderDialog.SelectedPath = Export_SaveDialog_LastPath + (Export_SaveDialog_LastPath == string.Empty ? "" : Path.DirectorySeparatorChar + " ");


                ExtractArgs args = new ExtractArgs(
                    path: View1_GetBMPMassFolderPath(), 
                    save_mode : ExtractArgs.SaveMode.MassExtract,
                    format: Export_Last_Format);
                // Raised without a null check; the constructor's subscription provides the
                // handler. A cancelled folder dialog passes a null path.
                View1_ExtractRequested(sender: this, e: args);
            }
            else
            {
                TAB1_BMPSaveFileDialog.InitialDirectory = Export_SaveDialog_LastPath;
                // The suggested name is the preset id padded to two characters, then "FUL_", the
                // preset name and the format in upper case. For example, id "3", name "Faces" and
                // PNG give "03FUL_Faces.PNG".
                TAB1_BMPSaveFileDialog.FileName = View1_GetSelectedPresetId().PadLeft(2,'0') + "FUL_" + View1_GetSelectedPresetName() + "." + Export_Last_Format.ToString().ToUpper();
                // FilterIndex is 1-based and follows the designer's filter, where 1 is Bitmap and
                // 2 is PNG.
                TAB1_BMPSaveFileDialog.FilterIndex = Export_Last_Format == ImageFormat.Bmp ? 1 : 2;
                this.TAB1_BMPSaveFileDialog.ShowDialog();
            }
        }

        private void TAB1_BMPSaveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // The chosen extension decides the format, which is remembered. Setting the combo
            // raises its change handler, which stores the same value.
            Export_Last_Format = TAB1_ImageFormatFromFilename(TAB1_BMPSaveFileDialog.FileName);
            TAB1_ExportFormatCombo.SelectedValue = Export_Last_Format;

            View1_ExtractRequested?.Invoke(this, new ExtractArgs(TAB1_BMPSaveFileDialog.FileName, ExtractArgs.SaveMode.SingleFile, format: Export_Last_Format));
            
            if (!String.IsNullOrEmpty(this.TAB1_BMPSaveFileDialog.FileName))
            {
                // The folder is remembered only after the export request returns.
                Export_SaveDialog_LastPath = Path.GetDirectoryName(this.TAB1_BMPSaveFileDialog.FileName);
            }
        }

        /// <summary>
        /// List box _Items to extract_
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TAB1_ItemsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the split state, then updates the split box with the preview paused, so any
            // split events raised carry true. If the state changed, the matching split event is
            // raised once more. After resuming, one selection event is raised with false.
            bool checkbox_state = this.TAB1_SplitCheckBox.Checked;
            PausePreview();
            View1_UpdateSplitCheckBox();

            if(checkbox_state != TAB1_SplitCheckBox.Checked)
            {
                if(TAB1_SplitCheckBox.Checked)
                {
                    View1_SplitChecked?.Invoke(disabled_preview);
                }
                else
                {
                    View1_SplitUnChecked?.Invoke(disabled_preview);

                }
            }

            ResumePreview();
            View1_ItemSelectionChanged?.Invoke(disabled_preview);
        }

        /// <summary>
        /// Format preset drop-down box
        /// </summary>
        private void TAB1_PresetDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            View1_SelectedIndexChangedHandler();
        }

        private void TAB1_CustomWidthUpDown_ValueChanged(object sender, EventArgs e)
        {
            // For custom presets, the preset is rebuilt from the boxes before the event is raised,
            // so it already holds the new size; the list is recomputed afterwards.
            if (View1_CustomPresetSelected())
            {
                View1_CopyCustomItemSize();
                View1_CopyCustomItemNum();
            }


            View1_WidthChanged?.Invoke(disabled_preview);
            View1_CalculateItems();
        }

        private void TAB1_NumItemsUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (View1_CustomPresetSelected())
            {
                View1_CopyCustomItemSize();
                View1_CopyCustomItemNum();

            }

            View1_NumItemsChanged?.Invoke(disabled_preview);
            View1_CalculateItems();
        }

        private void TAB1_SplitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (TAB1_SplitCheckBox.Checked)
            {
                View1_SplitChecked?.Invoke(disabled_preview);
            }
            else
            {
                View1_SplitUnChecked?.Invoke(disabled_preview);
            }
        }

        private void TAB1_PrefixTextBox_TextChanged(object sender, EventArgs e)
        {
            
            View1_CalculateItems();
        }
        #endregion View1_Event_Handlers

        private void TAB1_InitializeFormatBox()
        {
            // Binding the DataSource selects the first row and raises SelectedIndexChanged;
            // freeze_format keeps that from overwriting Export_Last_Format before the persisted
            // value is selected.
            freeze_format = true;
            DataTable data = new DataTable();
            data.Columns.AddRange(new DataColumn[2] { new DataColumn("Format Name", typeof(string)), new DataColumn("Format", typeof(ImageFormat)) });
            data.Rows.Add(ImageFormat.Bmp.ToString(), ImageFormat.Bmp);
            data.Rows.Add(ImageFormat.Png.ToString(), ImageFormat.Png);
            this.TAB1_ExportFormatCombo.DisplayMember = "Format Name";
            this.TAB1_ExportFormatCombo.ValueMember = "Format";
            this.TAB1_ExportFormatCombo.DataSource = data;
            // Matching uses ImageFormat equality, which compares the format's GUID.
            TAB1_ExportFormatCombo.SelectedValue = Export_Last_Format;
            freeze_format = false;
        }

        /// <summary>
        /// Maps the extension, ignoring case, to Bmp or Png, so "x.PNG" gives Png. Any other
        /// extension, no extension, or an empty name gives Bmp.
        /// </summary>
        private  ImageFormat TAB1_ImageFormatFromFilename(string filename)
        {

            if(!string.IsNullOrEmpty(filename))
            {
                if(Path.GetExtension(filename).ToLower() == "." + ImageFormat.Bmp.ToString().ToLower() )
                {
                    return ImageFormat.Bmp;
                }
                else if (Path.GetExtension(filename).ToLower() == "." + ImageFormat.Png.ToString().ToLower())
                {
                    return ImageFormat.Png;
                }
            }

            return ImageFormat.Bmp;
        }

        #region View2_Event_Handlers

        private void TAB2_SelectBMPButton_Click(object sender, EventArgs e)
        {
            TAB2_BMPOpenFileDialog.InitialDirectory = Import_LoadBMP_LastPath;
            TAB2_BMPOpenFileDialog.ShowDialog();
        }



        /// <summary>
        /// Processes every chosen file. The last file's folder is remembered; invalid images get an
        /// error box and are skipped, and the rest are parsed. An entry is reset to unknown at
        /// offset 0 when it has no preset or a different preset is selected. Otherwise its preset
        /// becomes tab 2's selection, which raises SelectedIndexChanged and reparses the existing
        /// entries, and later files are compared with that choice. Valid entries are added sorted
        /// by offset.
        /// </summary>
        private void TAB2_BMPOpenFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                List<ImageEntry> parsedEntries = new List<ImageEntry>();


                foreach (var filepath in TAB2_BMPOpenFileDialog.FileNames)
                {
                    if (!String.IsNullOrEmpty(filepath))
                    {
                        Import_LoadBMP_LastPath = Path.GetDirectoryName(filepath);

                    }

                    if (View2_ValidateBMPFormat(filepath))
                    {
                        ImageEntry entry = View2_ParseEntry(filepath);

                        if (entry != null)
                        {
                            if ((this.View2_GetSelectedPreset() != null && this.View2_GetSelectedPreset() != entry.Preset) || entry.Preset == null)
                            {
                                entry.Offset_index = 0;
                                entry.Name = _INVALID_ITEM_NAME_;
                            }
                            else if (entry.Preset != null)
                            {
                                this.TAB2_PresetDropDown.SelectedItem = entry.Preset;
                            }

                            parsedEntries.Add(entry);
                        }
                    }
                    else
                    {
                        View2_PushError(error: _IMAGE_FORMAT_ERROR + "\n" + filepath);
                    }
                }

                parsedEntries = parsedEntries.OrderBy(x => x.Offset_index).ToList();
                View2_Entries.AddEntries(entries: parsedEntries, tooltip:ToolTip);
            }
            catch
            {
                throw;
            }
        }

        private void TAB2_InjectionButton_Click(object sender, EventArgs e)
        {
            this.TAB2_BINOpenFileDialog.InitialDirectory = Import_LoadBIN_LastPath;
            this.TAB2_BINOpenFileDialog?.ShowDialog();
        }

        private void TAB2_BINOpenFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(this.TAB2_BINOpenFileDialog.FileName))
            {
                Import_LoadBIN_LastPath = Path.GetDirectoryName(this.TAB2_BINOpenFileDialog.FileName);
            }

            // The BIN's preset comes from its file name; the entry's name is that preset's
            // FileName, or empty when no preset matches.
            ImageEntry binEntry = new ImageEntry(
                TAB2_BINOpenFileDialog.FileName, 
                name: Presets.GetPresetFromFileName(Path.GetFileName(TAB2_BINOpenFileDialog.FileName))?.FileName ?? "",
                ImageEntry.EntryType.File, 
                0,
                Presets.GetPresetFromFileName(Path.GetFileName(TAB2_BINOpenFileDialog.FileName))
            );

            try
            {
                // A BIN is inserted only if its length is above 0, and an empty file is ignored
                // without a message. ArgumentException and FormatException raised while reading it
                // are shown as error boxes.
                if (binEntry != null && new BINFileHandler(binEntry.Filepath).Length > 0)
                {
                    // Selecting the preset first raises SelectedIndexChanged and reparses the
                    // image entries; a null lookup clears the selection.
                    this.TAB2_PresetDropDown.SelectedItem = Presets?.GetPresetFromFileName(Path.GetFileName(TAB2_BINOpenFileDialog.FileName));
                    this.View2_Entries.InsertBIN(binEntry);
                }
            }
            catch (ArgumentException m)
            {
                View2_PushError(m.Message);
            }
            catch (FormatException m)
            {
                View2_PushError(m.Message);
            }
        }


        private void TAB2_EntriesRemoveAllButton_Click(object sender, EventArgs e)
        {
            this.View2_Entries.ClearEntries();
        }

        private void TAB2_PresetDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {

            View2_PresetSelectedHandler(View2_GetSelectedPresetName());
            ReparseEntries();

        }


        private void TAB2_InjectionRemoveButton_Click(object sender, EventArgs e)
        {
            // Clears the BIN entry, its path label and its size label; when nothing else is left,
            // the preset selection is cleared too.
            View2_Entries.RemoveBIN();
            View2_PushBinPath(null);
            View2_PushBINFileSize(0);

            if (View2_EmptyEntriesAndBIN())
            {
                this.TAB2_PresetDropDown.SelectedItem = null;
            }
        }

        private void TAB2_ExportButton_Click(object sender, EventArgs e)
        {
            // The suggested save name is the BIN's file name from the label, or the selected
            // preset's FileName when a preset is chosen.
            string filepath = TAB2_InjectionFilepathLabel.Text;
            string filename = Path.GetFileName(filepath);
            if (View2_GetSelectedPreset() != null)
            {
                filename = Path.GetFileName(View2_GetSelectedPreset().FileName);

            }

            TAB2_SaveBINDialog.FileName = filename;

            TAB2_SaveBINDialog.InitialDirectory = Import_SaveDialog_LastPath;
            this.TAB2_SaveBINDialog.ShowDialog();

        }

        #endregion View2_Event_Handlers

        private void TAB2_SaveBINDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                // Commits first; the folder is remembered only if the commit does not throw.
                View2_CommitRequestedHandler(this.TAB2_SaveBINDialog.FileName);

                if (!String.IsNullOrEmpty(this.TAB2_SaveBINDialog.FileName))
                {
                    Import_SaveDialog_LastPath = Path.GetDirectoryName(this.TAB2_SaveBINDialog.FileName);
                }
            }
            catch (Exception)
            {
                throw;

            }
        }

        protected void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the last folders and the export format; each of the two calls saves the
            // settings.
            SavePathsSettings();
            SaveLastFormats();
        }

        private void MainTab_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void TAB1_ExportFormatCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while TAB1_InitializeFormatBox is binding the combo.
                if(!freeze_format)
                {
                    Export_Last_Format = (ImageFormat)TAB1_ExportFormatCombo.SelectedValue;
                }
            }
            catch
            {
                throw;
            }
        }

        private void TAB1_ItemsSearchBox_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the list for the new text, updates the split box, and notifies the
            // controller with the current pause flag.
            View1_CalculateItems();
            View1_UpdateSplitCheckBox();
            View1_ItemSelectionChanged?.Invoke(obj: disabled_preview);
        }

        private void TAB1_ItemsSearchBox_KeyUp(object sender, EventArgs e)
        {

        }
    }
}
