using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;

namespace CalroNor.Controllers {
    /// <summary>
    /// An easier to process palette for the BIN converter to facilitate in rendering the view's results.
    /// </summary>
    public class PaletteWrap {

        public Dictionary<byte, System.Drawing.Color> Entries = new Dictionary<byte, System.Drawing.Color>();

        /// <summary>
        /// The byte cast wraps after 255, so a palette with more than 256 entries would throw on a
        /// duplicate key.
        /// </summary>
        public PaletteWrap(ColorPalette palette) { for (int i = 0; i < palette.Entries.Count(); i++) Entries.Add((byte)i, palette.Entries[i]); }

        // Contains the color in question
        public bool ContainsColor(System.Drawing.Color color) { return Entries.ContainsValue(color); }

        // Fetch the first appearing index of the color
        public int FetchFirstIndex(System.Drawing.Color color) { return Entries.Where(pair => pair.Value == color).Select(pair => pair.Key)
                .FirstOrDefault(); }
    }
}
