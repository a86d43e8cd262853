/*
 * Builds a new BIN image in an OutputBuffer from a base layer plus one layer per imported bitmap,
 * and keeps the view's preview in step with it. The base layer is either a loaded BIN file or a
 * zero-filled block. Each view event maps to a buffer operation and then to PushImage. PushImage
 * fills the buffer from its layers, converts a hex layout to rectangles and renders it with the
 * preview palette. Because the buffer's UpdatedEntries event is also wired to PushImage, any
 * buffer change re-renders the preview. HandleCommit writes the composed buffer to disk.
 */
using CalroNor;
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CalroNor.Controllers {
    internal class ImportController {

        /// <summary>
        /// Starts empty, so the first selection of a named preset always rebuilds the base layer.
        /// </summary>
        private string old_presetname;
        private readonly IView2 view2;
        private ColorPalette palette;
        private ColorPalette importPalette;
        private ColorPalette importPreviewPalette;
        public BINFileHandler binInjectee;

        /// <summary>
        /// Created with the parameterless constructor, so it starts in resizable mode with no base
        /// content until a base layer is inserted.
        /// </summary>
        public OutputBuffer _outputBuffer;


        public ImportController(IView2 view2, ColorPalette importPalette, ColorPalette importPreviewPalette) {
            this.view2 = view2 ?? throw new ArgumentNullException("BIN converter view not defined");
            _outputBuffer = new OutputBuffer();
            // Every buffer mutation that raises UpdatedEntries re-renders the preview through this
            // subscription.
            _outputBuffer.UpdatedEntries += UpdatedBufferHandler;
            old_presetname = "";
            this.importPalette = importPalette;
            this.importPreviewPalette = importPreviewPalette;
        }

        #region Buffer layer operations

        // Insert blank base layer of fixed size
        private void InsertBlankBaseLayer(int length) { using (MemoryStream emptyStream = new MemoryStream()) { emptyStream.SetLength(length); _outputBuffer.InsertBaseLayer(emptyStream); } }

        /// <summary>
        /// FormatLayer changes nothing when the id is unknown or the format equals the layer's raw
        /// format.
        /// </summary>
        private void ChangeEntryFormat(int entryId, PresetFormat format) { _outputBuffer.FormatLayer(format, entryId); }

        /// <summary>
        /// The bitmap is mapped to indexed bytes with the import palette. InsertAt copies those
        /// bytes into its own stream before the using blocks dispose the originals, and the insert
        /// raises UpdatedEntries.
        /// </summary>
        public void AddEntry(string filepath, int offset, int id, PresetFormat format = PresetFormat.Rectangle) { using (Bitmap bmp = new Bitmap(filepath)) { using (MemoryStream stream = new MemoryStream(BitmapConverter.BitmapToByte(bmp, importPalette))) { if (stream != null) _outputBuffer.InsertAt(stream, offset, id, format, false); } } }

        #endregion

        #region Association handlers with the view

        /// <summary>
        /// Each layer is first stored in its own preset's format, then re-rendered in the view's
        /// current preset format, so all layers follow the preset selected now.
        /// </summary>
        public void HandleAddedEntries(UpdatedEntriesArgs args) { foreach (KeyValuePair<int, ImageEntry> entry in args.entries) { AddEntry(entry.Value.Filepath, entry.Value.Offset_index, entry.Key, entry.Value.Preset.Format); ChangeEntryFormat(entry.Key, view2.View2_GetPresetFormat()); } PushImage(); }

        /// <summary>
        /// An unknown id removes nothing, but the update event and the preview still fire.
        /// </summary>
        public void HandleRemovedEntry(int index) { _outputBuffer.RemoveLayerByID(index); PushImage(); }

        /// <summary>
        /// On BIN file load
        /// </summary>
        /// <param name="filepath"></param>
        public void HandleLoadBin(string filepath) {

            // Thrown outside the try, so it reaches the caller rather than the view's error
            // display.
            if (string.IsNullOrEmpty(filepath)) {
                throw new ArgumentNullException("BIN file argument was empty.");
            }

            try {

                // The buffer length is pushed after the null check, so a null stream is skipped.
                MemoryStream buffer = new BINFileHandler(filepath)?.GetStream();

                // Inserting the file as the base fixes the buffer to the file's length, so later
                // layers are clipped to it.
                if (buffer != null) {
                    view2.View2_PushBINFileSize(buffer.Length);
                    _outputBuffer.InsertBaseLayer(buffer);
                    view2.View2_PushBinPath(filepath);
                }
            }
            catch (FileNotFoundException) { view2?.View2_PushError("Couldn't find the file."); }
            catch (FileLoadException) { view2?.View2_PushError("Couldn't load the file."); }
            catch (ArgumentNullException ane) { view2?.View2_PushError(ane.Message); }
            catch (FormatException fe) { view2?.View2_PushError(fe.Message); }
            catch (ArgumentException ae) { view2?.View2_PushError(ae.Message); }

            // Runs even after a failed load, showing whatever the buffer already holds.
            PushImage();
        }

        /// <summary>
        /// On preset select load
        /// </summary>
        /// <param name="presetName"></param>
        public void HandleSelectedPreset(string presetName) {
            
            // Re-buffer if not matching
            if (old_presetname != presetName) {
                // Changed format layer
                _outputBuffer.FormatLayers(view2.View2_GetPresetFormat());

                // Dimensions
                Rectangle dimensions = view2.View2_GetPresetDimensions(presetName);
                // The base is one byte per pixel, so a 64 × 32 preset gives 2048 bytes.
                int length = dimensions.Width * dimensions.Height;

                // Subtract padding here from the hex grid by converting it directly
                if (view2.View2_GetPresetFormat() == PresetFormat.Hexagon) {

                    // Bit mask
                    length = BitmapConverter.RectToHex(new byte[length], new Hex().BitMask).Length;
                }

                // In case base layer has somehow went missing, insert a blank entry. The file's
                // first bytes fill the base of the preset's length, and a shorter file leaves zeros.
                if (view2.View2_BINExists() && !string.IsNullOrEmpty(view2.View2_GetBINPath()))
                    using (FileStream fs = new FileStream(view2.View2_GetBINPath(), FileMode.Open, FileAccess.Read)) { using (MemoryStream baseLayer = new MemoryStream()) { baseLayer.SetLength(length); fs.Read(baseLayer.GetBuffer(), 0, length); _outputBuffer.InsertBaseLayer(baseLayer); } }
                else
                    InsertBlankBaseLayer(length);
            }
            // Recorded even when unchanged, and PushImage runs in both cases.
            old_presetname = presetName;
            PushImage();
        }

        public void HandleRemovedBIN() {
            // Removing the base switches the buffer to resizable mode, where it grows to fit its
            // layers.
            _outputBuffer.RemoveBaseLayer();

            // Insert a blank base layer sized to the selected preset
            if (!view2.View2_EmptyEntriesAndBIN() && view2.View2_GetSelectedPreset() != null)
            {
                // When the view still has entries or a BIN and a preset is selected, a zero-filled
                // base of the preset's size restores fixed mode. Layers then stay clipped to the
                // preset instead of growing the buffer.
                string presetName = view2.View2_GetSelectedPreset().Name;

                // Dimensions
                Rectangle dimensions = view2.View2_GetPresetDimensions(presetName);
                int length = dimensions.Width * dimensions.Height;

                // Subtract padding here from the hex grid by converting it directly
                if (view2.View2_GetPresetFormat() == PresetFormat.Hexagon)
                {

                    // Bit mask
                    length = BitmapConverter.RectToHex(new byte[length], new Hex().BitMask).Length;
                }
                InsertBlankBaseLayer(length);
            }
            // Runs whether or not a blank base was inserted.
            PushImage();
        }

        /// <summary>
        /// ClearLayers raises UpdatedEntries, which reaches PushImage through UpdatedBufferHandler,
        /// so no explicit call is needed here.
        /// </summary>
        public void HandleClearEntries() { _outputBuffer.ClearLayers(); }

        /// <summary>
        /// ChangeOffset raises the update event only for ids that exist, and PushImage then runs
        /// once more after the loop.
        /// </summary>
        public void HandleOffsetsChanged(UpdatedEntriesArgs args) { foreach (KeyValuePair<int, ImageEntry> entry in args.entries) { _outputBuffer.ChangeOffset(entry.Key, entry.Value.Offset_index); } PushImage(); }

        #endregion

        #region Buffer handling

        /// <summary>
        /// Every call refills the buffer: first the base, then each layer in list order.
        /// </summary>
        private MemoryStream GetBuffer() => _outputBuffer.GetStream();

        // Formats HexEntry to RectEntry format
        private MemoryStream FormatBuffer(MemoryStream buffer, PresetFormat format) {

            MemoryStream retStream;

            switch (format) {

                case PresetFormat.Rectangle:
                    retStream = new MemoryStream(buffer.ToArray());
                    break;
                case PresetFormat.Undefined:
                    retStream = new MemoryStream(buffer.ToArray());
                    break;
                case PresetFormat.Hexagon:
                    // The hex case converts data read from _outputBuffer itself and uses the
                    // passed buffer only for its length. The other cases return a copy of the
                    // buffer's bytes.
                    retStream = new MemoryStream(_outputBuffer.GetRectFromHexSubArray(0, buffer.Length, new Hex()));
                    break;
                default:
                    retStream = new MemoryStream(buffer.ToArray());
                    break;
            }

            return retStream;
        }

        #endregion

        public void PushImage() {
            // The preset format is read from the view at push time, so the preview always matches
            // the current selection.
            MemoryStream streamBuffer = FormatBuffer(GetBuffer(), view2.View2_GetPresetFormat());

            System.Drawing.Rectangle entries = view2.View2_GetEntriesDimensions();

            // Make sure the entry isn't empty and that the buffer isn't in invalid state
            if (streamBuffer != null && entries.Width > 0 && entries.Height > 0) {
                using (Bitmap converted = BitmapConverter.BytesToBitmap(streamBuffer.ToArray(), entries.Width, entries.Height, importPreviewPalette)) {
                    // A copy is made so the bitmap handed to the view outlives the disposal of the
                    // converted one at the end of the using block.
                    Bitmap outputBmp = new Bitmap(converted);
                    view2.View2_PushPreviewImage(outputBmp);
                }
            }
            else
                view2.View2_PushPreviewImage(null);
        }
        private void UpdatedBufferHandler() { PushImage(); }
        /// <summary>
        /// SaveToBIN refills the buffer and deletes any existing file before writing, so the output
        /// is the whole composed buffer.
        /// </summary>
        public void HandleCommit(string filepath) { _outputBuffer?.SaveToBIN(filepath); }
    }
}
