/*
 * Stands in for both views a controller talks to. Errors are collected in a list, display calls do
 * nothing, and getters return fixed values or the public fields a test sets before calling the
 * controller. This lets ExportController and ImportController run without a window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CalroNor.Tests
{
    /// <summary>
    /// A view for the controllers alone, which records the errors they report instead of showing
    /// them in a message box.
    /// </summary>
    class FakeView : IView1, IView2
    {
        /// <summary>
        /// Both PushError methods add to this list, so it holds the errors from either view in the
        /// order they were reported.
        /// </summary>
        public List<string> Errors = new List<string>();
        /// <summary>
        /// Returned unchanged by View1_GetWidth, View1_GetHeight and View1_GetItemLength; each is
        /// zero unless a test sets it.
        /// </summary>
        public long Width, Height, ItemLength;
        /// <summary>
        /// Returned by View1_GetPresetDimensions; a test sets it to the sheet size it wants.
        /// </summary>
        public Rect Dimensions;

#pragma warning disable 67
        /// <summary>
        /// These events are declared to satisfy the interfaces but never raised, which is why
        /// warning 67 is switched off around them.
        /// </summary>
        public event Action<string> View1_LoadRequested;
        public event EventHandler<ExtractArgs> View1_ExtractRequested;
        public event Action<bool> View1_WidthChanged;
        public event Action<bool> View1_NumItemsChanged;
        public event Action<bool> View1_ItemSelectionChanged;
        public event Action<bool> View1_SplitChecked;
        public event Action<bool> View1_SplitUnChecked;
        public event Action<bool> View1_PresetSelectionChanged;
        public event Action<UpdatedEntriesArgs> View2_ItemsAdded;
        public event Action<string> View2_PresetSelected;
        public event Action<int> View2_ItemRemoved;
        public event Action View2_ItemsTableCleared;
        public event Action<UpdatedEntriesArgs> View2_ItemsOffsetChanged;
        public event Action<string> View2_BinFileSelected;
        public event Action View2_BinFileRemoved;
        public event Action<string> View2_CommitRequested;
#pragma warning restore 67

        public void View1_PushError(string error) { Errors.Add(error); }
        public void View2_PushError(string error) { Errors.Add(error); }

        /// <summary>
        /// The display methods do nothing, so a test sees only the errors.
        /// </summary>
        public void View1_ShowFilePath(string filePath) { }
        public void View1_ShowFileSize(long fileSize) { }
        public void View1_ShowValidWidths(List<long> widths) { }
        public void View1_ShowPreviewImages(List<Bitmap> images) { }
        public void View1_PushConsoleMessage(string output) { }
        public void View1_PushPresets(List<Preset> presets) { }
        public void View1_SelectPreset(string filename) { }
        /// <summary>
        /// No preset is ever reported as selected, yet the preset id is always "1".
        /// </summary>
        public string View1_GetSelectedPresetName() { return null; }
        public string View1_GetSelectedPresetId() { return "1"; }
        public int View1_GetMaxIndex() { return 0; }
        public Rect View1_GetPresetDimensions() { return Dimensions; }
        public string View1_GetBMPIndividualFilePath() { return null; }
        public string View1_GetBMPMassFolderPath() { return null; }
        public int View1_GetNumItems() { return 0; }
        /// <summary>
        /// An empty dictionary, so no item counts as selected.
        /// </summary>
        public Dictionary<int, string> View1_GetSelectedItems(bool noneisall = true) { return new Dictionary<int, string>(); }
        /// <summary>
        /// Split is always off.
        /// </summary>
        public bool View1_GetSplit() { return false; }
        public long View1_GetWidth() { return Width; }
        public long View1_GetHeight() { return Height; }
        public long View1_GetFileSize() { return 0; }
        public long View1_GetItemLength() { return ItemLength; }
        public PresetFormat View1_GetPresetFormat() { return PresetFormat.Rectangle; }

        /// <summary>
        /// The View2 side likewise ignores what it is shown, and its getters answer with null,
        /// zero, empty rectangles or false.
        /// </summary>
        public void View2_PushEntry(string filePath, string itemName, uint offset) { }
        public void View2_RemoveEntry(string filePath) { }
        public void View2_PushPreviewImage(Bitmap bitmap) { }
        public void View2_PushBinPath(string filepath) { }
        public void View2_PushPresets(string[] presetNames) { }
        public void View2_PushSelectedPreset(string presetName) { }
        public void View2_PushConsoleMessage(string message) { }
        public void View2_PushBINFileSize(long byteSize) { }
        public Preset View2_GetPresetFromFileName(string filepath) { return null; }
        public Rectangle View2_GetEntriesDimensions() { return Rectangle.Empty; }
        public Rectangle View2_GetBINDimensions() { return Rectangle.Empty; }
        public Rectangle View2_GetPresetDimensions(string presetName) { return Rectangle.Empty; }
        public int View2_GetMaxIndex() { return 0; }
        public bool View2_BINExists() { return false; }
        public string View2_GetBINPath() { return null; }
        public PresetFormat View2_GetPresetFormat() { return PresetFormat.Rectangle; }
        public Preset View2_GetSelectedPreset() { return null; }
        /// <summary>
        /// The entries and the base .BIN are always reported as empty.
        /// </summary>
        public bool View2_EmptyEntriesAndBIN() { return true; }
    }
}
