/*
 * Uses xUnit to test two things: that file names built from a preset name and an item number
 * resolve back to their preset and item, and that a hexagon cut from a rectangle and written to a
 * BIN file is drawn back in place, with bytes outside the mask filled.
 */
using System.IO;
using System.Linq;
using CalroNor.Controllers;
using Xunit;

namespace CalroNor.Tests
{
    /// <summary>
    /// The presets of Presets.xml, and the rules that both tabs rest on.
    /// </summary>
    public class PresetTests
    {
        static PresetCollection Presets()
        {
            // Reads Presets.xml from the test run's base directory, so the file must sit beside
            // the test assembly.
            return new PresetCollection(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Presets.xml"));
        }

        [Fact]
        public void NamesThatTab1Writes_MatchBackToTheirPresetAndItem()
        {
            PresetCollection presets = Presets();

            Assert.Equal("PORTRAITS", presets.MatchBMPPresetFileName("01002_PORTRAITS_MAGE").Name);
            Assert.Equal(new Item(2, "MAGE"), presets.MatchBMPItemFileName("01002_PORTRAITS_MAGE", ""));
            // A name that carries an item is not a full-image name, while the 02FUL name below is
            // one and has no item.
            Assert.False(presets.MatchBMPItemFull("01002_PORTRAITS_MAGE", "PORTRAITS"));

            Assert.Equal("HEXTILES", presets.MatchBMPPresetFileName("02FUL_HEXTILES").Name);
            Assert.Null(presets.MatchBMPItemFileName("02FUL_HEXTILES", ""));
            Assert.True(presets.MatchBMPItemFull("02FUL_HEXTILES", "HEXTILES"));

            // A preset's name with an item it does not have, and names tab 1 does not write.
            Assert.Equal("PORTRAITS", presets.MatchBMPPresetFileName("01007_PORTRAITS_DRAGON").Name);
            Assert.Null(presets.MatchBMPItemFileName("01007_PORTRAITS_DRAGON", ""));
            Assert.Null(presets.MatchBMPItemFileName("01002_HEXTILES_MAGE", ""));
            Assert.Null(presets.MatchBMPPresetFileName("02002_PORTRAITS_MAGE"));
            Assert.Null(presets.MatchBMPPresetFileName("picture"));
        }

        [Fact]
        public void AHexagonCutOutByRectToHex_IsDrawnBackByGetRectFromHexSubArray()
        {
            Hex hex = new Hex();
            // The bytes run only from 0 to 150, so no source byte can match the 160 expected
            // outside the mask by chance.
            byte[] rect = Enumerable.Range(0, (int)hex.BoundingBox.TotalPixels * 2).Select(i => (byte)(i % 151)).ToArray();
            byte[] cut = BitmapConverter.RectToHex(rect, hex.BitMask);
            Assert.Equal(2 * hex.TotalPixels, cut.Length);

            string bin = Path.Combine(Ui.NewFolder(), "HEX.BIN");
            File.WriteAllBytes(bin, cut);
            byte[] drawn = new BINFileHandler(bin).GetRectFromHexSubArray(0, cut.Length, hex);

            Assert.Equal(rect.Length, drawn.Length);
            // Each byte's mask flag is the mask entry at its index modulo the mask's length.
            Assert.All(Enumerable.Range(0, rect.Length), i => Assert.Equal(hex.BitMask[i % hex.BitMask.Length] ? rect[i] : 160, drawn[i]));
        }
    }
}
