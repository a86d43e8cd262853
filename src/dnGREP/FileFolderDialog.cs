/*
 * Uses an OpenFileDialog to let the user pick a folder. Name validation and the file-exists check
 * are turned off, and a placeholder name is put in the file box, so the user can confirm with only
 * a folder open. SelectedPath then turns the returned name back into a folder path. ShowDialog
 * also opens in the folder of the previous selection.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

namespace dnGREP
{
    public class FileFolderDialog : CommonDialog
    {
        private const string DIALOG_HELP = "Select a folder.";
        private OpenFileDialog dialog = new OpenFileDialog();

        public OpenFileDialog Dialog
        {
            get
            {
                return dialog;
            }
            set
            {
                dialog = value;
            }
        }
        #region Show Dialog

        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            // These settings let a name that is not a real file, such as the placeholder, be
            // accepted as long as its folder exists.
            dialog.ValidateNames = false;
            dialog.CheckFileExists = false;
            dialog.CheckPathExists = true;
            try
            {
                // Starts in the previous selection when it is a folder, otherwise in that path's
                // folder. Any errors while parsing the path are ignored, leaving InitialDirectory
                // unchanged.
                if (dialog.FileName != null && dialog.FileName != "")
                {
                    if (System.IO.Directory.Exists(dialog.FileName))
                    {
                        dialog.InitialDirectory = dialog.FileName;
                    }
                    else
                    {
                        dialog.InitialDirectory = System.IO.Path.GetDirectoryName(dialog.FileName);
                    }
                }
            }
            catch { }
            // The placeholder fills the file box. If the user confirms it as is, SelectedPath
            // strips it back to the folder.
            dialog.FileName = DIALOG_HELP;
            if (owner == null) return dialog.ShowDialog();
            return dialog.ShowDialog(owner);
        }

        public string SelectedPath
        {
            get
            {
                try
                {
                    if (dialog.FileName != null)
                    {
                        // A name that ends with the placeholder or is not an existing file, and is
                        // not an existing folder, becomes its parent folder. For example, the
                        // placeholder inside C:\data gives C:\data, while an existing file is
                        // returned unchanged.
                        if (dialog.FileName.EndsWith(DIALOG_HELP) || !File.Exists(dialog.FileName))
                        {
                            if (!Directory.Exists(dialog.FileName))
                            {
                                return Path.GetDirectoryName(dialog.FileName);
                            }
                        }
                    }
                    return dialog.FileName;
                }
                catch (Exception)
                {
                    return dialog.FileName;
                }
            }
            set
            {
                // Null or empty values are ignored, so the previous selection is kept.
                if (value != null && value != "")
                {
                    dialog.FileName = value;
                }
            }
        }

        public string SelectedPaths
        {
            get
            {
                // Only when more than one file is selected: existing files are joined with a
                // trailing ';' each, for example "a;b;". Otherwise the result is null.
                if (dialog.FileNames != null && dialog.FileNames.Length > 1)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string fileName in dialog.FileNames)
                    {
                        try
                        {
                            if (File.Exists(fileName))
                            {
                                sb.Append(fileName + ";");
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    return sb.ToString();
                }
                return null;
            }
        }

        #endregion
        public override void Reset()
        {
            dialog.Reset();
        }

        /// <summary>
        /// Returns true without showing anything. The ShowDialog methods here show the inner
        /// OpenFileDialog directly instead.
        /// </summary>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            return true;
        }

    }
}
