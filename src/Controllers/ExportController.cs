/*
 * Loads a BIN file through a BINFileHandler and turns the items selected in the view into
 * palette-indexed bitmaps, either as on-screen previews or as saved image files. LoadBINHandler
 * has to succeed first. Until binHandler holds a non-empty file, GenerateBitmapsFromSelection
 * returns null and extraction reports an error. Preview and export use the same generation path
 * and differ only in the palette passed in. Width, height, item length, preset format and split
 * mode are read from the view on every call, so none of the layout is cached here.
 */
using CalroNor;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CalroNor.Controllers {
    class ExportController {

        private readonly IView1 view1;
        /// <summary>
        /// Replaced on each successful load. It stays null until the first load, and a load that
        /// throws leaves the previous handler in place.
        /// </summary>
        public BINFileHandler binHandler;
        /// <summary>
        /// Palette used for bitmaps written to disk, while exportPreviewPalette is used only for
        /// the preview images.
        /// </summary>
        private ColorPalette exportPalette;
        private ColorPalette exportPreviewPalette;

        public ExportController(IView1 view1, ColorPalette exportPalette, ColorPalette exportPreviewPalette) {

            // A null view is rejected here, so the calls below can use view1 without checking it
            // first.
            this.view1 = view1 ?? throw new ArgumentNullException("BMP extractor view not defined");
            this.exportPalette = exportPalette;
            this.exportPreviewPalette = exportPreviewPalette;
        }

        public void LoadBINHandler(string filepath) {

            // This check sits outside the try, so the exception reaches the caller instead of
            // being shown in the view.
            if (string.IsNullOrEmpty(filepath))
                throw new ArgumentNullException("No file selected");

            try {
                binHandler = new BINFileHandler(filepath);
                // Size, candidate widths, path and preset are pushed only after the handler is
                // built, so an exception from the constructor skips all four.
                PushByteSize(binHandler.Length);
                PushWidths(binHandler.Length);
                PushFilePath(binHandler.FilePath);
                view1.View1_SelectPreset(Path.GetFileName(binHandler.FilePath));
            }
            catch (FileNotFoundException) { view1?.View1_PushError("Couldn't find the file"); }
            catch (FileLoadException) { view1?.View1_PushError("Couldn't load the file"); }
            catch (ArgumentNullException ane) { view1?.View1_PushError(ane.Message); }
            catch (FormatException fe) { view1?.View1_PushError(fe.Message); }
            catch (ArgumentException ae) { view1?.View1_PushError(ae.Message); }
        }

        public void ItemSelectionChangedHandler(bool preview_disabled) {

            if (!preview_disabled) {
                view1.View1_ShowPreviewImages(GenerateBitmapsFromSelection(exportPreviewPalette));
            }
        }

        public List<System.Drawing.Bitmap> GenerateBitmapsFromSelection(System.Drawing.Imaging.ColorPalette palette) {

            // A null handler makes this comparison false, so both "no file" and "empty file"
            // return null rather than an empty list.
            if (binHandler?.Length > 0) {

                Dictionary<int, string> items = view1.View1_GetSelectedItems(true);

                List<System.Drawing.Bitmap> bitmaps = new List<System.Drawing.Bitmap>();

                long offset = 0;
                long subarray_length;
                long preview_offset = 0;

                int width = (int)view1.View1_GetWidth();
                int height = (int)view1.View1_GetHeight();
                subarray_length = view1.View1_GetItemLength();

                // If width, height or item length is not positive, nothing is generated and an
                // empty list is returned.
                if (width > 0 && height > 0 && subarray_length > 0) {

                    PresetFormat format = view1.View1_GetPresetFormat();

                    byte[] subarray;
                    // Canvas sized to the whole preset, filled only when the output is not split
                    // into one bitmap per item.
                    byte[] spritesheet = new byte[(int)view1.View1_GetPresetDimensions().TotalPixels];

                    foreach (KeyValuePair<int, string> item in items) {

                        // Items are laid out back to back in the file, so with an item length of
                        // 1024 the item keyed 3 starts at byte 3072.
                        offset = subarray_length * item.Key;

                        // One case each for indexed/rectangular, undefined, and hex image formats
                        switch (format) {

                            // A rectangular item is read as width × height bytes, and its place in
                            // the spritesheet equals its file offset.
                            case PresetFormat.Rectangle:
                                preview_offset = offset;
                                subarray = binHandler.GetRectSubArray(offset, width * height);
                                break;
                            case PresetFormat.Undefined:
                                preview_offset = offset;
                                subarray = binHandler.GetRectSubArray(offset, width * height);
                                break;
                            case PresetFormat.Hexagon:
                                // Hex items are stored without the bounding-box padding, so the
                                // file offset is scaled by bounding-box pixels over hex pixels to
                                // find the expanded item's place in the spritesheet. For example,
                                // if the box held twice the hex's pixels, file offset 500 would
                                // land at 1000. Multiplying before dividing keeps the whole-number
                                // result from being truncated early.
                                preview_offset = (offset * new Hex().boundingBox.TotalPixels / new Hex().TotalPixels);
                                subarray = binHandler.GetRectFromHexSubArray(offset, subarray_length, new Hex());
                                break;
                            default:
                                // Reached only for a PresetFormat value other than the three
                                // handled above.
                                throw new System.Exception("What happened to PresetFormat?");
                        }

                        if (view1.View1_GetSplit()) {
                            bitmaps.Add(BitmapConverter.BytesToBitmap(subarray, width, height, palette));
                        }
                        else {
                            // Array.CopyTo throws if the item would run past the end of the
                            // spritesheet, and nothing in this method catches it.
                            subarray.CopyTo(spritesheet, preview_offset);
                        }
                    }

                    // If no split was made, return a single bitmap instead.
                    if (!view1.View1_GetSplit()) {
                        // The whole sheet becomes one bitmap, item width by preset height.
                        bitmaps.Add(BitmapConverter.BytesToBitmap(spritesheet, width, (int)view1.View1_GetPresetDimensions().Height, palette));
                    }
                }

                // Return the bitmaps
                return bitmaps;
            }
            return null;
        }
        public void ExtractRequestedHandler(object sender, ExtractArgs args) {
            if (args != null && args.SavePath != null) {

                // Position counter that pairs each bitmap with the selected item at the same place
                // in the dictionary. In non-split mode there is a single bitmap, so it is named
                // after the first item.
                int i = 0;
                List<System.Drawing.Bitmap> bitmaps = GenerateBitmapsFromSelection(exportPalette);
                Dictionary<int, string> items = view1.View1_GetSelectedItems(true);

                if (bitmaps != null && items != null) {

                    foreach (System.Drawing.Bitmap bmp in bitmaps) {

                        // Directory path determined by whether the checkbox is ticked
                        string result_path = args.SavePath;
                        // Example: preset id "5", item key 7, preset name "Cars", item value "Red"
                        // and PNG format give "05007_Cars_Red.PNG".
                        string file_name = view1.View1_GetSelectedPresetId().PadLeft(2, '0') + items.ElementAtOrDefault(i).Key.ToString().PadLeft(3, '0') + "_" + view1.View1_GetSelectedPresetName() + "_" + items.ElementAtOrDefault(i).Value + (args.Format == ImageFormat.Bmp ? ".BMP" : ".PNG");

                        // In TO_FILE mode SavePath is the full target path and the generated name
                        // is ignored, so every bitmap targets that one path. Otherwise the name is
                        // joined onto SavePath as a directory.
                        string export_path = args.Mode == ExtractMode.TO_FILE ? args.SavePath : System.IO.Path.Combine(result_path.Trim(), file_name.Trim());

                        // Incrementor to fetch the dictionary key and value from each of the item
                        i++;

                        try {
                            // Only an ArgumentNullException from saving is reported. The bitmap is
                            // disposed in finally either way.
                            BitmapConverter.SaveBitmapToFile(bmp, export_path, args.Format);
                        }
                        catch (ArgumentNullException ex) {
                            view1.View1_PushError(ex.Message);
                        }
                        finally {
                            bmp.Dispose();
                        }
                    }
                }
                else {
                    // Also reached when no file is loaded, since generation then returns null.
                    view1.View1_PushError("Failed to generate image(s).");
                    return;
                }
            }
            else {
                view1.View1_PushError("Failed to generate image(s).");
                return;
            }
        }

        private void PushByteSize(long size) { view1?.View1_ShowFileSize(size); }
        private void PushFilePath(string filepath) { if (!string.IsNullOrEmpty(filepath)) view1?.View1_ShowFilePath(filepath); }
        /// <summary>
        /// The widths offered are whatever Factors.ListFactors returns for the file's byte length.
        /// </summary>
        private void PushWidths(long number) { view1.View1_ShowValidWidths(Factors.ListFactors(number)); }

    }
}
