using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace CalroNor.Controllers
{
    #region Handler
    /// <summary>
    /// Holds a whole .BIN file in memory and cuts byte ranges out of it.
    /// </summary>
    public class BINFileHandler {
        // Non-public members
        protected const string filename_validation = @".+(?i)\.BIN$";
        protected string filePath;
        protected long length;

        // Public members
        public string FilePath { get { return filePath; } }
        public virtual long Length { get { return length; } }
        protected MemoryStream ByteStream { get; set; }


        // Constructors/Destructors
        public BINFileHandler(string filePath) {
            try {
                LoadBINFile(filePath);
            } catch {
                throw;
            }
        }

        public BINFileHandler() {
            ByteStream = new MemoryStream();
        }

        protected void LoadBINFile(string filepath) {
            if (String.IsNullOrEmpty(filepath)) {
                throw new ArgumentNullException("No file selected");
            }
            // The pattern is unanchored at the start and needs a literal dot before BIN, so a name
            // ending in e.g. "xBIN" is rejected.
            if (!new Regex(filename_validation).IsMatch(filepath)) {
                throw new FormatException("Not a .BIN file: " + filepath);
            }

            try {
                using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read)) {
                    if (fileStream.Length == 0) {
                        throw new ArgumentException("The .BIN file provided is empty:\n" + filepath);
                    }
                    byte[] file = new byte[fileStream.Length];
                    // The cast limits reads to files under 2 GB, and a single Read is assumed to
                    // return the whole file.
                    fileStream.Read(file, 0, (int)fileStream.Length);

                    ByteStream = new MemoryStream();
                    // Writing leaves the position at the end; the slicing methods seek before
                    // reading.
                    ByteStream.Write(file, 0, file.Length);

                    this.filePath = filepath;
                    this.length = fileStream.Length;
                }
            } catch {
                throw;
            }
        }

        public virtual MemoryStream GetSubStream(long offset, long length) {
            if (this.ByteStream == null) {
                return new MemoryStream();
            }
            // No bounds check: reading past the end leaves trailing zeros in the buffer.
            byte[] buffer = new byte[length];
            this.ByteStream.Seek(offset, SeekOrigin.Begin);
            this.ByteStream.Read(buffer, 0, (int) length);
            // Rewinds after each slice so the shared stream is left at the start.
            this.ByteStream.Seek(0, SeekOrigin.Begin);
            return new MemoryStream(buffer);
        }

        public virtual MemoryStream GetStream() {
            return this.ByteStream;
        }

        /// <summary>
        /// Returns a rectagular sub-array of the full file from the offset and length
        /// Mutes any offset past the end of the file or any length past the end of file
        /// </summary>
        /// <param name="offset">offset from beginning of file</param>
        /// <param name="length">Desired length in bytes</param>
        /// <returns></returns>
        public virtual byte[] GetRectSubArray(long offset, long length) {
            if (length < 0) {
                throw new ArgumentOutOfRangeException("Negative length when slicing up MemoryStream");
            }
            if(this.ByteStream == null) {
                return new byte[0];
            }
            byte[] ret = new byte[length];
            // An offset past the last byte returns an all-zero array of the requested length.
            if (offset < this.ByteStream.Length) {
                long boundedLength = length;
                if(offset + length > this.ByteStream.Length) {
                    // Short reads at the end of file are zero-padded: length 10 at offset 95 of a
                    // 100-byte file copies 5 bytes.
                    boundedLength = this.ByteStream.Length - offset;
                }
                if(boundedLength > 0) {
                    this.ByteStream.Seek(offset, SeekOrigin.Begin);
                    this.ByteStream.Read(ret, 0, (int)boundedLength);
                    this.ByteStream.Seek(0, SeekOrigin.Begin);
                }
            }
            return ret;
        }

        public virtual byte[] GetRectFromHexSubArray(long offset, long length, Hex dimensions) {
            if(length < 0) {
                throw new ArgumentOutOfRangeException("Negative length when slicing up MemoryStream");
            }
            if(this.ByteStream == null) {
                return new byte[0];
            }
            if(dimensions.TotalPixels <= 0) {
                throw new DivideByZeroException("Hexagonal mask had zero-dimensions ");
            }
            // Output holds one full bounding box per whole hex page; a trailing partial page is
            // dropped. Reading starts at offset and advances by page, each line consuming its
            // breadth in bytes.
            byte[] ret = new byte[(length / dimensions.TotalPixels) * dimensions.BoundingBox.TotalPixels];

            // Start at the offset
            this.ByteStream.Seek(offset, SeekOrigin.Begin);
            // count how many 'pages' are in the length (nPages)
            for (int page = 1; page <= (length / dimensions.TotalPixels); page++) {
                int modY = 0;
                // For each line in the hex array
                foreach (uint breadthOfLine in dimensions.controlPoints) {
                    // Create a line to be transferred
                    byte[] lineToTransfer = new byte[dimensions.BoundingBox.Width];
                    // Create an output transition tensor
                    byte[] lineFromMemStream = new byte[breadthOfLine];
                    // Fill it with the padding color
                    for (int i = 0; i < lineToTransfer.Length; i++) {
                        // Pixels outside the hexagon are filled with palette index 160.
                        lineToTransfer[i] = 160;
                    }
                    // Fill our tensor with the correct amount of data from the memstream
                    this.ByteStream.Read(lineFromMemStream, 0, (int)breadthOfLine);
                    // Centres the line: width 20 with breadth 12 gives insertion index 4. A breadth
                    // wider than the box underflows this unsigned value.
                    uint insertionIndex = (dimensions.BoundingBox.Width - breadthOfLine) / 2;
                    // Copy our data into the middle of the line
                    Array.Copy(lineFromMemStream, 0, lineToTransfer, insertionIndex, lineFromMemStream.Length);
                    // Copy the line into "ret" at offset pitch*y
                    Array.Copy(lineToTransfer, 0, ret, (modY * dimensions.BoundingBox.Width + ((page - 1) * dimensions.BoundingBox.TotalPixels)), lineToTransfer.Length); 
                    // Update iterative index    
                    modY++;
                }
            }
            return ret;
        }
    }
    #endregion
}
