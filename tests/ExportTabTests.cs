/*
 * Drives the export tab of a real Form1, opening .BIN files written to disk, picking presets,
 * filtering and selecting items, and exporting into new folders. Each test checks what the
 * controls show, the preview images and the files written, and compares pixel indices with slices
 * of the source file, since an exported item should hold exactly its own bytes. Two tests pair
 * ExportController with FakeView, which lets them check the reported errors without a window.
 * Settings outlast a form, so the format and last-folder test reloads them before opening a second
 * form.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalroNor.Controllers;
using Xunit;

namespace CalroNor.Tests
{
    /// <summary>
    /// Tab 1, a .BIN to images, through Form1 and ExportController as Form1 joins them. PORTRAITS
    /// (PORTRAIT.BIN) has four 32x32 items, HEXTILES (HEXTILES.BIN) three hexagons of 752 bytes.
    /// </summary>
    public class ExportTabTests
    {
        /// <summary>
        /// Turns an image back into one palette index per pixel with BitmapConverter.BitmapToByte
        /// and the image's own palette, so a preview can be compared byte for byte with the .BIN.
        /// </summary>
        static byte[] Bytes(Image image)
        {
            return BitmapConverter.BitmapToByte((Bitmap)image, image.Palette);
        }

        [Fact]
        public void SelectingAFile_ShowsItsLengthWidthsAndPreset()
        {
            // 4096 bytes is the length PORTRAITS expects, four items of 32 by 32 pixels, so both
            // the name and the size match the preset.
            string bin = Ui.WriteBin(Ui.NewFolder(), "PORTRAIT.BIN", 4096);
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);

                Assert.Equal(bin, Ui.Get<Control>(form, "TAB1_PathTextBox").Text);
                Assert.Equal("File length:4096 bytes", Ui.Get<Control>(form, "TAB1_BytesLengthLabel").Text);
                // The valid widths are the divisors of the file length; 4096 is 2 to the 12th, so
                // there are thirteen of them, each a power of two from 1 to 4096.
                Assert.Equal("1 ; 2 ; 4 ; 8 ; 16 ; 32 ; 64 ; 128 ; 256 ; 512 ; 1024 ; 2048 ; 4096 ; ", Ui.Get<Control>(form, "TAB1_FactorsTextBox").Text);
                Assert.Equal("PORTRAITS", form.View1_GetSelectedPresetName());
                // With both the name and the length matching, no format icon is shown.
                Assert.False(Ui.Get<PictureBox>(form, "TAB1_FormatWarningIcon").Visible);
            }
        }

        [Fact]
        public void AFileNoPresetNamesIsAnError_AndOneOfAnotherSizeAWarning()
        {
            string folder = Ui.NewFolder();
            using (Form1 form = Ui.NewForm())
            {
                PictureBox icon = Ui.Get<PictureBox>(form, "TAB1_FormatWarningIcon");

                // No preset names OTHER.BIN, so none is selected and the icon shows the form's
                // error image, the very same instance.
                Ui.OpenBin(form, Ui.WriteBin(folder, "OTHER.BIN", 4096));
                Assert.Null(form.View1_GetSelectedPresetName());
                Assert.True(icon.Visible);
                Assert.Same(Ui.Get<Image>(form, "error_icon"), icon.Image);

                // A 2048-byte PORTRAIT.BIN is half of the 4096 bytes the preset needs: the name
                // still selects the preset, but the icon changes to the warning image.
                Ui.OpenBin(form, Ui.WriteBin(folder, "PORTRAIT.BIN", 2048));
                Assert.Equal("PORTRAITS", form.View1_GetSelectedPresetName());
                Assert.True(icon.Visible);
                Assert.Same(Ui.Get<Image>(form, "warning_icon"), icon.Image);
            }
        }

        [Fact]
        public void ChoosingAPreset_FillsTheItemsAndDrawsThePreview()
        {
            // OTHER.BIN matches no preset, so PORTRAITS has to be chosen by hand from the
            // drop-down.
            string bin = Ui.WriteBin(Ui.NewFolder(), "OTHER.BIN", 4096);
            byte[] bytes = File.ReadAllBytes(bin);
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);
                Ui.SelectPreset(form, "TAB1_PresetDropDown", "PORTRAITS");

                Assert.Equal(new[] { "KNIGHT", "ARCHER", "MAGE", "THIEF" }, Ui.ListedItems(form));
                Assert.Equal(32, Ui.Get<NumericUpDown>(form, "TAB1_CustomWidthUpDown").Value);
                Assert.Equal(4, Ui.Get<NumericUpDown>(form, "TAB1_NumItemsUpDown").Value);
                CheckBox split = Ui.Get<CheckBox>(form, "TAB1_SplitCheckBox");
                // Split is offered but starts unchecked, so the preview is one sheet holding all
                // four items.
                Assert.True(split.Enabled);
                Assert.False(split.Checked);
                var sheet = Assert.Single(Ui.Previews(form));
                // The sheet is 32 wide and 4096 / 32 = 128 rows high, the four 32-row items
                // stacked.
                Assert.Equal(new Size(32, 128), sheet.Image.Size);
                Assert.Equal(bytes, Bytes(sheet.Image));

                // Checking split gives one preview per item, titled by item name; MAGE is index 2,
                // so its pixels are bytes 2 * 1024 = 2048 to 3071.
                split.Checked = true;
                var items = Ui.Previews(form);
                Assert.Equal(new[] { "KNIGHT", "ARCHER", "MAGE", "THIEF" }, items.Select(p => p.Title));
                Assert.Equal(Ui.Slice(bytes, 2048, 1024), Bytes(items[2].Image));
            }
        }

        [Fact]
        public void SearchFiltersTheItems_AndTheSelectionNarrowsPreviewAndExport()
        {
            string folder = Ui.NewFolder();
            string bin = Ui.WriteBin(folder, "PORTRAIT.BIN", 4096);
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);
                TextBox search = Ui.Get<TextBox>(form, "TAB1_ItemsSearchBox");
                ListBox list = Ui.Get<ListBox>(form, "TAB1_ItemsListBox");

                // The filter keeps names that contain the text in either case: KNIGHT has no E,
                // and the other three stay.
                search.Text = "e";
                Assert.Equal(new[] { "ARCHER", "MAGE", "THIEF" }, Ui.ListedItems(form));
                // Index 1 of the filtered list is MAGE.
                list.SelectedIndex = 1;
                search.Text = "k";

                // MAGE has no K but stays listed and selected, because a selected item survives a
                // new filter.
                Assert.Equal(new[] { "KNIGHT", "MAGE" }, Ui.ListedItems(form));
                Assert.Equal(new[] { "MAGE" }, list.SelectedItems.Cast<Item>().Select(i => i.Name));
                // With an item selected, the form reports split as on although the split box was
                // never ticked, and the preview narrows to that item.
                Assert.True(form.View1_GetSplit());
                Assert.Equal(new[] { "MAGE" }, Ui.Previews(form).Select(p => p.Title));

                Ui.Export(form, output);
                string file = Assert.Single(Directory.GetFiles(output));
                // The name starts with 01 for PORTRAITS (HEXTILES files start with 02), then the
                // item index in three digits, then the preset and item names, so MAGE as item 2
                // gives 01002.
                Assert.Equal("01002_PORTRAITS_MAGE", Path.GetFileNameWithoutExtension(file));
                Assert.Equal(Ui.Slice(File.ReadAllBytes(bin), 2048, 1024), Ui.Pixels(file));
            }
        }

        [Fact]
        public void ExportWithSplit_WritesOneFileForEachItem()
        {
            string folder = Ui.NewFolder();
            string bin = Ui.WriteBin(folder, "PORTRAIT.BIN", 4096);
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);
                // This combo's SelectedValue is an ImageFormat; Bmp makes the files end in .BMP.
                Ui.Get<ComboBox>(form, "TAB1_ExportFormatCombo").SelectedValue = ImageFormat.Bmp;
                Ui.Get<CheckBox>(form, "TAB1_SplitCheckBox").Checked = true;

                Ui.Export(form, output);

                string[] names = { "01000_PORTRAITS_KNIGHT.BMP", "01001_PORTRAITS_ARCHER.BMP", "01002_PORTRAITS_MAGE.BMP", "01003_PORTRAITS_THIEF.BMP" };
                // The names are sorted before comparing, because Directory.GetFiles promises no
                // order.
                Assert.Equal(names, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
                for (int i = 0; i < 4; i++)
                {
                    // Item i is the i-th 1024-byte slice of the file.
                    Assert.Equal(Ui.Slice(File.ReadAllBytes(bin), 1024 * i, 1024), Ui.Pixels(Path.Combine(output, names[i])));
                }
            }
        }

        [Fact]
        public void ExportWithoutSplit_WritesTheWholeSheet_InTheFormatOfItsName()
        {
            string folder = Ui.NewFolder();
            string bin = Ui.WriteBin(folder, "PORTRAIT.BIN", 4096);
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);
                Ui.Get<ComboBox>(form, "TAB1_ExportFormatCombo").SelectedValue = ImageFormat.Bmp;
                Ui.Export(form, folder);
                // Without split, the whole sheet is written as one file with FUL in place of the
                // item index, holding all 4096 bytes.
                Assert.Equal(File.ReadAllBytes(bin), Ui.Pixels(Path.Combine(folder, "01FUL_PORTRAITS.BMP")));

                string png = Path.Combine(folder, "sheet.png");
                // Saving through the dialog to a .png name writes a PNG even though the combo says
                // Bmp: the extension decides, and the combo then switches to Png to match.
                Ui.ChooseFiles(form, "TAB1_BMPSaveFileDialog", "TAB1_BMPSaveFileDialog_FileOk", png);
                using (Image image = Image.FromFile(png))
                {
                    Assert.Equal(ImageFormat.Png, image.RawFormat);
                }
                Assert.Equal(File.ReadAllBytes(bin), Ui.Pixels(png));
                Assert.Equal(ImageFormat.Png, Ui.Get<ComboBox>(form, "TAB1_ExportFormatCombo").SelectedValue);
            }
        }

        [Fact]
        public void FormatAndLastFolders_AreRememberedAcrossRuns()
        {
            string folder = Ui.NewFolder();
            using (Form1 form = Ui.NewForm())
            {
                ComboBox format = Ui.Get<ComboBox>(form, "TAB1_ExportFormatCombo");
                // Passing through Bmp first makes the switch to Png a real change, whatever value
                // an earlier run stored.
                format.SelectedValue = ImageFormat.Bmp;
                format.SelectedValue = ImageFormat.Png;
                Ui.OpenBin(form, Ui.WriteBin(folder, "PORTRAIT.BIN", 4096));
                // Once the form is closed, Reload reads the stored settings back, so the second
                // form starts the way a new run would.
                form.Close();
            }
            Properties.Settings.Default.Reload();

            using (Form1 form = Ui.NewForm())
            {
                Assert.Equal(ImageFormat.Png, Ui.Get<ComboBox>(form, "TAB1_ExportFormatCombo").SelectedValue);
                // The folder remembered is the one that holds the opened .BIN.
                Assert.Equal(folder, Ui.Get<string>(form, "Export_LoadDialog_LastPath"));
            }
        }

        [Fact]
        public void CustomRect_WidthAndNumberOfItemsDecideTheItems()
        {
            string folder = Ui.NewFolder();
            string bin = Ui.WriteBin(folder, "OTHER.BIN", 4096);
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);
                // CUSTOM_RECT takes its width and number of items from the two up-downs instead of
                // from a preset.
                Ui.SelectPreset(form, "TAB1_PresetDropDown", "CUSTOM_RECT");
                MyNumericUpDown width = Ui.Get<MyNumericUpDown>(form, "TAB1_CustomWidthUpDown");

                width.Value = 12;
                // The arrows step through the valid widths, which are the divisors of 4096: up
                // from 12 lands on 16, and two steps down go from 16 to 8 to 4.
                width.UpButton();
                Assert.Equal(16, width.Value);
                width.DownButton();
                width.DownButton();
                Assert.Equal(4, width.Value);
                width.Value = 64;
                Ui.Get<NumericUpDown>(form, "TAB1_NumItemsUpDown").Value = 2;

                // 4096 bytes at 64 wide make 64 rows, and two items get 32 rows each.
                Assert.Equal(32, form.View1_GetHeight());
                // Custom items are named by their index.
                Assert.Equal(new[] { "0", "1" }, Ui.ListedItems(form));
                Assert.Equal(new Size(64, 64), Assert.Single(Ui.Previews(form)).Image.Size);

                Ui.Get<CheckBox>(form, "TAB1_SplitCheckBox").Checked = true;
                Ui.Export(form, output);
                string[] files = Directory.GetFiles(output).OrderBy(f => f).ToArray();
                Assert.Equal(2, files.Length);
                // After sorting, the second file is item 1, bytes 2048 to 4095.
                Assert.Equal(Ui.Slice(File.ReadAllBytes(bin), 2048, 2048), Ui.Pixels(files[1]));

                // Another file that no preset names keeps the custom width and items.
                Ui.OpenBin(form, Ui.WriteBin(folder, "OTHER2.BIN", 4096));
                Assert.Equal(64, width.Value);
                Assert.Equal(new[] { "0", "1" }, Ui.ListedItems(form));
            }
        }

        [Fact]
        public void HexagonPreset_ExportsEachItemAsItsBoundingBox_With160AroundIt()
        {
            string folder = Ui.NewFolder();
            // Three items of 752 bytes, one hexagon each.
            string bin = Ui.WriteBin(folder, "HEXTILES.BIN", 3 * 752);
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);
                // The preset is chosen from the file name alone.
                Assert.Equal("HEXTILES", form.View1_GetSelectedPresetName());
                Ui.Get<CheckBox>(form, "TAB1_SplitCheckBox").Checked = true;
                Ui.Export(form, output);

                byte[] water = Ui.Pixels(Directory.GetFiles(output, "02001_HEXTILES_WATER.*").Single());
                Hex hex = new Hex();
                // A hexagon is exported as its bounding box, so the image has
                // BoundingBox.TotalPixels pixels rather than 752.
                Assert.Equal(hex.BoundingBox.TotalPixels, water.Length);
                // RectToHex keeps only the pixels where BitMask is true, which gives back WATER's
                // 752 bytes, item 1 at offset 752.
                Assert.Equal(Ui.Slice(File.ReadAllBytes(bin), 752, 752), BitmapConverter.RectToHex(water, hex.BitMask));
                // Every pixel outside the mask is filled with index 160.
                Assert.All(Enumerable.Range(0, water.Length).Where(i => !hex.BitMask[i]), i => Assert.Equal(160, water[i]));
            }
        }

        [Fact]
        public void LoadingAFileThatIsNotABinOrIsEmpty_OrExportingNowhere_IsReported()
        {
            string folder = Ui.NewFolder();
            FakeView view = new FakeView();
            // The controller runs against FakeView, which records errors instead of showing them.
            ExportController controller = new ExportController(view, null, null);

            // Four failing inputs in turn, a .TXT name, an empty file, a missing path and an
            // export with no target folder, each report one error in this order.
            controller.LoadBINHandler(Ui.WriteBin(folder, "PORTRAIT.TXT", 4096));
            controller.LoadBINHandler(Ui.WriteBin(folder, "EMPTY.BIN", 0));
            controller.LoadBINHandler(Path.Combine(folder, "MISSING.BIN"));
            controller.ExtractRequestedHandler(this, new ExtractArgs(null, ExtractArgs.SaveMode.MassExtract, ImageFormat.Bmp));

            Assert.Equal(4, view.Errors.Count);
            Assert.StartsWith("Not a .BIN file", view.Errors[0]);
            Assert.StartsWith("The .BIN file provided is empty", view.Errors[1]);
            Assert.Equal("Couldn't find the file", view.Errors[2]);
            Assert.Equal("Failed to generate image(s).", view.Errors[3]);
            // Since no load succeeded, the controller holds no BIN handler.
            Assert.Null(controller.binHandler);
        }

        [Fact]
        public void TheWholeSheetExportedIntoAFolder_WithNoItemToNameIt_IsWritten()
        {
            string folder = Ui.NewFolder();
            // FakeView supplies the shape, 32 by 32 items of 1024 bytes in a 32 by 128 sheet; it
            // reports no selected items and split off.
            FakeView view = new FakeView { Width = 32, Height = 32, ItemLength = 1024, Dimensions = new Rect(32, 128) };
            ColorPalette palette = PaletteParser.GetDefaultPalette();
            ExportController controller = new ExportController(view, palette, palette);

            controller.LoadBINHandler(Ui.WriteBin(folder, "PORTRAIT.BIN", 4096));
            // A mass extract into a folder with no item selected is expected to write the whole
            // sheet as one BMP, with no error and 4096 pixels of index 0.
            controller.ExtractRequestedHandler(this, new ExtractArgs(folder, ExtractArgs.SaveMode.MassExtract, ImageFormat.Bmp));

            Assert.Empty(view.Errors);
            Assert.Equal(new byte[4096], Ui.Pixels(Assert.Single(Directory.GetFiles(folder, "*.BMP"))));
        }
    }
}
