/*
 * Tests the import tab: images named the way tab 1 exports them are placed into a .BIN by preset,
 * optionally over a base .BIN, and saved. The items come either from tab 1 itself or from plain
 * images of a single palette index. Each save goes to a new folder and is read back from there.
 * Rows are read through Ui.Rows as path, name and offset, and EntriesCollection is also tested
 * alone, with keys counting up from 1 and each removal reported by its key. A last test drives
 * ImportController through FakeView to check its load errors.
 */
using System;
using System.Collections.Generic;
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
    /// Tab 2, images into a .BIN, through Form1, EntriesTable and ImportController as Form1 joins
    /// them. The images are those that tab 1 exports.
    /// </summary>
    public class ImportTabTests
    {
        /// <summary>
        /// Exports the items of a .BIN with tab 1, one file each, into the folder "out" beside it.
        /// </summary>
        static string[] ExportItems(string bin)
        {
            // Each .BIN is written into its own new folder, so out holds only this export.
            string output = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(bin), "out")).FullName;
            using (Form1 form = Ui.NewForm())
            {
                Ui.OpenBin(form, bin);
                // BMP with split gives one file per item; sorting puts the files in item order,
                // because the index follows the preset number in every name.
                Ui.Get<ComboBox>(form, "TAB1_ExportFormatCombo").SelectedValue = ImageFormat.Bmp;
                Ui.Get<CheckBox>(form, "TAB1_SplitCheckBox").Checked = true;
                Ui.Export(form, output);
            }
            return Directory.GetFiles(output).OrderBy(f => f).ToArray();
        }

        /// <summary>
        /// Hands the paths to the open-image dialog and runs its FileOk handler, as if the user had
        /// picked them.
        /// </summary>
        static void AddImages(Form1 form, params string[] paths)
        {
            Ui.ChooseFiles(form, "TAB2_BMPOpenFileDialog", "TAB2_BMPOpenFileDialog_FileOk", paths);
        }

        static byte[] Save(Form1 form)
        {
            // A new folder for each save keeps one save from overwriting another within a test.
            string path = Path.Combine(Ui.NewFolder(), "SAVED.BIN");
            Ui.ChooseFiles(form, "TAB2_SaveBINDialog", "TAB2_SaveBINDialog_FileOk", path);
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// An image of one palette index all over, named as tab 1 names the item.
        /// </summary>
        static string Plain(string folder, string name, byte index, int width, int height)
        {
            string path = Path.Combine(folder, name);
            // Only the index values matter, so the palette is simply that of a new 8-bit indexed
            // bitmap.
            using (Bitmap bitmap = BitmapConverter.BytesToBitmap(Enumerable.Repeat(index, width * height).ToArray(), width, height, new Bitmap(1, 1, PixelFormat.Format8bppIndexed).Palette))
            {
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>
        /// A round trip for both presets, 4096 bytes of portraits and 3 * 752 = 2256 bytes of
        /// hexagons.
        /// </summary>
        [Theory]
        [InlineData("PORTRAIT.BIN", 4 * 1024)]
        [InlineData("HEXTILES.BIN", 3 * 752)]
        public void ItemsExportedByTab1_ImportedOverABlankBaseAndSaved_GiveBackTheFile(string name, int length)
        {
            string bin = Ui.WriteBin(Ui.NewFolder(), name, length);
            string[] items = ExportItems(bin);
            using (Form1 form = Ui.NewForm())
            {
                // The images are added in reverse, so only their names can put each one back at
                // its offset; with no base .BIN the saved file must equal the source exactly.
                AddImages(form, items.Reverse().ToArray());
                Assert.Equal(File.ReadAllBytes(bin), Save(form));

                // The pixels of the exported images, joined in item order.
                byte[] sheet = items.SelectMany(Ui.Pixels).ToArray();
                Bitmap preview = (Bitmap)Ui.Get<PictureBox>(form, "TAB2_PreviewPictureBox").Image;
                Assert.Equal(sheet.Length, preview.Width * preview.Height);
                // The preview is read 32 pixels wide for both presets, and pixel i must show the
                // import preview palette's colour for byte i.
                Assert.All(Enumerable.Range(0, sheet.Length), i => Assert.Equal(form.ImportPreviewPalette.Entries[sheet[i]].ToArgb(), preview.GetPixel(i % 32, i / 32).ToArgb()));
            }
        }

        [Fact]
        public void SelectingImages_PlacesThemByTheNamesTab1Writes()
        {
            string folder = Ui.NewFolder();
            string[] items = ExportItems(Ui.WriteBin(folder, "PORTRAIT.BIN", 4096));
            string whole = Plain(folder, "01FUL_PORTRAITS.BMP", 9, 32, 128);
            string other = Plain(folder, "picture.bmp", 9, 32, 32);
            using (Form1 form = Ui.NewForm())
            {
                // The images are added out of order, and among them are the whole sheet and an
                // image whose name fits no pattern.
                AddImages(form, items[3], whole, other, items[1]);

                // The preset is taken from the file names.
                Assert.Equal("PORTRAITS", Ui.Get<ComboBox>(form, "TAB2_PresetDropDown").SelectedItem.ToString());
                // The whole sheet comes in as PORTRAITS WHOLE and the other image as UNKNOWN
                // ENTRY, both at offset 0; items keep the index in their names, and rows are
                // listed by offset, not in the order they were added.
                Assert.Equal(new[] { (whole, "PORTRAITS WHOLE", 0m), (other, "UNKNOWN ENTRY", 0m), (items[1], "ARCHER", 1m), (items[3], "THIEF", 3m) }, Ui.Rows(form));
                // The item length follows the preset, 32 * 32 = 1024.
                Assert.Equal("Item length: 1024 bytes", Ui.Get<Control>(form, "TAB2_ItemSizeLabel").Text);
            }
        }

        [Fact]
        public void AFileThatIsNotAnImageOrIsEmpty_IsRejected()
        {
            string folder = Ui.NewFolder();
            string text = Path.Combine(folder, "01000_PORTRAITS_KNIGHT.BMP");
            File.WriteAllText(text, "not an image");
            string empty = Path.Combine(folder, "01001_PORTRAITS_ARCHER.PNG");
            File.WriteAllBytes(empty, new byte[0]);
            using (Form1 form = Ui.NewForm())
            {
                // A text file and an empty file fail validation even though they are named as
                // images; a real bitmap passes.
                Assert.False((bool)Ui.Call(form, "View2_ValidateBMPFormat", text));
                Assert.False((bool)Ui.Call(form, "View2_ValidateBMPFormat", empty));
                Assert.True((bool)Ui.Call(form, "View2_ValidateBMPFormat", Plain(folder, "01002_PORTRAITS_MAGE.BMP", 1, 32, 32)));
            }
        }

        [Fact]
        public void TheBaseBin_IsLayeredUnderTheImages_AndItsRemovalLeavesABlankBase()
        {
            string folder = Ui.NewFolder();
            string bin = Ui.WriteBin(folder, "PORTRAIT.BIN", 4096);
            byte[] bytes = File.ReadAllBytes(bin);
            string mage = Plain(folder, "01002_PORTRAITS_MAGE.BMP", 9, 32, 32);
            using (Form1 form = Ui.NewForm())
            {
                // Loading a base through its dialog shows its path and size and picks the preset
                // from its name.
                Ui.ChooseFiles(form, "TAB2_BINOpenFileDialog", "TAB2_BINOpenFileDialog_FileOk", bin);
                Assert.Equal(bin, Ui.Get<Control>(form, "TAB2_InjectionFilepathLabel").Text);
                Assert.Equal("File length: 4096 bytes", Ui.Get<Control>(form, "TAB2_InjectionFileSizeLabel").Text);
                Assert.Equal("PORTRAITS", Ui.Get<ComboBox>(form, "TAB2_PresetDropDown").SelectedItem.ToString());

                AddImages(form, mage);
                Image preview = Ui.Get<PictureBox>(form, "TAB2_PreviewPictureBox").Image;
                Assert.Equal(new Size(32, 128), preview.Size);
                byte[] layered = bytes.ToArray();
                // The expected bytes are the base with MAGE's slot, at offset 2 * 1024 = 2048,
                // overwritten with index 9.
                Array.Copy(Enumerable.Repeat((byte)9, 1024).ToArray(), 0, layered, 2048, 1024);
                Assert.All(Enumerable.Range(0, 4096), i => Assert.Equal(form.ImportPreviewPalette.Entries[layered[i]].ToArgb(), ((Bitmap)preview).GetPixel(i % 32, i / 32).ToArgb()));
                Assert.Equal(layered, Save(form));

                Ui.Click(form, "TAB2_InjectionRemoveButton_Click");
                Assert.Equal("", Ui.Get<Control>(form, "TAB2_InjectionFilepathLabel").Text ?? "");
                // Without a base, every byte outside MAGE's slot is zero.
                byte[] blank = new byte[4096];
                Array.Copy(Enumerable.Repeat((byte)9, 1024).ToArray(), 0, blank, 2048, 1024);
                Assert.Equal(blank, Save(form));
            }
        }

        [Fact]
        public void ARowsOffsetMovesItsImage_AndTheRemoveButtonsRemoveRows()
        {
            string folder = Ui.NewFolder();
            string knight = Plain(folder, "01000_PORTRAITS_KNIGHT.BMP", 5, 32, 32);
            string mage = Plain(folder, "01002_PORTRAITS_MAGE.BMP", 9, 32, 32);
            using (Form1 form = Ui.NewForm())
            {
                Ui.Get<TabControl>(form, "MainTab").SelectedIndex = 1;
                AddImages(form, knight, mage);
                // The table holds the rows' controls in order; here index 7 is the offset box of
                // the second row, MAGE, and index 0 is the remove button of the first row, KNIGHT.
                TableLayoutPanel table = Ui.Get<TableLayoutPanel>(form, "TAB2_EntriesTable_Contents");

                ((NumericUpDown)table.Controls[7]).Value = 3;
                // MAGE moves from 2 to 3: slot 0 keeps KNIGHT's 5s, slot 2 is left blank, and slot
                // 3 gets the 9s.
                byte[] saved = Save(form);
                Assert.Equal(Enumerable.Repeat((byte)5, 1024), Ui.Slice(saved, 0, 1024));
                Assert.Equal(new byte[1024], Ui.Slice(saved, 2048, 1024));
                Assert.Equal(Enumerable.Repeat((byte)9, 1024), Ui.Slice(saved, 3072, 1024));
                // Entries are keyed in the order they were added, KNIGHT 1 and MAGE 2, and a key
                // stays the same when the offset changes.
                Assert.Equal(3, form.View2_Entries.GetEntryAt(2).Offset_index);

                ((Button)table.Controls[0]).PerformClick();
                Assert.Equal(new[] { mage }, Ui.Rows(form).Select(r => r.Path));
                // With KNIGHT gone, its slot is saved as zeros.
                Assert.Equal(new byte[1024], Ui.Slice(Save(form), 0, 1024));

                // An entry removed by its value leaves the image too, while other rows remain.
                AddImages(form, knight);
                // Keys are not reused, so the re-added KNIGHT is key 3.
                form.View2_Entries.RemoveEntry(form.View2_Entries.GetEntryAt(3));
                Assert.Equal(new[] { mage }, Ui.Rows(form).Select(r => r.Path));
                Assert.Equal(new byte[1024], Ui.Slice(Save(form), 0, 1024));

                Ui.Click(form, "TAB2_EntriesRemoveAllButton_Click");
                Assert.Empty(Ui.Rows(form));
                // Emptying the table also clears the preset selection.
                Assert.Null(Ui.Get<ComboBox>(form, "TAB2_PresetDropDown").SelectedItem);
            }
        }

        [Fact]
        public void ChoosingAnotherPreset_RereadsEveryRow()
        {
            string folder = Ui.NewFolder();
            string mage = Plain(folder, "01002_PORTRAITS_MAGE.BMP", 9, 32, 32);
            using (Form1 form = Ui.NewForm())
            {
                AddImages(form, mage);

                // A 32 by 32 image named for PORTRAITS fits no name under HEXTILES, so it becomes
                // UNKNOWN ENTRY, and the save takes the HEXTILES length.
                Ui.SelectPreset(form, "TAB2_PresetDropDown", "HEXTILES");
                Assert.Equal("UNKNOWN ENTRY", Ui.Rows(form).Single().Name);
                Assert.Equal(3 * 752, Save(form).Length);

                // Back under PORTRAITS, the same row is read again from its name: MAGE at offset
                // 2.
                Ui.SelectPreset(form, "TAB2_PresetDropDown", "PORTRAITS");
                Assert.Equal((mage, "MAGE", 2m), Ui.Rows(form).Single());
                Assert.Equal(Enumerable.Repeat((byte)9, 1024), Ui.Slice(Save(form), 2048, 1024));
            }
        }

        [Fact]
        public void EntriesCollection_CountsItsEntries_AndReportsEachRemoval()
        {
            List<int> removed = new List<int>();
            // A bare TableLayoutPanel is enough to hold the collection's rows.
            EntriesCollection entries = new EntriesCollection(new TableLayoutPanel());
            entries.EntryRemoved += removed.Add;

            // A null entry is ignored.
            entries.AddEntry((EntriesCollection.Entry)null);
            Assert.Empty(entries.Entries);

            entries.AddEntry("a.bmp", "KNIGHT", 0, EntriesCollection.Entry.EntryType.Item);
            entries.AddEntry("b.bmp", "MAGE", 2, EntriesCollection.Entry.EntryType.Item);
            entries.AddEntry("c.bmp", "THIEF", 3, EntriesCollection.Entry.EntryType.Item);
            Assert.False(entries.IsEmpty());

            // RemoveEntry finds the entry by its path, name, offset and type.
            entries.RemoveEntry("a.bmp", "KNIGHT", 0, EntriesCollection.Entry.EntryType.Item);
            // An offset set in code leaves the row showing the old one, yet the entry goes.
            entries.ChangeOffset(2, 1);
            // MAGE is found under its new offset, 1.
            entries.RemoveEntry("b.bmp", "MAGE", 1, EntriesCollection.Entry.EntryType.Item);

            // EntryRemoved passes the key, KNIGHT's 1 and then MAGE's 2, which leaves THIEF's key
            // 3.
            Assert.Equal(new[] { 1, 2 }, removed);
            Assert.Equal(new[] { 3 }, entries.Entries.Keys);
        }

        [Fact]
        public void LoadingABaseThatIsNotABinOrIsEmpty_IsReported()
        {
            string folder = Ui.NewFolder();
            FakeView view = new FakeView();
            ImportController controller = new ImportController(view, null, null);

            // Loading a base reports the same two errors as tab 1 does, for the wrong extension
            // and for an empty file.
            controller.HandleLoadBin(Ui.WriteBin(folder, "PORTRAIT.TXT", 4096));
            controller.HandleLoadBin(Ui.WriteBin(folder, "EMPTY.BIN", 0));

            Assert.Equal(2, view.Errors.Count);
            Assert.StartsWith("Not a .BIN file", view.Errors[0]);
            Assert.StartsWith("The .BIN file provided is empty", view.Errors[1]);
        }
    }
}
