/*
 * Loads a 256-entry GDI+ ColorPalette from a palette file in one of several text or image formats.
 * GetPaletteFromFileName walks the ordered formats table and appends each candidate extension to
 * the given path. For the first existing file whose validator accepts it, it rewinds that same
 * stream and hands it to the matching parser. The text validators and parsers read through
 * StreamReaders that leave the stream open, so one FileStream serves both steps. Each parser fills
 * a palette taken from a throwaway 1x1 indexed bitmap, keeps at most 256 colours in file order and
 * pads the rest with black.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CalroNor.Controllers
{
    /// <summary>
    /// Pairs a format tag and a file extension with the delegates that test and parse a stream of
    /// that format.
    /// </summary>
    class Format {
        public delegate bool Validator(Stream stream);
        public delegate ColorPalette Parser(Stream stream);

        public FileFormats format;
        public string extension;
        public Validator Validate;
        public Parser Parse;

        public Format(FileFormats format, string extension, Validator validator, Parser parser) {
            this.format = format;
            this.extension = extension;
            this.Validate = validator;
            this.Parse = parser;
        }
    }

    static class PaletteParser
    {
        /// <summary>
        /// Order sets precedence: with FileFormats.ANY, the first entry whose file exists and
        /// validates wins, so a .gpl beats a .pal with the same base name. Bitmap is listed twice
        /// so that both .bmp and .png go through the same image-based validator and parser.
        /// </summary>
        static List<Format> formats = new List<Format> {
            new Format(FileFormats.GPL, "gpl", IsGPL, PaletteFromGPL),
            new Format(FileFormats.JASC, "pal", IsJASC, PaletteFromJASC),
            new Format(FileFormats.HEX, "txt", IsHex, PaletteFromHex),
            new Format(FileFormats.Bitmap, "bmp", IsBitmap, PaletteFromBitmap),
            new Format(FileFormats.Bitmap, "png", IsBitmap, PaletteFromBitmap),
        };

        /// <summary>
        /// Returns a MemoryStream rewound to position 0. leaveOpen keeps the stream usable after
        /// the writer is disposed on return. The encoding defaults to UTF-8.
        /// </summary>
        public static Stream StringToStream(string sampleString, System.Text.Encoding encoding = null) {
            encoding = encoding ?? System.Text.Encoding.UTF8;
            var stream = new MemoryStream(encoding.GetByteCount(sampleString));
            using (var writer = new StreamWriter(stream, encoding, 1024, leaveOpen: true)) {
                writer.Write(sampleString);
                writer.Flush();
                stream.Position = 0;
                return stream;
            }
        }
        private static bool IsGPL(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }
            // The final true leaves the stream open when the reader is disposed, so
            // GetPaletteFromFileName can rewind and parse it. ReadToEnd leaves the position at the
            // end.
            using (var reader = new StreamReader(stream, System.Text.Encoding.Default, true, 1024, true)) {
                string content = reader.ReadToEnd();
                // Case is ignored and each header line must end in \n. The name must be a single
                // token, the column count may be empty, and the next line must hold '#' followed
                // only by whitespace. The block may appear anywhere in the content.
                string parseExpr = @"(?i)GIMP PALETTE\s*\n" +  // Magic number
                                    @"NAME:\s*\S*\s*\n" +     // Palette name
                                    @"Columns:\s*\d*\s*\n" +  // Palette columns (number of colors per row?)
                                    @"#\s*\n";                // Color declaration
                Regex regex = new Regex(parseExpr);
                Match match = regex.Match(content);
                if (match?.Success == true) {
                    return true;
                }
            }
            return false;
        }

        private static bool IsJASC(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }

            using (var reader = new StreamReader(stream, System.Text.Encoding.Default, true, 1024, true)) {
                string content = reader.ReadToEnd();
                // Only a header declaring version 0100 and exactly 256 colours passes; a .pal with
                // any other count is not parsed.
                string parseExpr = @"(?i)JASC-PAL\s*\n" + // Magic number
                                    @"0100\s*\n" +        // Version
                                    @"256\s*\n";          // Number of colors
                Regex regex = new Regex(parseExpr);
                Match match = regex.Match(content);
                if(match?.Success == true) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the text validators, a null stream returns false instead of throwing. Only
        /// ArgumentException, which GDI+ raises for data it cannot decode as an image, counts as a
        /// failed check; other exceptions propagate.
        /// </summary>
        private static bool IsBitmap(Stream stream) {
            if (stream != null) {
                try {
                    using (Bitmap checkType = new Bitmap(stream)) { }
                } catch(ArgumentException) {
                    return false;
                }
                return true;
            }
            return false;
        }

        private static bool IsHex(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }
            
            using (var reader = new StreamReader(stream, System.Text.Encoding.Default, true, 1024, true)) {
                string content = reader.ReadToEnd();
                // The prefix is optional and one hex digit is enough, so any content containing a
                // digit or a letter a-f passes.
                string parseExpr = @"(?i)(?>#|(?>0[xX]))?([A-Fa-f0-9]{1,6})";
                Regex regex = new Regex(parseExpr);
                Match match = regex.Match(content);
                if (match?.Success == true) {
                    return true;
                }
            }
            return false;
        }

        private static ColorPalette PaletteFromGPL(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }

            using (var reader = new StreamReader(stream, System.Text.Encoding.Default, true, 1024, true)) {
                // ColorPalette has no public constructor, so a 1x1 8bpp indexed bitmap supplies
                // one. Palette returns a copy, which stays valid after the bitmap is disposed.
                Bitmap shuck = new Bitmap(1, 1, PixelFormat.Format8bppIndexed);
                ColorPalette parsedPalette = shuck.Palette;
                string content = reader.ReadToEnd();
                // Matches three runs of one to three digits separated only by spaces or tabs,
                // followed by an optional name token.
                string parseExpr = @"(?i)" +
                    @"((?>(?>(?>\t|\ )*\d{1,3}){3})" + // Parse RGB triplets
                    @"[\t ]*" +
                    @"\S*" +                             // Get the name (optional), on the same line
                    @")";
                Regex regex = new Regex(parseExpr);
                MatchCollection matches = regex.Matches(content);
                int k = 0, max = matches.Count;
                for (; k < 256; k++) {
                    if (k < max) {
                        // Takes the first three digit runs of the match, which form the triplet
                        // because the name comes after it. "240  96    0" gives
                        // Color.FromArgb(255, 240, 96, 0). A component such as 300 still matches
                        // three digits but makes FromArgb throw.
                        Regex regexInner = new Regex(@"(?i)(?>(\d{1,3}))");
                        MatchCollection innerMatches = regexInner.Matches(matches[k].Value);
                        parsedPalette.Entries[k] = Color.FromArgb(
                            255,
                            int.Parse(innerMatches[0].Value),
                            int.Parse(innerMatches[1].Value),
                            int.Parse(innerMatches[2].Value)
                            );
                    } else {
                        // With fewer than 256 triplets the remaining entries are black; triplets
                        // past the 256th are ignored.
                        parsedPalette.Entries[k] = Color.Black;
                    }
                    
                }
                shuck.Dispose();
                return parsedPalette;
            }
        }

        private static ColorPalette PaletteFromJASC(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }

            using (var reader = new StreamReader(stream, System.Text.Encoding.Default, true, 1024, true)) {
                // Same triplet scan as GPL; a triplet stays on one line, so the 0100 and 256 header
                // lines are not read as colours.
                Bitmap shuck = new Bitmap(1, 1, PixelFormat.Format8bppIndexed);
                ColorPalette parsedPalette = shuck.Palette;
                string content = reader.ReadToEnd();
                string parseExpr = @"(?i)" +
                    @"((?>(?>(?>\t|\ )*\d{1,3}){3})" + // Parse RGB triplets
                    @"[\t ]*" +
                    @"\S*" +                             // Get the name (optional), on the same line
                    @")";
                Regex regex = new Regex(parseExpr);
                MatchCollection matches = regex.Matches(content);
                int k = 0, max = matches.Count;
                // Same fill rule as the GPL parser: up to 256 matches in file order, then black.
                for (; k < 256; k++) {
                    if(k < max) {
                        Regex regexInner = new Regex(@"(?i)(?>(\d{1,3}))");
                        MatchCollection innerMatches = regexInner.Matches(matches[k].Value);
                        parsedPalette.Entries[k] = Color.FromArgb(
                            255,
                            int.Parse(innerMatches[0].Value),
                            int.Parse(innerMatches[1].Value),
                            int.Parse(innerMatches[2].Value)
                            );
                    } else {
                        parsedPalette.Entries[k] = Color.Black;
                    }
                }
                shuck.Dispose();
                return parsedPalette;
            }
        }

        private static ColorPalette PaletteFromBitmap(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }
            Bitmap image;
            Bitmap shuck = new Bitmap(1, 1, PixelFormat.Format8bppIndexed);
            // The Bitmap decodes from the caller's stream, which must stay open until
            // image.Dispose below.
            image = new Bitmap(stream);

            ColorPalette parsedPalette = shuck.Palette;
            // Pixels are taken in row-major order: index i reads GetPixel(i % width, i / width),
            // so in a 16x16 image index 17 is pixel (1, 1). An image with fewer than 256 pixels
            // leaves the remaining entries black.
            for (int i = 0; i < 256; i++) {
                if(i < image.Height * image.Width) {
                    parsedPalette.Entries[i] = image.GetPixel(i % image.Width, i / image.Width);
                } else {
                    parsedPalette.Entries[i] = Color.Black; 
                }
            }
            image.Dispose();
            shuck.Dispose();

            return parsedPalette;
        }

        private static ColorPalette PaletteFromHex(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }

            using (var reader = new StreamReader(stream, System.Text.Encoding.Default, true, 1024, true)) {
                Bitmap shuck = new Bitmap(1, 1, PixelFormat.Format8bppIndexed);
                ColorPalette parsedPalette = shuck.Palette;
                string content = reader.ReadToEnd();
                // Only runs of exactly six hex digits count, with an optional '#'. A 0x prefix is
                // not matched, but the six digits after it still are, and a run of twelve digits
                // yields two colours.
                string parseExpr = @"(?i)" +
                    @"#?([A-Fa-f0-9]{6})";
                Regex regex = new Regex(parseExpr);
                MatchCollection matches = regex.Matches(content);
                int k = 0, max = matches.Count;
                for (; k < 256; k++) {
                    if (k < max) {
                        // Splits the six digits into three pairs parsed as hex: "#FF8000" gives
                        // red 255, green 128, blue 0.
                        Regex regexInner = new Regex(@"(?i)(?>([A-Fa-f0-9]{2}))");
                        MatchCollection innerMatches = regexInner.Matches(matches[k].Value);
                        parsedPalette.Entries[k] = Color.FromArgb(
                            255,
                            int.Parse(innerMatches[0].Value, NumberStyles.HexNumber),
                            int.Parse(innerMatches[1].Value, NumberStyles.HexNumber),
                            int.Parse(innerMatches[2].Value, NumberStyles.HexNumber)
                            );
                    } else {
                        parsedPalette.Entries[k] = Color.Black;
                    }
                }
                shuck.Dispose();
                return parsedPalette;
            }
        }

        /// <summary>
        /// filepath is a base path without extension; each candidate extension is appended in table
        /// order. Returns null when no candidate file exists or none validates, so callers must
        /// handle a missing palette.
        /// </summary>
        public static ColorPalette GetPaletteFromFileName(string filepath, FileFormats paletteFormat = FileFormats.ANY) {

            // Check to make sure the file it exists and to add an extension
            foreach (Format format in formats) {
                if (paletteFormat == format.format || paletteFormat == FileFormats.ANY) {
                    string fullPath = filepath + "." + format.extension;
                    if (File.Exists(fullPath)) {
                        using (FileStream stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read)) {
                            // A file that exists but fails validation does not end the search; the
                            // loop moves on to the next format.
                            if (format.Validate(stream) == true) {
                                // The validator has read the stream to its end, so it must be
                                // rewound before parsing.
                                stream.Position = 0;
                                return format.Parse(stream);
                            }
                        }
                    }
                }
            }

            // Return a null palette if we didn't load anything
            return null;
        }

        public static ColorPalette GetDefaultPalette() {
            // The built-in palette resource is a GIMP palette.
            Stream defaultPalette = StringToStream(Properties.Resources.palette);
            // The resource is parsed directly without IsGPL, so only its triplet lines decide the
            // colours.
            return PaletteFromGPL(defaultPalette);
        }
    }

}
