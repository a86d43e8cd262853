/*
 * Defines the contracts of two views that another component drives. Each interface groups three
 * kinds of members: events the view raises, push methods that hand it data, errors and console
 * text to display, and pull methods that read its current selections and sizes. IView1 deals in
 * file paths, preview images and item selections. IView2 deals in table entries with offsets, a
 * BIN file and its preset. Both views report a PresetFormat.
 */
using CalroNor;
using CalroNor.Controllers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace CalroNor
{
    /// <summary>
    /// Events carry a path, ExtractArgs or a bool. Pull methods return sizes as long and preset
    /// dimensions as Rect.
    /// </summary>
    public interface IView1
    {
        #region events
        event Action<string> View1_LoadRequested;
        event EventHandler<ExtractArgs> View1_ExtractRequested;
        event Action<bool> View1_WidthChanged;
        event Action<bool> View1_NumItemsChanged;
        event Action<bool> View1_ItemSelectionChanged;
        event Action<bool> View1_SplitChecked;
        event Action<bool> View1_SplitUnChecked;
        event Action<bool> View1_PresetSelectionChanged;
        #endregion
        #region pushmethods
        void View1_ShowFilePath(string filePath);
        void View1_ShowFileSize(long fileSize);
        void View1_ShowValidWidths(List<long> widths);
        void View1_ShowPreviewImages(List<Bitmap> images);
        void View1_PushError(string error);
        void View1_PushConsoleMessage(string output);
        void View1_PushPresets(List<Preset> presets);
        void View1_SelectPreset(string filename);
        #endregion
        #region pullmethods
        string View1_GetSelectedPresetName();
        string View1_GetSelectedPresetId();
        int View1_GetMaxIndex();
        Rect View1_GetPresetDimensions();
        string View1_GetBMPIndividualFilePath();
        string View1_GetBMPMassFolderPath();
        int View1_GetNumItems();
        /// <summary>
        /// When omitted, noneisall is true; the result maps int keys to strings.
        /// </summary>
        Dictionary<int, string> View1_GetSelectedItems(bool noneisall = true);
        bool View1_GetSplit();
        long View1_GetWidth();
        long View1_GetHeight();
        long View1_GetFileSize();
        long View1_GetItemLength();
        PresetFormat View1_GetPresetFormat();
        #endregion
    }

    /// <summary>
    /// Unlike IView1, this view returns dimensions as System.Drawing Rectangle values, and a preset
    /// can be looked up by file path or by name.
    /// </summary>
    public interface IView2
    {
        #region events
        event Action<UpdatedEntriesArgs> View2_ItemsAdded;
        event Action<string> View2_PresetSelected;
        event Action<int> View2_ItemRemoved;
        event Action View2_ItemsTableCleared;
        event Action<UpdatedEntriesArgs> View2_ItemsOffsetChanged;
        event Action<string> View2_BinFileSelected;
        event Action View2_BinFileRemoved;
        event Action<string> View2_CommitRequested;
        #endregion
        #region pushmethods
        void View2_PushEntry(string filePath, string itemName, uint offset);
        void View2_RemoveEntry(string filePath);
        void View2_PushPreviewImage(Bitmap bitmap);
        void View2_PushBinPath(string filepath);
        void View2_PushPresets(string[] presetNames);
        void View2_PushSelectedPreset(string presetName);
        void View2_PushError(string error);
        void View2_PushConsoleMessage(string message);
        void View2_PushBINFileSize(long byteSize);
        #endregion
        #region pullmethods
        Preset View2_GetPresetFromFileName(string filepath);
        Rectangle View2_GetEntriesDimensions();
        Rectangle View2_GetBINDimensions();
        Rectangle View2_GetPresetDimensions(string presetName);
        int View2_GetMaxIndex();
        bool View2_BINExists();
        string View2_GetBINPath();
        PresetFormat View2_GetPresetFormat();
        Preset View2_GetSelectedPreset();
        bool View2_EmptyEntriesAndBIN();
        #endregion
    }
}
