using System;
using System.Collections.Generic;
using System.Linq;

namespace CalroNor.Controllers {
    // Contains the index and color corresponding to one another for BIN indexing
    public class ColorCache {

        public int ColorCount => Entries.Count;

        // Amount of unique pairs
        public int UniquePairs => UniqueValues();

        public Dictionary<System.Drawing.Color, byte> Entries = new Dictionary<System.Drawing.Color, byte>();

        public ColorCache() { }

        /// <summary>
        /// Adding the same color twice throws, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        public void AddColor(System.Drawing.Color color, byte index) { Entries.Add(color, index); }

        public bool ContainsColor(System.Drawing.Color color) {
            if (Entries.TryGetValue(color, out byte red))
                return true;
            return false;
        }

        public byte FetchIndex(System.Drawing.Color color) {
            
            if (Entries.TryGetValue(color, out byte red))
                return red;
            else throw new ArgumentException();
        }

        // Amount of unique values in the dictionary, should be equal to the count
        private int UniqueValues() { return Entries.GroupBy(c => c.Value).Count(); }
    }
}
