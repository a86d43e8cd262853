using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CalroNor.Controllers {
    /// <summary>
    /// This version of the BIN file handler contains layer-wise blocks and is used for the import controller
    /// </summary>
    public class OutputBuffer : BINFileHandler {

        // Enum to contain the buffer's resize mode
        public enum BufferSizeMode { Fixed = 1, Resizeable = 2 }

        /// <summary>
        /// Raised after most layer or base changes. A suppress_event argument skips it for
        /// insertions and removals.
        /// </summary>
        public event Action UpdatedEntries;

        // Base layer
        private MemoryStream baseLayer;
 
        // Layers and entities contained in the layer
        private List<BufferLayer> Layers;
        private class BufferLayer {

            /// <summary>
            /// The id is the key the controller uses to find, move, reformat and remove a layer.
            /// </summary>
            public int Id { get; set; }
            public MemoryStream Pixels { get; set; }
            // Store raw data
            private MemoryStream Raw { get; }
            public int Offset { get; set; }
            public PresetFormat RawFormat { get; }
            public PresetFormat CurrentFormat { get; private set; }

            public BufferLayer(MemoryStream pixels, int offset, int id = 0, PresetFormat format = PresetFormat.Rectangle) {
                Id = id;
                Raw = pixels;
                // ChangeFormat runs while CurrentFormat still has its default value, so the first
                // conversion depends on how that default compares.
                ChangeFormat(format);
                RawFormat = format;
                this.Offset = offset;
            }

            public void ChangeOffset(int offset) => Offset = offset;

            // Change the rendering of the layer based on the selected preset from the view2 while keeping the converted data
            public void ChangeFormat(PresetFormat format) {

                // Convert from rect stream to hex format (with padding)
                if (format == PresetFormat.Hexagon && CurrentFormat != PresetFormat.Hexagon) {
                    // Hex conversion adds padding, so Pixels can be longer than Raw, and that
                    // longer length is used when placing the layer.
                    Pixels = new MemoryStream(BitmapConverter.RectToHex(Raw.ToArray(), new Hex().BitMask));
                    CurrentFormat = format;
                }

                // Convert from hex stream to rect format (without padding)
                if (format == PresetFormat.Rectangle || format == PresetFormat.Undefined) {
                    // This condition is always true, so switching between rectangle and undefined
                    // still rebuilds Pixels from Raw.
                    if (CurrentFormat != PresetFormat.Rectangle || CurrentFormat != PresetFormat.Undefined) {
                        Pixels = new MemoryStream(Raw.ToArray());
                        CurrentFormat = format;
                    }
                }
            }
        }

        // Format of the whole SINGLE canvas
        public PresetFormat Format { get; set; }

        /// <summary>
        /// The length depends on the size mode: the base length when fixed, or the furthest layer
        /// end when resizable.
        /// </summary>
        public override long Length { get => GetLength(); }

        public BufferSizeMode SizeMode { get; set; }

        public OutputBuffer(MemoryStream baseLayer) {
            Layers = new List<BufferLayer>();
            this.baseLayer = baseLayer ?? new MemoryStream();
            this.baseLayer.CopyTo(ByteStream);
            SizeMode = BufferSizeMode.Fixed;
            length = this.baseLayer.Length;
        }

        public OutputBuffer() {
            baseLayer = new MemoryStream();
            Layers = new List<BufferLayer>();
            SizeMode = BufferSizeMode.Resizeable;
        }

        #region Handlers for the buffered BIN data
        // Combined length of the subsequent layers regardless if the base layer is there or not...
        private long GetLayersCombinedLength() { long length = 0; foreach (BufferLayer layer in Layers) length = Math.Max(length, layer.Pixels.Length + layer.Offset); return length; }

        private long GetLength() {

            // Returns the combined length of the subsequent layers
            if (SizeMode == BufferSizeMode.Resizeable)
                return GetLayersCombinedLength();
            // Returns the length of the base layer
            else if (SizeMode == BufferSizeMode.Fixed)
                return baseLayer?.Length ?? 0;

            // Return none
            return 0;
        }

        // Clears the bytestream contents and copies it over from the base layer
        private void PushBaseToBuffer() {

            // Forcibly copy if a file is loaded or an override of a BIN file's been performed.
            if (baseLayer != null) {
                // Setting the length first drops leftover bytes from an earlier, longer merge
                // before the base is copied in.
                ByteStream.SetLength(baseLayer.Length);
                ByteStream.Seek(0, SeekOrigin.Begin);
                baseLayer.Seek(0, SeekOrigin.Begin);
                baseLayer.CopyTo(ByteStream);
            }
            else
                ByteStream = new MemoryStream();
        }

        private void PushLayerToBuffer(MemoryStream layer, int offset) {

            // offset variable to copy the subsequent entries, determines whether or not the entry should be copied
            long copyLimit = layer.Length;

            if (ByteStream == null)
                ByteStream = new MemoryStream();

            ByteStream.Seek(0, SeekOrigin.Begin);

            // Check for any major discrepancies here in buffer length and the input length
            if (ByteStream.Length < layer.Length + offset)
                // Let the amount of entries be defined by the length of the widest/tallest one, null entries are allowed to be set...
                if (SizeMode == BufferSizeMode.Resizeable) {
                    // Some stretching is expected...
                    long stretchlength = ByteStream.Length + ((layer.Length + offset) - ByteStream.Length);
                    ByteStream.SetLength(stretchlength);
                }
                // Copy the base layer length, copy parts of the entities or don't copy the entity at all
                else if (SizeMode == BufferSizeMode.Fixed) {
                    // Copy opportunities
                    if (offset < ByteStream.Length)
                        // Copy only if it can fit. Copy the rest of the image...
                        copyLimit = layer.Length - ((layer.Length + offset) - ByteStream.Length);
                    else copyLimit = 0;
                }
                else
                    throw new ArgumentException("Unexpected value for the buffer's AutoSize property");

            // Assumed that the partial length is determined already before 
            ByteStream.Seek(offset, SeekOrigin.Begin);

            // Layers are written in list order, so later layers overwrite earlier ones where they
            // overlap. A layer with nothing to copy writes nothing, since even an empty write past
            // the end would lengthen the stream.
            if (copyLimit > 0)
                ByteStream.Write(layer.ToArray(), 0, (int)copyLimit);
        }

        /// <summary>
        /// The stream is rebuilt from the base every time, so removed layers or moved offsets never
        /// leave stale bytes behind.
        /// </summary>
        private void FillBuffer() {
            PushBaseToBuffer();
            Layers.ForEach(delegate (BufferLayer l) {
                PushLayerToBuffer(l.Pixels, l.Offset);
            });
        }
        #endregion

        private void TriggerEntriesUpdated() { UpdatedEntries?.Invoke(); }

        /// <summary>
        /// Get the (filled) buffer from the memory bank
        /// </summary>
        public override MemoryStream GetStream() {
            FillBuffer();
            return base.GetStream();
        }

        public override MemoryStream GetSubStream(long offset, long length) {
            FillBuffer();
            return base.GetSubStream(offset, length);
        }

        #region Import controller modifier methods
        /// <summary>
        /// Insert a base layer, i.e., the one where all of the entries are drawn on top of. The buffer's size
        /// is then fixed to the base layer's length. Passing in null leaves the buffer unchanged.
        /// </summary>
        /// <param name="stream">
        /// Memory stream that contains the base layer's data
        /// </param>
        public void InsertBaseLayer(MemoryStream stream) {

            // Nothing to insert
            if (stream == null)
                return;

            // Copy from the source - as to not waste the converted buffer's memory
            MemoryStream mem_copy = new MemoryStream();
            mem_copy.SetLength(stream.Length);
            stream.Seek(0, SeekOrigin.Begin);
            mem_copy.Seek(0, SeekOrigin.Begin);
            stream.CopyTo(mem_copy);
            stream.Seek(0, SeekOrigin.Begin);
            mem_copy.Seek(0, SeekOrigin.Begin);

            // A base layer always fixes the size, and layers extending past it are cut off on the
            // next merge.
            SizeMode = BufferSizeMode.Fixed;
            baseLayer = mem_copy;
            PushBaseToBuffer();

            TriggerEntriesUpdated();
        }

        /// <summary>
        /// Remove the base layer, change the size mode back to normal and force propagate the buffer
        /// </summary>
        public void RemoveBaseLayer() {

            // Return if the layer is already unset
            if (baseLayer == null)
                return;

            baseLayer = null;
            // Without a base the buffer grows to fit the layers again.
            SizeMode = BufferSizeMode.Resizeable;
            PushBaseToBuffer();

            TriggerEntriesUpdated();
        }

        public void InsertAt(byte[] copy, int offset, int id, PresetFormat format = PresetFormat.Rectangle, bool suppress_event = false) { this.InsertAt(new MemoryStream(copy), offset, id, format, suppress_event); }

        // "Inserts an entry" to the buffer - or layer retroactively - the term was implemented much later
        public void InsertAt(MemoryStream stream, int offset, int id, PresetFormat format = PresetFormat.Rectangle, bool suppress_event = false) {

            // Create a copy to clean up the resources of the input entries themselves
            MemoryStream mem_copy = new MemoryStream();
            mem_copy.SetLength(stream.Length);
            // The source is rewound first so the whole stream is copied no matter where the caller
            // left its position.
            stream.Seek(0, SeekOrigin.Begin);
            stream.CopyTo(mem_copy);

            // Insert as a new layer
            Layers.Add(new BufferLayer(mem_copy, offset, id, format));

            if (!suppress_event) { TriggerEntriesUpdated(); }
        }

        /// <summary>
        /// Only the first layer with that id is removed. Duplicate ids leave the others in place.
        /// </summary>
        public void RemoveLayerByID(int id, bool suppress_event = false) { if (Layers?.Exists(x => x.Id == id) ?? false) Layers?.Remove(Layers.Find(x => x.Id == id)); if (!suppress_event) { TriggerEntriesUpdated(); } }

        /// <summary>
        /// ElementAt throws when the index is out of range instead of skipping the removal.
        /// </summary>
        public void RemoveLayerAt(int index, bool suppress_event = false) { if (this.Layers?.ElementAt(index) != null) Layers.RemoveAt(index); if (!suppress_event) { TriggerEntriesUpdated(); } }

        /// <summary>
        /// Set the layer byte stream according to the offset
        /// </summary>
        public void ChangeOffset(int id, int offset) { if (Layers?.Exists(x => x.Id == id) ?? false) { Layers.Find(l => l.Id == id).ChangeOffset(offset); TriggerEntriesUpdated(); } }

        /// <summary>
        /// Removes all entry layers
        /// </summary>
        /// <param name="baselayer">
        /// Not used
        /// </param>
        public void ClearLayers(bool baselayer = true) { Layers?.Clear(); TriggerEntriesUpdated();}


        #endregion

        #region Utilities
        /// <summary>
        /// The buffer is merged before writing, so the file holds the base with all layers applied.
        /// </summary>
        public void SaveToBIN(string filepath, bool insertion = false) {
            // Make sure the handler contains the entire output.
            FillBuffer();

            if (ByteStream == null)
                ByteStream = new MemoryStream();

            // Probably the worst bug I've encountered with MemoryStreams...
            // If the next stream is LONGER than the last one the length
            // of the stream is not remade in-memory...
            if (File.Exists(filepath) && !insertion) File.Delete(filepath);

            // Create file from output
            using (FileStream fs = new FileStream(filepath, FileMode.OpenOrCreate)) { ByteStream.Seek(0, SeekOrigin.Begin); ByteStream.CopyTo(fs);}

        }

        public MemoryStream GetBaseLayer() => baseLayer ?? new MemoryStream();
      
#endregion

        #region Presets

        /// <summary>
        /// Change the layer's format
        /// </summary>
        /// <param name="format">
        /// Format (rect or hex) to change the layer's visual to
        /// </param>
        /// <param name="id">
        /// ID of the layer
        /// </param>
        public void FormatLayer(PresetFormat format, int id) {
            var search = Layers.Find(l => l.Id == id);
            // Layers already in their original format are skipped here, unlike in FormatLayers.
            if (search != null && format != search.RawFormat)
                search.ChangeFormat(format);
        }
        public void FormatLayers(PresetFormat format) { foreach (var layer in Layers) layer.ChangeFormat(format);        }
        #endregion
    }
}
