/*
 * Tests PaletteParser on GIMP, JASC, hex-list and image palettes and on its built-in default. It
 * also checks that Form1 loads each of its four palettes from a file named for its role and
 * applies each one where it belongs: the tab 1 preview, the exported images, the import preview,
 * and the nearest-colour mapping of true-colour images on import. Palettes are compared as ARGB
 * integers, because Color equality also takes named colours into account.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CalroNor.Controllers;
using Xunit;

namespace CalroNor.Tests
{
    /// <summary>
    /// The palettes: the built-in default, the palette files, and where each tab uses them.
    /// </summary>
    public class PaletteTests
    {
        /// <summary>
        /// Writes a 24-bit image one row high, with one pixel per colour, for use either as an
        /// image palette or as a true-colour input.
        /// </summary>
        static void WriteImage(string path, ImageFormat format, params Color[] colors)
        {
            using (Bitmap bitmap = new Bitmap(colors.Length, 1, PixelFormat.Format24bppRgb))
            {
                for (int x = 0; x < colors.Length; x++)
                {
                    bitmap.SetPixel(x, 0, colors[x]);
                }
                bitmap.Save(path, format);
            }
        }

        /// <summary>
        /// ARGB integers compare by value, whereas Color.Equals tells Color.Black apart from an
        /// equal FromArgb colour.
        /// </summary>
        static int[] Argb(ColorPalette palette)
        {
            return palette.Entries.Select(c => c.ToArgb()).ToArray();
        }

        static void AssertStartsWith(ColorPalette palette, params Color[] colors)
        {
            // Every palette is padded to 256 entries, and the entry right after the listed colours
            // is black.
            Assert.Equal(256, palette.Entries.Length);
            Assert.Equal(colors.Select(c => c.ToArgb()), palette.Entries.Take(colors.Length).Select(c => c.ToArgb()));
            Assert.Equal(Color.Black.ToArgb(), palette.Entries[colors.Length].ToArgb());
        }

        [Fact]
        public void APaletteFileOfEachFormat_IsRead()
        {
            string folder = Ui.NewFolder();
            // GPL has a header, Name and Columns lines and a comment line, then r g b on each line
            // with an optional name after a tab.
            File.WriteAllText(Path.Combine(folder, "a.gpl"), "GIMP Palette\nName: test\nColumns: 16\n#\n255 0 0\tred\n0 255 0\tgreen\n");
            // JASC has header, version and count lines, then r g b on each line.
            File.WriteAllText(Path.Combine(folder, "b.pal"), "JASC-PAL\n0100\n256\n0 0 255\n255 255 0\n");
            // In the hex list, #FF8000 is 255, 128, 0 and #102030 is 16, 32, 48.
            File.WriteAllText(Path.Combine(folder, "c.txt"), "#FF8000\n#102030\n");
            WriteImage(Path.Combine(folder, "d.bmp"), ImageFormat.Bmp, Color.FromArgb(10, 20, 30), Color.FromArgb(40, 50, 60));
            WriteImage(Path.Combine(folder, "e.png"), ImageFormat.Png, Color.FromArgb(70, 80, 90), Color.FromArgb(100, 110, 120));
            // Plain r g b lines with no GIMP header.
            File.WriteAllText(Path.Combine(folder, "f.gpl"), "0 0 255\n");

            // The paths leave out the extension, and the format argument chooses how the file is
            // read.
            AssertStartsWith(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "a"), FileFormats.GPL), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0));
            AssertStartsWith(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "b"), FileFormats.JASC), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 0));
            AssertStartsWith(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "c"), FileFormats.HEX), Color.FromArgb(255, 128, 0), Color.FromArgb(16, 32, 48));
            AssertStartsWith(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "d"), FileFormats.Bitmap), Color.FromArgb(10, 20, 30), Color.FromArgb(40, 50, 60));
            // Without a format argument the file is still found and read, here as a PNG.
            AssertStartsWith(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "e")), Color.FromArgb(70, 80, 90), Color.FromArgb(100, 110, 120));
            // A file that another program holds open for reading is read as well.
            using (new FileStream(Path.Combine(folder, "b.pal"), FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                AssertStartsWith(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "b")), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 0));
            }
            // A file without its format's header is not read, nor is one that does not exist.
            Assert.Null(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "f")));
            Assert.Null(PaletteParser.GetPaletteFromFileName(Path.Combine(folder, "g")));
        }

        [Fact]
        public void TheDefaultPalette_HasTheColoursItLists()
        {
            ColorPalette palette = PaletteParser.GetDefaultPalette();

            // Spot checks of the default palette at a few indices, with index 0x16 expected to be
            // black.
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), palette.Entries[0x04].ToArgb());
            Assert.Equal(Color.FromArgb(160, 0, 48).ToArgb(), palette.Entries[0x0A].ToArgb());
            Assert.Equal(Color.FromArgb(160, 32, 96).ToArgb(), palette.Entries[0x0E].ToArgb());
            Assert.Equal(Color.FromArgb(240, 64, 0).ToArgb(), palette.Entries[0x15].ToArgb());
            Assert.Equal(Color.Black.ToArgb(), palette.Entries[0x16].ToArgb());
        }

        [Fact]
        public void Form1_TakesEachPaletteFromItsFile_ElseFromPalette_AndUsesItWhereItBelongs()
        {
            string folder = Ui.NewFolder();
            // Form1 is built on this folder, so the folder needs its own copy of Presets.xml from
            // the test's base directory.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Presets.xml"), Path.Combine(folder, "Presets.xml"));
            // Three palettes come from files named for their role; there is no import preview
            // file, so that palette comes from palette.png instead.
            File.WriteAllText(Path.Combine(folder, "export_palette.gpl"), "GIMP Palette\nName: export\nColumns: 16\n#\n255 0 0\n0 255 0\n");
            File.WriteAllText(Path.Combine(folder, "export_preview_palette.pal"), "JASC-PAL\n0100\n256\n0 0 255\n255 255 0\n");
            File.WriteAllText(Path.Combine(folder, "import_palette.txt"), "#FF8000\n#102030\n");
            WriteImage(Path.Combine(folder, "palette.png"), ImageFormat.Png, Color.FromArgb(70, 80, 90), Color.FromArgb(100, 110, 120));
            string bin = Ui.WriteBin(folder, "PORTRAIT.BIN", 4096);
            string image = Path.Combine(folder, "01000_PORTRAITS_KNIGHT.PNG");
            WriteImage(image, ImageFormat.Png, Enumerable.Range(0, 32).Select(x => x < 16 ? Color.FromArgb(250, 120, 10) : Color.FromArgb(20, 40, 50)).ToArray());

            using (Form1 form = Ui.NewForm(folder))
            {
                AssertStartsWith(form.ExportPalette, Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0));
                AssertStartsWith(form.ExportPreviewPalette, Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 0));
                AssertStartsWith(form.ImportPalette, Color.FromArgb(255, 128, 0), Color.FromArgb(16, 32, 48));
                AssertStartsWith(form.ImportPreviewPalette, Color.FromArgb(70, 80, 90), Color.FromArgb(100, 110, 120));

                Ui.OpenBin(form, bin);
                // The tab 1 preview uses the export preview palette.
                Assert.Equal(Argb(form.ExportPreviewPalette), Argb(Ui.Previews(form).Single().Image.Palette));
                string sheet = Path.Combine(folder, "sheet.bmp");
                Ui.ChooseFiles(form, "TAB1_BMPSaveFileDialog", "TAB1_BMPSaveFileDialog_FileOk", sheet);
                using (Image saved = Image.FromFile(sheet))
                {
                    // A file saved from tab 1 carries the export palette instead.
                    Assert.Equal(Argb(form.ExportPalette), Argb(saved.Palette));
                }

                // A true-colour image takes the nearest colours of the import palette.
                Ui.ChooseFiles(form, "TAB2_BMPOpenFileDialog", "TAB2_BMPOpenFileDialog_FileOk", image);
                // The first 16 pixels of the image, 250, 120, 10, are nearest to import entry 0,
                // which is 255, 128, 0; the last 16, 20, 40, 50, are nearest to entry 1, which is
                // 16, 32, 48.
                string saveTo = Path.Combine(folder, "SAVED.BIN");
                Ui.ChooseFiles(form, "TAB2_SaveBINDialog", "TAB2_SaveBINDialog_FileOk", saveTo);
                // KNIGHT sits at offset 0, so its single 32-pixel row is the first 32 bytes of the
                // file.
                Assert.Equal(Enumerable.Range(0, 32).Select(x => (byte)(x < 16 ? 0 : 1)), Ui.Slice(File.ReadAllBytes(saveTo), 0, 32));
            }
        }
    }
}
