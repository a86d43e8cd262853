using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace CalroNor
{
    /// <summary>
    /// One named item of a preset. The list boxes show it by its name; two items of the same index
    /// and name are equal.
    /// </summary>
    public class Item
    {
        public int Index { get; }
        public string Name { get; }

        public Item(int index, string name)
        {
            Index = index;
            Name = name;
        }

        public override bool Equals(object obj) { return obj is Item item && item.Index == Index && item.Name == Name; }
        public override int GetHashCode() { return Index ^ (Name?.GetHashCode() ?? 0); }
        public override string ToString() { return Name; }
    }

    /// <summary>
    /// The rectangle that holds one item's pixels, as width by height.
    /// </summary>
    public class BoundBox
    {
        public static readonly BoundBox Empty = new BoundBox(0, 0);

        public uint Width { get; }
        public uint Height { get; }
        public long TotalPixels { get { return (long)Width * Height; } }

        public BoundBox(uint width, uint height)
        {
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// The shape of one item: its bounding box and the number of pixels (bytes) it stores.
    /// </summary>
    public abstract class Shape
    {
        public abstract BoundBox BoundingBox { get; }
        public abstract long TotalPixels { get; }
    }

    /// <summary>
    /// A rectangular item, stored row by row in full.
    /// </summary>
    public class Rect : Shape
    {
        public uint Width { get; }
        public uint Height { get; }
        public override long TotalPixels { get { return (long)Width * Height; } }
        public override BoundBox BoundingBox { get { return new BoundBox(Width, Height); } }

        public Rect(uint width, uint height)
        {
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// The one hexagon that hexagon presets use. Each line holds controlPoints[y] pixels centred in
    /// the bounding box, and only those pixels are stored.
    /// </summary>
    public class Hex : Shape
    {
        public readonly uint[] controlPoints = {
            16, 18, 20, 22, 24, 26, 28, 30, 32, 32, 32, 32, 32, 32,
            32, 32, 32, 32, 32, 32, 30, 28, 26, 24, 22, 20, 18, 16 };

        public readonly BoundBox boundingBox = new BoundBox(32, 28);

        public override BoundBox BoundingBox { get { return boundingBox; } }
        public override long TotalPixels { get { return controlPoints.Sum(breadth => (long)breadth); } }

        /// <summary>
        /// One bit per pixel of the bounding box, row by row, set where the hexagon is.
        /// </summary>
        public BitArray BitMask
        {
            get
            {
                BitArray mask = new BitArray((int)boundingBox.TotalPixels);
                for (int y = 0; y < controlPoints.Length; y++)
                {
                    uint start = (boundingBox.Width - controlPoints[y]) / 2;
                    for (uint x = start; x < start + controlPoints[y]; x++)
                    {
                        mask[(int)(y * boundingBox.Width + x)] = true;
                    }
                }
                return mask;
            }
        }
    }

    /// <summary>
    /// Describes one .BIN file: its items, the shape of each item and the file it belongs to.
    /// Presets are equal by name, so the same preset read twice selects the same drop-down entry.
    /// </summary>
    public class Preset
    {
        public string Name { get; set; }
        public string id { get; set; }
        public string FileName { get; set; }
        public PresetFormat Format { get; set; }
        public List<Item> Items { get; set; } = new List<Item>();
        public Shape ItemDimensions { get; set; }

        public long ItemByteSize { get { return ItemDimensions?.TotalPixels ?? 0; } }
        public int NumItems { get { return Items.Count; } }
        public int MaxIndex { get { return Items.Select(i => i.Index).DefaultIfEmpty(-1).Max(); } }
        public long ByteSize { get { return ItemByteSize * (MaxIndex + 1); } }

        /// <summary>
        /// The whole file as one sheet: the item's width, and its height once per item index.
        /// </summary>
        public Rect PresetBoundingBox
        {
            get { return new Rect(ItemDimensions.BoundingBox.Width, ItemDimensions.BoundingBox.Height * (uint)(MaxIndex + 1)); }
        }

        public override bool Equals(object obj) { return obj is Preset preset && preset.Name == Name; }
        public override int GetHashCode() { return Name?.GetHashCode() ?? 0; }
        public override string ToString() { return Name; }
    }

    /// <summary>
    /// The presets read from Presets.xml, and the matching of file names written by tab 1: an item
    /// file is named {id:2}{index:3}_{preset}_{item}, a whole sheet {id:2}FUL_{preset}.
    /// </summary>
    public class PresetCollection
    {
        public List<Preset> Presets { get; }

        public PresetCollection(List<Preset> presets)
        {
            Presets = presets;
        }

        public PresetCollection(string xmlPath)
        {
            Presets = XDocument.Load(xmlPath).Root.Elements("Preset").Select(p =>
            {
                PresetFormat format = (PresetFormat)Enum.Parse(typeof(PresetFormat), (string)p.Attribute("Format"));
                return new Preset
                {
                    Name = (string)p.Attribute("Name"),
                    id = (string)p.Attribute("id"),
                    FileName = (string)p.Attribute("FileName"),
                    Format = format,
                    ItemDimensions = format == PresetFormat.Hexagon ? (Shape)new Hex() : new Rect((uint)p.Attribute("Width"), (uint)p.Attribute("Height")),
                    Items = p.Elements("Item").Select(i => new Item((int)i.Attribute("Index"), (string)i.Attribute("Name"))).ToList()
                };
            }).ToList();
        }

        public Preset GetPresetFromName(string name)
        {
            return Presets.Find(p => p.Name == name);
        }

        public Preset GetPresetFromFileName(string fileName)
        {
            return Presets.Find(p => string.Equals(p.FileName, fileName, StringComparison.OrdinalIgnoreCase));
        }

        public List<Item> GetItemsFrom(string presetName)
        {
            return GetPresetFromName(presetName)?.Items;
        }

        private static Match MatchItemName(Preset preset, string name)
        {
            return Regex.Match(name, "^" + Regex.Escape(preset.id.PadLeft(2, '0')) + @"(\d{3})_" + Regex.Escape(preset.Name) + "_(.*)$");
        }

        /// <summary>
        /// The preset whose item file or whole sheet the name is, or null.
        /// </summary>
        public Preset MatchBMPPresetFileName(string name)
        {
            return Presets.FirstOrDefault(p => MatchItemName(p, name).Success || MatchBMPItemFull(name, p.Name));
        }

        /// <summary>
        /// The preset item that the name, after the prefix, is the item file of, or null.
        /// </summary>
        public Item MatchBMPItemFileName(string name, string prefix)
        {
            if (!name.StartsWith(prefix))
            {
                return null;
            }

            foreach (Preset preset in Presets)
            {
                Match match = MatchItemName(preset, name.Substring(prefix.Length));
                Item item = match.Success ? new Item(int.Parse(match.Groups[1].Value), match.Groups[2].Value) : null;
                if (item != null && preset.Items.Contains(item))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the name is the whole-sheet file of the preset.
        /// </summary>
        public bool MatchBMPItemFull(string name, string presetName)
        {
            Preset preset = GetPresetFromName(presetName);
            return preset != null && name == preset.id.PadLeft(2, '0') + "FUL_" + preset.Name;
        }
    }
}
