/*
 * Shows a list of bitmaps with titles in a FlowLayoutPanel, one TableLayoutPanel per image holding
 * a label above a picture box. Tables sit in a pool that only grows. DisplayImages creates any
 * missing tables, fills one per image in order, and hides the rest instead of removing them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using CalroNor.Properties;
using CalroNor.Controllers;




namespace CalroNor {
    public class PreviewDisplay {
        #region Members
        public FlowLayoutPanel _control;
        public List<TableLayoutPanel> _tablesPool;
        #endregion

        #region Constructors/Destructors

        public PreviewDisplay(FlowLayoutPanel thisControl, int initTables = 0) {
            // A null control throws at once, because every later method adds to or walks its
            // Controls collection.
            this._control = thisControl ?? throw new ArgumentNullException("PreviewDisplay was passed a null control.");
            this._tablesPool = new List<TableLayoutPanel>();
			this.CreateTablesUpTo(initTables);
        }


		#endregion

		#region Methods

		/// <summary>
		/// Adds tables only when count exceeds the pool size. Each new table's id is the pool size
		/// at the moment it is created, so growing from 1 to 3 adds slots 1 and 2. A null pool
		/// makes the comparison false, so nothing is added.
		/// </summary>
		public void CreateTablesUpTo(int count) {
			if(count > this._tablesPool?.Count) {
				for(int i = (count - this._tablesPool.Count), j = 0; j < i; j++) {
					TableLayoutPanel temp = CreateTable(this._tablesPool.Count.ToString());
					this._tablesPool.Add(temp);
					this._control.Controls.Add(temp);
				}
			}
		}

		private TableLayoutPanel CreateTable(string id) {
			PictureBox tempPictureBox = new PictureBox() {
				SizeMode = PictureBoxSizeMode.AutoSize,
				Anchor = AnchorStyles.Top,
				Name = "TAB1_PreviewImageSlot" + id + "_Picturebox",
				Visible = true
			};

            // The label width comes from the picture box before any image is set, so it does not
            // follow the image size; AutoEllipsis shortens longer titles.
            Label tempLabel = new Label()
            {
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.TopCenter,
                BackColor = Color.LightGray,
                MaximumSize = new Size(tempPictureBox.Width, 40),
                Size = new Size(tempPictureBox.Width, 20),
                AutoSize = false,
                AutoEllipsis = true,
                Name = "TAB1_PreviewImageSlot" + id + "_Label",
                Visible = true
            };
            
            // Tables start hidden and become visible only when FillTable gives them an image.
            TableLayoutPanel tempTable = new TableLayoutPanel() {
                ColumnCount = 1,
                RowCount = 2,
                AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				CellBorderStyle = TableLayoutPanelCellBorderStyle.Single,
				Name = "TAB1_PreviewImageSlot" + id + "_Table",
				Visible = false,
				Controls = { tempLabel, tempPictureBox }
            };
            tempTable.SetCellPosition(tempLabel, new TableLayoutPanelCellPosition(0, 0));
            tempTable.SetCellPosition(tempPictureBox, new TableLayoutPanelCellPosition(0, 1));
            return tempTable;
		}

		public void DisplayImages(List<Bitmap> images, List<string> titles) {
            // Make sure there were images passed
			if(images != null) {
				this._control.SuspendLayout();
				CreateTablesUpTo(images.Count);
				int index = 0;
				// Walks the panel's Controls rather than the pool and casts each child to
				// TableLayoutPanel, so any other kind of control in the panel throws
				// InvalidCastException. titles is indexed alongside images and needs at least as
				// many entries.
				foreach(TableLayoutPanel table in _control.Controls) {
					if(index < images.Count) {
						FillTable(table, images[index], titles[index]);
					} else {
						// A hidden table keeps its previous image and title until it is filled
						// again.
						FreeTable(table);
					}
					index++;
				}
				this._control.ResumeLayout();
			}
		}

        private void FillTable(TableLayoutPanel table, Bitmap bm, string title) {
            if(table != null) {
                foreach(Control control in table.Controls) {
                    // The exact type comparison means subclasses of PictureBox or Label are not
                    // filled.
                    if(control.GetType() == typeof(PictureBox)) {
                        FillPictureBox((PictureBox) control, bm);
                    }
                    if(control.GetType() == typeof(Label)) {
                        FillLabel((Label) control, title);
                    }
                }
                table.Visible = true;
            }
        }

        private void FillPictureBox(PictureBox box, Bitmap bm) {
            if(box != null) {
                box.Image = bm;
            }
        }

        private void FillLabel(Label label, string title) {
            if(label != null) {
                label.Text = title;
            }
        }


        // Clear canvas functions

        private void FreeAllTables() {
            foreach(TableLayoutPanel table in _control.Controls) {
                FreeTable(table);
            }
        }

        private void FreeTable(TableLayoutPanel table) {
            if (table != null) {
                table.Visible = false;

            }
        }

        private void FreePictureBox(PictureBox box) {

        }

        private void FreeLabel(Label label) {

        }

        #endregion

    }
}
