/*
 * Builds a binary image by laying bitmap entries over a base layer held in an OutputBuffer, and
 * keeps a preview of the result in the view. The base layer is a loaded BIN file, the first
 * preset-sized bytes of that file, or a zero-filled stream of the preset's size. Entries are
 * converted to bytes, hex-masked for hexagon presets, and inserted by id at their offsets. After
 * most changes PushImage reads the buffer back, reshapes it for the current format and renders it
 * at the entries' dimensions. HandleCommit writes the buffer to a file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CalroNor;

namespace CalroNor.Controllers
{
	internal class Controller2
	{
		private readonly   IView2       view2;
		public             BINFileHandler binInjectee;
		public             OutputBuffer _outputBuffer;
		/// <summary>
		/// Holds the last preset name, so selecting the same preset again refreshes the preview
		/// without rebuilding the base layer.
		/// </summary>
		private string old_presetname;

		#region Controller Implementations
		
		public Controller2(IView2 view2)
		{
			this.view2 = view2 ?? throw new ArgumentNullException("BIN converter view not defined");
			_outputBuffer = new OutputBuffer();
			_outputBuffer.UpdatedEntries += UpdatedBufferHandler;
			old_presetname = "";
			
		}
		
		private void InsertBlankBaseLayer(int length)
		{
			using (var blank= new MemoryStream())
			{
				// SetLength on an empty MemoryStream yields zero bytes, so the base layer is
				// blank; the stream is disposed once InsertBaseLayer returns.
				blank.SetLength(length);
				_outputBuffer.InsertBaseLayer(blank);	
			}
		}

		public void AddEntry(string filepath, int offset, int id)
		{
			
			// The format is read from the view when each entry is added, and unknown formats are
			// converted as rectangles.
			Preset.PresetFormat format = view2.View2_GetPresetFormat();
			

			using (var bmpInput = new Bitmap(filepath))
			{
				byte[] buffer;
				switch (format)
				{
					case Preset.PresetFormat.Rectangle:
						buffer = BitmapConverter.BitmapToByte(bmpInput);
						break;
					case Preset.PresetFormat.Hexagon:
						// Hexagon entries are first flattened as a rectangle, then reshaped with
						// the Hex bit mask.
						buffer = BitmapConverter.RectToHex(BitmapConverter.BitmapToByte(bmpInput),new Hex().BitMask);
						break;
					default:
						buffer = BitmapConverter.BitmapToByte(bmpInput);
						break;
				}

				using (var entry = new MemoryStream(buffer))

				{
					if(entry != null)	_outputBuffer.InsertAt(entry,offset,id, false);
				}
			}
		}

		public void HandleAddedEntries(UpdatedEntriesArgs args)
		{
			// Entries are keyed by id, and the preview is pushed once after all of them are
			// inserted.
			foreach (var entry in args.entries)
			{
				AddEntry(entry.Value.Filepath, entry.Value.Offset, entry.Key);
				
			}
			
			PushImage();
		}
		
		public void HandleRemovedEntry(int index)
		{
			_outputBuffer.RemoveLayerByID(index, false);
			PushImage();
		}
		public void HandleLoadBin(string filepath)
		{
			if (string.IsNullOrEmpty(filepath))
			{
				throw new ArgumentNullException("BIN file argument was empty.");
			}

			try
			{
				
				var stream = (new BINFileHandler(filepath)?.GetStream());
				// The length is read after the null check, so a null stream is skipped.
				if (stream != null)
				{
					view2.View2_PushBINFileSize(stream.Length);
					_outputBuffer.InsertBaseLayer(stream);
					
					view2.View2_PushBinPath(filepath);
				}
			}
			catch (FileNotFoundException e)
			{
				view2?.View2_PushError("Couldn't find the file.");
			}
			catch (FileLoadException e)
			{
				view2?.View2_PushError("Couldn't load the file.");
			}
			catch (ArgumentNullException e)
			{
				view2?.View2_PushError(e.Message);
			}
			catch (FormatException e)
			{
				view2?.View2_PushError(e.Message);
			}
			catch (ArgumentException e)
			{
				view2?.View2_PushError(e.Message);
			}
			// This runs after the catch blocks too, so the preview refreshes even when loading
			// failed.
			PushImage();
		}

		public void HandleSelectedPreset(string presetName)
		{
			if (old_presetname != presetName)
			{
				// The size is width*height, e.g. a 16x16 preset gives 256; for hexagon it becomes
				// the length RectToHex produces from a zero array of that size.
				int desiredSize = view2.View2_GetPresetDimensions(presetName).Width*view2.View2_GetPresetDimensions(presetName).Height;
				if (view2.View2_GetPresetFormat() == Preset.PresetFormat.Hexagon)
				{
					desiredSize = BitmapConverter.RectToHex(new byte[desiredSize],new Hex().BitMask).Length;
				}
				// With a BIN present, its first desiredSize bytes become the base; otherwise a
				// blank base of that size is used.
				if (view2.View2_BINExists() && view2.View2_GetBINPath() != null)
				{

					using (FileStream fs = new FileStream(view2.View2_GetBINPath(), FileMode.Open, FileAccess.Read))
					{
						using (var baseStream = new MemoryStream())
						{
							// The base stream is sized first so it keeps the preset size even if
							// the file is shorter or longer than the preset.
							baseStream.SetLength(desiredSize);
							fs.Read(baseStream.GetBuffer(), 0, desiredSize);
							_outputBuffer.InsertBaseLayer(baseStream);
						}
					}

				}
				else
				{
					InsertBlankBaseLayer(desiredSize);
				}
			}

			// Updated even when unchanged, so only a real change of name triggers a rebuild.
			old_presetname = presetName;
			PushImage();
		}

		public void HandleRemovedBIN()
		{
			_outputBuffer.RemoveBaseLayer();
			// Once the old base is removed, a blank preset-sized base replaces it unless the view
			// reports no entries and no BIN or has no preset selected.
			if (!view2.View2_EmptyEntriesAndBIN() && view2.View2_GetSelectedPreset() != null)
			{
				string presetName = view2.View2_GetSelectedPreset().Name;
				int desiredSize = view2.View2_GetPresetDimensions(presetName).Width*view2.View2_GetPresetDimensions(presetName).Height;
				if (view2.View2_GetPresetFormat() == Preset.PresetFormat.Hexagon)
				{
					desiredSize = BitmapConverter.RectToHex(new byte[desiredSize],new Hex().BitMask).Length;
				}
				InsertBlankBaseLayer(desiredSize);
			}
			PushImage();
		}

		public void HandleClearEntries() => _outputBuffer.ClearLayers();

		public void HandleOffsetsChanged(UpdatedEntriesArgs args)
		{
			foreach (var entry in args.entries)
			{
				_outputBuffer.ChangeOffset(entry.Key, entry.Value.Offset);
			}
			PushImage();
		}
		#endregion
		
		#region Helper Functions
		private MemoryStream GetBuffer() => _outputBuffer.GetStream();

		/// <summary>
		/// Rectangle data is copied as is; for hexagon the bytes are read again from the output
		/// buffer itself, using only the passed buffer's length.
		/// </summary>
		private MemoryStream FormatBuffer(MemoryStream buffer, Preset.PresetFormat format)
		{
			MemoryStream pureBuffer;
			switch (format)
			{
				case Preset.PresetFormat.Rectangle:
					pureBuffer = new MemoryStream(buffer.ToArray());
					break;
				case Preset.PresetFormat.Hexagon:
					pureBuffer = new MemoryStream(_outputBuffer.GetHexSubArray(0, buffer.Length, new Hex()));
					break;
				default:
					pureBuffer = new MemoryStream(buffer.ToArray());
					break;
			}

			return pureBuffer;
		}

		public void PushImage()
		{
			var buffer = FormatBuffer(GetBuffer(), view2.View2_GetPresetFormat());
			var dim    = view2.View2_GetEntriesDimensions();
			// A zero width or height clears the preview by pushing null.
			if (buffer != null && dim.Width > 0 && dim.Height > 0)
			{
				using (Bitmap converted = BitmapConverter.BytesToBitmap(buffer.ToArray(), dim.Width, dim.Height))
				{
					// A new Bitmap is copied from the converted one so the view keeps a valid
					// image after the using block disposes the original.
					Bitmap bmp = new Bitmap(converted);
					view2.View2_PushPreviewImage(bmp);
				}
			}
			else
			{
				view2.View2_PushPreviewImage(null);
			}
		}
		
		private void UpdatedBufferHandler()
		{
		}

		public void HandleCommit(string filepath)
			=> _outputBuffer?.SaveToBIN(filepath,false);

		#endregion

	}
	
}
