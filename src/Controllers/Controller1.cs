/*
 * Turns a loaded binary file into bitmaps for preview and for export. LoadBINHandler creates the
 * BINFileHandler that every later call reads from. It also sends the view the file's size,
 * candidate widths, path and a preset chosen by file name. GenerateBitmapsFromSelection reads the
 * dimensions, item length, format and split flag from the view, then cuts the file into one bitmap
 * per selected item or into one tall bitmap. ExtractRequestedHandler calls the same method, saves
 * each bitmap to disk and disposes it, so nothing renders until a file has been loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using CalroNor;

namespace CalroNor.Controllers
{
    /// <summary>
    /// (BIN | SPRITE) -> (BMP)
    /// Handles the creation of BMP images from an binary resource file
    /// </summary>
    internal class Controller1
    {
        private readonly IView1                        view1; //Main insterface for controlling the BMP Extractor window layout
        public           BINFileHandler                binHandler;

        #region Controller Function Implementation

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view1"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public Controller1(IView1 view1)
        {
            this.view1 = view1 ?? throw new ArgumentNullException("BMP extractor view not defined");
        }

        public void LoadBINHandler(string filepath)
        {
            if (string.IsNullOrEmpty(filepath))
            {
                // This check sits outside the try, so an empty path reaches the caller instead of
                // being shown as a view error.
                throw new ArgumentNullException("No file selected");
            }

            try
            {
                // The field is assigned only if the constructor returns, so a failed load leaves
                // any earlier handler in place.
                binHandler = new BINFileHandler(filepath);
                PushByteSize(binHandler.Length);
                // The widths offered are whatever Factors.ListFactors returns for the file's byte
                // length.
                PushWidths(binHandler.Length);
                PushFilePath(binHandler.FilePath);
                view1.View1_SelectPreset(Path.GetFileName(binHandler.FilePath));
            }
            catch (FileNotFoundException e)
            {
                view1?.View1_PushError("Couldn't find the file");
            }
            catch (FileLoadException e)
            {
                view1?.View1_PushError("Couldn't load the file");
            }
            catch (ArgumentNullException e)
            {
                view1?.View1_PushError(e.Message);
            }
            catch (FormatException e)
            {
                view1?.View1_PushError(e.Message);
            }
            catch (ArgumentException e)
            {
                view1?.View1_PushError(e.Message);
            }
        }

        public void ItemSelectionChangedHandler(bool preview_disabled)
        {
            if(!preview_disabled) view1.View1_ShowPreviewImages(GenerateBitmapsFromSelection());
        }

        public List<Bitmap> GenerateBitmapsFromSelection()
        {
            // A null handler makes this comparison false, so the method returns null; zero width,
            // height or item length instead yields an empty list.
            if (binHandler?.Length > 0)
            {
                Dictionary<int, string> includedItems = view1.View1_GetSelectedItems();
                var                     bmpImages     = new List<Bitmap>();
                long                    offset, itemLength;
                var                     width  = (int)view1.View1_GetWidth();
                var                     height = (int)view1.View1_GetHeight();
                itemLength = view1.View1_GetItemLength();
                if (width > 0 && height > 0 && itemLength > 0)
                {
                    var format = view1.View1_GetPresetFormat();
                    if (view1.View1_GetSplit())
                    {
                        foreach (var item in includedItems)

                        {
                            // Each dictionary key is an item index, so the item starts at a
                            // multiple of the item length, e.g. item length 512 and key 3 give
                            // offset 1536.
                            offset = itemLength * item.Key;
                            byte[] subsection;
                            // Rectangle items take width*height bytes from the offset, while
                            // hexagon items take itemLength bytes and pass them through a Hex
                            // mask.
                            if (format == Preset.PresetFormat.Rectangle)
                                subsection        = binHandler.GetRectSubArray(offset, width * height);
                            else if (format == Preset.PresetFormat.Hexagon)
                                subsection        = binHandler.GetHexSubArray(offset, itemLength, new Hex());
                            else
                                throw new Exception("What happened to PreserFormat?");
                            var bmp           = BitmapConverter.BytesToBitmap(subsection, width, height);
                            bmpImages.Add(bmp);
                        }
                    }
                    else
                    {
                        byte[]  subsection;
                        if (format == Preset.PresetFormat.Rectangle)
                            subsection        = binHandler.GetRectSubArray(0, (int)binHandler.Length);
                        else if (format == Preset.PresetFormat.Hexagon)
                            subsection        = binHandler.GetHexSubArray(0, (int)binHandler.Length, new Hex());
                        else
                            throw new Exception("What happened to PresetFormat?"+view1.View1_GetPresetFormat().ToString());
                        // Without split, the whole file becomes one image whose height is stacked
                        // per item, e.g. 16x16 with 4 items gives a 16x64 bitmap.
                        var bmp  = BitmapConverter.BytesToBitmap(subsection, width, height * view1.View1_GetNumItems());
                        bmpImages.Add(bmp);
                    }
                }

                return bmpImages;
            }

            return null;
        }

        public void ExtractRequestedHandler(object sender, ExtractArgs args)
        {
            if(args == null || args.SavePath == null)
            {
                view1.View1_PushError("Failed to generate image(s).");
                return;
            }
            // idx pairs each image with the selected item at the same position; in non-split mode
            // there is one image, so only the first item names it.
            int idx = 0;
            var images        = GenerateBitmapsFromSelection();
            var selectedItems = view1.View1_GetSelectedItems();
            if (images == null || selectedItems == null)
            {
                view1.View1_PushError("Failed to generate image(s).");
                return;
            }
            foreach (var img in images)
            {
                // In directory mode the name is the preset id padded to 2 digits, then the item
                // key padded to 3, then "_preset name_item value.BMP", e.g. id 5, key 7 gives
                // "05007_name_value.BMP"; otherwise SavePath is used as given.
                string path = args.Mode == ExtractMode.Directory ? Path.Combine(args.SavePath, view1.View1_GetSelectedPresetId().ToString().PadLeft(2,'0')+ selectedItems.ElementAtOrDefault(idx).Key.ToString().PadLeft(3,'0')+"_" + view1.View1_GetSelectedPresetName() + "_" + selectedItems.ElementAtOrDefault(idx).Value)+ ".BMP" : args.SavePath;
                idx++;
                try
                {
                    BitmapConverter.SaveBitmapToBMP(img, path);
                }
                catch (ArgumentNullException e)
                {
                    view1.View1_PushError(e.Message);
                }
                finally
                {
                    // The bitmap is disposed even when saving throws, and exception types other
                    // than ArgumentNullException still propagate afterwards.
                    img.Dispose();
                }
            }
        }
        
        #endregion

        #region Controller Private Method Implementation
        private void PushByteSize(long size) => view1?.View1_ShowFileSize(size);
        private void PushFilePath(string filepath)
        {
            // An empty path is never sent to the view.
            if (!string.IsNullOrEmpty(filepath))
            {
                view1?.View1_ShowFilePath(filepath);
            }
        }
        private void PushWidths(long number) => view1.View1_ShowValidWidths(Factors.ListFactors(number));
        #endregion
    }
}
