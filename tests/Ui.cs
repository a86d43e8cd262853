using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalroNor.Controllers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalroNor.Tests
{
    /// <summary>
    /// Drives Form1 the way its designer wires it: controls and dialogs are read from its fields,
    /// and its handlers are called as the dialogs and buttons would call them.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A shown Form1, started in the given folder (by default the build output, where
        /// Presets.xml is), as the program starts in its own folder.
        /// </summary>
        public static Form1 NewForm(string folder = null)
        {
            Directory.SetCurrentDirectory(folder ?? AppDomain.CurrentDomain.BaseDirectory);
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethods(Any).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Calls a button's Click handler of Form1.
        /// </summary>
        public static void Click(Form1 form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the FileOk handler of a dialog of Form1 as if the user had chosen the files.
        /// </summary>
        public static void ChooseFiles(Form1 form, string dialog, string handler, params string[] paths)
        {
            FileDialog fileDialog = Get<FileDialog>(form, dialog);
            fileDialog.FileName = paths[0];
            typeof(FileDialog).GetField("fileNames", Any).SetValue(fileDialog, paths);
            Call(form, handler, form, new CancelEventArgs());
        }

        /// <summary>
        /// Tab 1's Select File, with the .BIN chosen in its dialog.
        /// </summary>
        public static void OpenBin(Form1 form, string path)
        {
            ChooseFiles(form, "TAB1_BINOpenFileDialog", "TAB1_BINOpenFileDialog_FileOk", path);
        }

        /// <summary>
        /// Runs the action, and accepts the file dialog that it opens as it opens, as the user
        /// clicks its Open or Save button on the name that it offers.
        /// </summary>
        public static void Accepting(FileDialog dialog, Action action)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        /// <summary>
        /// Clicks Export to Image, and accepts the folder picker (split) or the save dialog that it
        /// opens; both start in the last export folder.
        /// </summary>
        public static void Export(Form1 form, string folder)
        {
            Set(form, "Export_SaveDialog_LastPath", folder);
            FileDialog dialog = form.View1_GetSplit() ? Get<dnGREP.FileFolderDialog>(form, "TAB1_BMPMassFolderDialog").Dialog : (FileDialog)Get<SaveFileDialog>(form, "TAB1_BMPSaveFileDialog");
            Accepting(dialog, () => Click(form, "TAB1_ExtractButton_Click"));
        }

        public static void SelectPreset(Form1 form, string combo, string name)
        {
            ComboBox box = Get<ComboBox>(form, combo);
            box.SelectedItem = box.Items.Cast<Preset>().Single(p => p.Name == name);
        }

        public static string[] ListedItems(Form1 form)
        {
            return Get<ListBox>(form, "TAB1_ItemsListBox").Items.Cast<Item>().Select(i => i.Name).ToArray();
        }

        /// <summary>
        /// The captions and pictures of tab 1's preview that are shown.
        /// </summary>
        public static (string Title, Image Image)[] Previews(Form1 form)
        {
            return Get<FlowLayoutPanel>(form, "TAB1_PreviewImagesHorizontalFlowRow1").Controls.Cast<Control>().Where(t => t.Visible)
                .Select(t => (t.Controls.OfType<Label>().Single().Text, t.Controls.OfType<PictureBox>().Single().Image)).ToArray();
        }

        /// <summary>
        /// The rows of tab 2's table as path, item name and offset.
        /// </summary>
        public static (string Path, string Name, decimal Offset)[] Rows(Form1 form)
        {
            Control.ControlCollection c = Get<TableLayoutPanel>(form, "TAB2_EntriesTable_Contents").Controls;
            return Enumerable.Range(0, c.Count / 4).Select(r => (c[4 * r + 1].Text, c[4 * r + 2].Text, ((NumericUpDown)c[4 * r + 3]).Value)).ToArray();
        }

        /// <summary>
        /// A new empty folder for one test's files.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "calronor-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes a .BIN whose byte i is (i * 7 + i / 251) % 256, so that no two items are alike.
        /// </summary>
        public static string WriteBin(string folder, string name, int length)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)((i * 7 + i / 251) % 256)).ToArray());
            return path;
        }

        /// <summary>
        /// The palette indexes of an 8-bit image file, row by row.
        /// </summary>
        public static byte[] Pixels(string imagePath)
        {
            using (Bitmap bitmap = new Bitmap(imagePath))
            {
                Assert.Equal(System.Drawing.Imaging.PixelFormat.Format8bppIndexed, bitmap.PixelFormat);
                return BitmapConverter.BitmapToByte(bitmap, bitmap.Palette);
            }
        }

        public static byte[] Slice(byte[] bytes, int offset, int length)
        {
            return bytes.Skip(offset).Take(length).ToArray();
        }
    }
}
