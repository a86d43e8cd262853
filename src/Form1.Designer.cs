namespace CalroNor
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.MainTab = new System.Windows.Forms.TabControl();
            this.TAB1 = new System.Windows.Forms.TabPage();
            this.TAB1_TopmostTable = new System.Windows.Forms.TableLayoutPanel();
            this.TAB1_LeftFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_FileControlFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_ByteFormatFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_SelectBINLabel = new System.Windows.Forms.Label();
            this.TAB1_SelectBinDialogButton = new System.Windows.Forms.Button();
            this.TAB1_PathTextBox = new System.Windows.Forms.Label();
            this.TAB1_BytesLengthLabel = new System.Windows.Forms.Label();
            this.TAB1_Format_Label_and_warning_Flow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_PresetLabel = new System.Windows.Forms.Label();
            this.TAB1_FormatWarningIcon = new System.Windows.Forms.PictureBox();
            this.TAB1_PresetDropDown = new System.Windows.Forms.ComboBox();
            this.TAB1_ItemsListBoxLabel = new System.Windows.Forms.Label();
            this.TAB1_ItemsListBox = new System.Windows.Forms.ListBox();
            this.TAB1_SplitPrefixFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_SplitCheckBox = new System.Windows.Forms.CheckBox();
            this.TAB1_ItemsSearchBox = new System.Windows.Forms.TextBox();
            this.TAB1_ExtractButton = new System.Windows.Forms.Button();
            this.TAB1_ExportFormatCombo = new System.Windows.Forms.ComboBox();
            this.TAB1_CustomSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.TAB1_FactorsTextBox = new System.Windows.Forms.RichTextBox();
            this.TAB1_WidthItemsTable = new System.Windows.Forms.TableLayoutPanel();
            this.TAB1_WidthFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_CustomWidthLabel = new System.Windows.Forms.Label();
            this.TAB1_CustomWidthUpDown = new MyNumericUpDown();
            this.TAB1_ItemsFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_NumItemsLabel = new System.Windows.Forms.Label();
            this.TAB1_NumItemsUpDown = new System.Windows.Forms.NumericUpDown();
            this.TAB1_FactorsLabel = new System.Windows.Forms.Label();
            this.TAB1_ConsoleBox = new System.Windows.Forms.RichTextBox();
            this.TAB1_PreviewTable = new System.Windows.Forms.TableLayoutPanel();
            this.TAB1_PreviewHeaderFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB1_PreviewLabel = new System.Windows.Forms.Label();
            this.TAB1_PreviewImagesHorizontalFlowRow1 = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2 = new System.Windows.Forms.TabPage();
            this.TAB2_TopmostTable = new System.Windows.Forms.TableLayoutPanel();
            this.TAB2_PreviewTable = new System.Windows.Forms.TableLayoutPanel();
            this.TAB2_PreviewHeaderFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_PreviewHeaderLabel = new System.Windows.Forms.Label();
            this.TAB2_PreviewDisplayFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_PreviewPictureBox = new System.Windows.Forms.PictureBox();
            this.TAB2_LeftFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_SourceGroupBox = new System.Windows.Forms.GroupBox();
            this.TAB2_UpperFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_SelectBMPFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_SelectBMPButton = new System.Windows.Forms.Button();
            this.TAB2_InjectionFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_InjectionButton = new System.Windows.Forms.Button();
            this.TAB2_InjectionFileFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_InjectionRemoveButton = new System.Windows.Forms.Button();
            this.TAB2_InjectionFilepathLabel = new System.Windows.Forms.Label();
            this.TAB2_InjectionFileSizeLabel = new System.Windows.Forms.Label();
            this.TAB2_EntriesManagementGroupBox = new System.Windows.Forms.GroupBox();
            this.TAB2_EntriesFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_EntriesTable_header = new System.Windows.Forms.TableLayoutPanel();
            this.TAB2_EntriesHeaderOffsetLabel = new System.Windows.Forms.Label();
            this.TAB2_EntriesHeaderItemNameLabel = new System.Windows.Forms.Label();
            this.TAB2_EntriesHeaderFilePathLabel = new System.Windows.Forms.Label();
            this.TAB2_EntriesRemoveAllButton = new System.Windows.Forms.Button();
            this.TAB2_EntriesTable_Contents = new System.Windows.Forms.TableLayoutPanel();
            this.TAB2_InjectionGroup = new System.Windows.Forms.GroupBox();
            this.TAB2_PresetsFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.TAB2_PresetsLabel = new System.Windows.Forms.Label();
            this.TAB2_PresetDropDown = new System.Windows.Forms.ComboBox();
            this.TAB2_ItemSizeLabel = new System.Windows.Forms.Label();
            this.TAB2_ExportButton = new System.Windows.Forms.Button();
            this.TAB2_ConsoleBox = new System.Windows.Forms.RichTextBox();
            this.TAB1_BINOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.TAB1_BMPSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TAB2_BMPOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.TAB2_BINOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.TAB2_SaveBINDialog = new System.Windows.Forms.SaveFileDialog();
            this.TAB1_BMPMassFolderDialog = new dnGREP.FileFolderDialog();
            this.MainTab.SuspendLayout();
            this.TAB1.SuspendLayout();
            this.TAB1_TopmostTable.SuspendLayout();
            this.TAB1_LeftFlow.SuspendLayout();
            this.TAB1_ByteFormatFlow.SuspendLayout();
            this.TAB1_Format_Label_and_warning_Flow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB1_FormatWarningIcon)).BeginInit();
            this.TAB1_SplitPrefixFlow.SuspendLayout();
            this.TAB1_CustomSettingsGroupBox.SuspendLayout();
            this.TAB1_WidthItemsTable.SuspendLayout();
            this.TAB1_WidthFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB1_CustomWidthUpDown)).BeginInit();
            this.TAB1_ItemsFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB1_NumItemsUpDown)).BeginInit();
            this.TAB1_PreviewTable.SuspendLayout();
            this.TAB1_PreviewHeaderFlow.SuspendLayout();
            this.TAB2.SuspendLayout();
            this.TAB2_TopmostTable.SuspendLayout();
            this.TAB2_PreviewTable.SuspendLayout();
            this.TAB2_PreviewHeaderFlow.SuspendLayout();
            this.TAB2_PreviewDisplayFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB2_PreviewPictureBox)).BeginInit();
            this.TAB2_LeftFlow.SuspendLayout();
            this.TAB2_SourceGroupBox.SuspendLayout();
            this.TAB2_UpperFlow.SuspendLayout();
            this.TAB2_SelectBMPFlow.SuspendLayout();
            this.TAB2_InjectionFlow.SuspendLayout();
            this.TAB2_InjectionFileFlow.SuspendLayout();
            this.TAB2_EntriesManagementGroupBox.SuspendLayout();
            this.TAB2_EntriesFlow.SuspendLayout();
            this.TAB2_EntriesTable_header.SuspendLayout();
            this.TAB2_InjectionGroup.SuspendLayout();
            this.TAB2_PresetsFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.TAB1);
            this.MainTab.Controls.Add(this.TAB2);
            this.MainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTab.Location = new System.Drawing.Point(0, 0);
            this.MainTab.Multiline = true;
            this.MainTab.Name = "MainTab";
            this.MainTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MainTab.SelectedIndex = 0;
            this.MainTab.Size = new System.Drawing.Size(794, 731);
            this.MainTab.TabIndex = 0;
            this.MainTab.SelectedIndexChanged += new System.EventHandler(this.MainTab_SelectedIndexChanged);
            // 
            // TAB1
            // 
            this.TAB1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TAB1.Controls.Add(this.TAB1_TopmostTable);
            this.TAB1.Location = new System.Drawing.Point(4, 22);
            this.TAB1.Name = "TAB1";
            this.TAB1.Padding = new System.Windows.Forms.Padding(3);
            this.TAB1.Size = new System.Drawing.Size(786, 705);
            this.TAB1.TabIndex = 0;
            this.TAB1.Text = "Export Image";
            // 
            // TAB1_TopmostTable
            // 
            this.TAB1_TopmostTable.ColumnCount = 2;
            this.TAB1_TopmostTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.TAB1_TopmostTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TAB1_TopmostTable.Controls.Add(this.TAB1_LeftFlow, 0, 0);
            this.TAB1_TopmostTable.Controls.Add(this.TAB1_ConsoleBox, 0, 1);
            this.TAB1_TopmostTable.Controls.Add(this.TAB1_PreviewTable, 1, 0);
            this.TAB1_TopmostTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB1_TopmostTable.Location = new System.Drawing.Point(3, 3);
            this.TAB1_TopmostTable.Name = "TAB1_TopmostTable";
            this.TAB1_TopmostTable.RowCount = 2;
            this.TAB1_TopmostTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 91.01124F));
            this.TAB1_TopmostTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.988764F));
            this.TAB1_TopmostTable.Size = new System.Drawing.Size(780, 699);
            this.TAB1_TopmostTable.TabIndex = 0;
            // 
            // TAB1_LeftFlow
            // 
            this.TAB1_LeftFlow.BackColor = System.Drawing.Color.Transparent;
            this.TAB1_LeftFlow.Controls.Add(this.TAB1_FileControlFlow);
            this.TAB1_LeftFlow.Controls.Add(this.TAB1_ByteFormatFlow);
            this.TAB1_LeftFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB1_LeftFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TAB1_LeftFlow.Location = new System.Drawing.Point(3, 3);
            this.TAB1_LeftFlow.Name = "TAB1_LeftFlow";
            this.TAB1_LeftFlow.Size = new System.Drawing.Size(209, 630);
            this.TAB1_LeftFlow.TabIndex = 0;
            // 
            // TAB1_FileControlFlow
            // 
            this.TAB1_FileControlFlow.AutoSize = true;
            this.TAB1_FileControlFlow.BackColor = System.Drawing.Color.LightGray;
            this.TAB1_FileControlFlow.Dock = System.Windows.Forms.DockStyle.Top;
            this.TAB1_FileControlFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TAB1_FileControlFlow.Location = new System.Drawing.Point(3, 3);
            this.TAB1_FileControlFlow.Name = "TAB1_FileControlFlow";
            this.TAB1_FileControlFlow.Size = new System.Drawing.Size(206, 0);
            this.TAB1_FileControlFlow.TabIndex = 0;
            // 
            // TAB1_ByteFormatFlow
            // 
            this.TAB1_ByteFormatFlow.BackColor = System.Drawing.Color.Transparent;
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_SelectBINLabel);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_SelectBinDialogButton);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_PathTextBox);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_BytesLengthLabel);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_Format_Label_and_warning_Flow);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_PresetDropDown);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_ItemsListBoxLabel);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_ItemsListBox);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_SplitPrefixFlow);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_ExtractButton);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_ExportFormatCombo);
            this.TAB1_ByteFormatFlow.Controls.Add(this.TAB1_CustomSettingsGroupBox);
            this.TAB1_ByteFormatFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TAB1_ByteFormatFlow.Location = new System.Drawing.Point(3, 9);
            this.TAB1_ByteFormatFlow.Name = "TAB1_ByteFormatFlow";
            this.TAB1_ByteFormatFlow.Size = new System.Drawing.Size(206, 605);
            this.TAB1_ByteFormatFlow.TabIndex = 0;
            // 
            // TAB1_SelectBINLabel
            // 
            this.TAB1_SelectBINLabel.AutoSize = true;
            this.TAB1_SelectBINLabel.Location = new System.Drawing.Point(3, 0);
            this.TAB1_SelectBINLabel.Name = "TAB1_SelectBINLabel";
            this.TAB1_SelectBINLabel.Size = new System.Drawing.Size(84, 13);
            this.TAB1_SelectBINLabel.TabIndex = 100;
            this.TAB1_SelectBINLabel.Text = "Source BIN File:";
            // 
            // TAB1_SelectBinDialogButton
            // 
            this.TAB1_SelectBinDialogButton.Location = new System.Drawing.Point(0, 13);
            this.TAB1_SelectBinDialogButton.Margin = new System.Windows.Forms.Padding(0);
            this.TAB1_SelectBinDialogButton.Name = "TAB1_SelectBinDialogButton";
            this.TAB1_SelectBinDialogButton.Size = new System.Drawing.Size(203, 28);
            this.TAB1_SelectBinDialogButton.TabIndex = 0;
            this.TAB1_SelectBinDialogButton.Text = "Select File";
            this.ToolTip.SetToolTip(this.TAB1_SelectBinDialogButton, "Select a BIN file for conversion to BMP.");
            this.TAB1_SelectBinDialogButton.UseVisualStyleBackColor = true;
            this.TAB1_SelectBinDialogButton.Click += new System.EventHandler(this.TAB1_SelectBinDialogButton_Click);
            // 
            // TAB1_PathTextBox
            // 
            this.TAB1_PathTextBox.AutoEllipsis = true;
            this.TAB1_PathTextBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.TAB1_PathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TAB1_PathTextBox.Location = new System.Drawing.Point(3, 46);
            this.TAB1_PathTextBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.TAB1_PathTextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TAB1_PathTextBox.Name = "TAB1_PathTextBox";
            this.TAB1_PathTextBox.Size = new System.Drawing.Size(197, 14);
            this.TAB1_PathTextBox.TabIndex = 100;
            this.TAB1_PathTextBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TAB1_BytesLengthLabel
            // 
            this.TAB1_BytesLengthLabel.AutoEllipsis = true;
            this.TAB1_BytesLengthLabel.AutoSize = true;
            this.TAB1_BytesLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TAB1_BytesLengthLabel.Location = new System.Drawing.Point(3, 60);
            this.TAB1_BytesLengthLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.TAB1_BytesLengthLabel.Name = "TAB1_BytesLengthLabel";
            this.TAB1_BytesLengthLabel.Size = new System.Drawing.Size(50, 12);
            this.TAB1_BytesLengthLabel.TabIndex = 101;
            this.TAB1_BytesLengthLabel.Text = "File length:";
            this.ToolTip.SetToolTip(this.TAB1_BytesLengthLabel, "The size in bytes of the selected file.");
            // 
            // TAB1_Format_Label_and_warning_Flow
            // 
            this.TAB1_Format_Label_and_warning_Flow.Controls.Add(this.TAB1_PresetLabel);
            this.TAB1_Format_Label_and_warning_Flow.Controls.Add(this.TAB1_FormatWarningIcon);
            this.TAB1_Format_Label_and_warning_Flow.Location = new System.Drawing.Point(3, 85);
            this.TAB1_Format_Label_and_warning_Flow.Name = "TAB1_Format_Label_and_warning_Flow";
            this.TAB1_Format_Label_and_warning_Flow.Size = new System.Drawing.Size(200, 15);
            this.TAB1_Format_Label_and_warning_Flow.TabIndex = 102;
            // 
            // TAB1_PresetLabel
            // 
            this.TAB1_PresetLabel.AutoSize = true;
            this.TAB1_PresetLabel.Location = new System.Drawing.Point(3, 0);
            this.TAB1_PresetLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TAB1_PresetLabel.Name = "TAB1_PresetLabel";
            this.TAB1_PresetLabel.Size = new System.Drawing.Size(72, 13);
            this.TAB1_PresetLabel.TabIndex = 100;
            this.TAB1_PresetLabel.Text = "Format Preset";
            this.ToolTip.SetToolTip(this.TAB1_PresetLabel, "Settings used for proper formatting and slicing up of BIN contents.");
            // 
            // TAB1_FormatWarningIcon
            // 
            this.TAB1_FormatWarningIcon.Location = new System.Drawing.Point(75, 0);
            this.TAB1_FormatWarningIcon.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.TAB1_FormatWarningIcon.Name = "TAB1_FormatWarningIcon";
            this.TAB1_FormatWarningIcon.Size = new System.Drawing.Size(11, 15);
            this.TAB1_FormatWarningIcon.TabIndex = 101;
            this.TAB1_FormatWarningIcon.TabStop = false;
            this.ToolTip.SetToolTip(this.TAB1_FormatWarningIcon, "Size mismatch between the loaded file and the selected preset.\r\n");
            this.TAB1_FormatWarningIcon.Visible = false;
            // 
            // TAB1_PresetDropDown
            // 
            this.TAB1_PresetDropDown.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.TAB1_PresetDropDown.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.TAB1_PresetDropDown.Location = new System.Drawing.Point(3, 106);
            this.TAB1_PresetDropDown.MaxDropDownItems = 50;
            this.TAB1_PresetDropDown.Name = "TAB1_PresetDropDown";
            this.TAB1_PresetDropDown.Size = new System.Drawing.Size(200, 21);
            this.TAB1_PresetDropDown.TabIndex = 1;
            this.TAB1_PresetDropDown.SelectedIndexChanged += new System.EventHandler(this.TAB1_PresetDropDown_SelectedIndexChanged);
            // 
            // TAB1_ItemsListBoxLabel
            // 
            this.TAB1_ItemsListBoxLabel.AutoSize = true;
            this.TAB1_ItemsListBoxLabel.Location = new System.Drawing.Point(3, 133);
            this.TAB1_ItemsListBoxLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.TAB1_ItemsListBoxLabel.Name = "TAB1_ItemsListBoxLabel";
            this.TAB1_ItemsListBoxLabel.Size = new System.Drawing.Size(79, 13);
            this.TAB1_ItemsListBoxLabel.TabIndex = 99;
            this.TAB1_ItemsListBoxLabel.Text = "Items to extract";
            this.ToolTip.SetToolTip(this.TAB1_ItemsListBoxLabel, "Graphical elements contained in the BIN file. ");
            // 
            // TAB1_ItemsListBox
            // 
            this.TAB1_ItemsListBox.DisplayMember = "CombiName";
            this.TAB1_ItemsListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.TAB1_ItemsListBox.FormattingEnabled = true;
            this.TAB1_ItemsListBox.Location = new System.Drawing.Point(3, 149);
            this.TAB1_ItemsListBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.TAB1_ItemsListBox.Name = "TAB1_ItemsListBox";
            this.TAB1_ItemsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.TAB1_ItemsListBox.Size = new System.Drawing.Size(200, 200);
            this.TAB1_ItemsListBox.TabIndex = 2;
            this.TAB1_ItemsListBox.ValueMember = "Index";
            this.TAB1_ItemsListBox.SelectedIndexChanged += new System.EventHandler(this.TAB1_ItemsListBox_SelectedIndexChanged);
            // 
            // TAB1_SplitPrefixFlow
            // 
            this.TAB1_SplitPrefixFlow.Controls.Add(this.TAB1_SplitCheckBox);
            this.TAB1_SplitPrefixFlow.Controls.Add(this.TAB1_ItemsSearchBox);
            this.TAB1_SplitPrefixFlow.Location = new System.Drawing.Point(3, 353);
            this.TAB1_SplitPrefixFlow.Name = "TAB1_SplitPrefixFlow";
            this.TAB1_SplitPrefixFlow.Size = new System.Drawing.Size(206, 22);
            this.TAB1_SplitPrefixFlow.TabIndex = 3;
            // 
            // TAB1_SplitCheckBox
            // 
            this.TAB1_SplitCheckBox.AutoSize = true;
            this.TAB1_SplitCheckBox.Location = new System.Drawing.Point(3, 3);
            this.TAB1_SplitCheckBox.Name = "TAB1_SplitCheckBox";
            this.TAB1_SplitCheckBox.Size = new System.Drawing.Size(44, 17);
            this.TAB1_SplitCheckBox.TabIndex = 0;
            this.TAB1_SplitCheckBox.Text = "split";
            this.ToolTip.SetToolTip(this.TAB1_SplitCheckBox, "Export selected items individually or consolidate into a single image.");
            this.TAB1_SplitCheckBox.UseVisualStyleBackColor = true;
            this.TAB1_SplitCheckBox.CheckedChanged += new System.EventHandler(this.TAB1_SplitCheckBox_CheckedChanged);
            // 
            // TAB1_ItemsSearchBox
            // 
            this.TAB1_ItemsSearchBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.TAB1_ItemsSearchBox.Location = new System.Drawing.Point(53, 3);
            this.TAB1_ItemsSearchBox.Name = "TAB1_ItemsSearchBox";
            this.TAB1_ItemsSearchBox.Size = new System.Drawing.Size(144, 20);
            this.TAB1_ItemsSearchBox.TabIndex = 1;
            this.TAB1_ItemsSearchBox.TextChanged += new System.EventHandler(this.TAB1_ItemsSearchBox_TextChanged);
            this.TAB1_ItemsSearchBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TAB1_ItemsSearchBox_KeyUp);
            // 
            // TAB1_ExtractButton
            // 
            this.TAB1_ExtractButton.Location = new System.Drawing.Point(0, 393);
            this.TAB1_ExtractButton.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.TAB1_ExtractButton.Name = "TAB1_ExtractButton";
            this.TAB1_ExtractButton.Size = new System.Drawing.Size(203, 28);
            this.TAB1_ExtractButton.TabIndex = 5;
            this.TAB1_ExtractButton.Text = "Export to Image";
            this.ToolTip.SetToolTip(this.TAB1_ExtractButton, "Exported format will be 8-bit BMP");
            this.TAB1_ExtractButton.UseVisualStyleBackColor = true;
            this.TAB1_ExtractButton.Click += new System.EventHandler(this.TAB1_ExtractButton_Click);
            // 
            // TAB1_ExportFormatCombo
            // 
            this.TAB1_ExportFormatCombo.FormattingEnabled = true;
            this.TAB1_ExportFormatCombo.Location = new System.Drawing.Point(3, 424);
            this.TAB1_ExportFormatCombo.Name = "TAB1_ExportFormatCombo";
            this.TAB1_ExportFormatCombo.Size = new System.Drawing.Size(50, 21);
            this.TAB1_ExportFormatCombo.TabIndex = 103;
            this.TAB1_ExportFormatCombo.SelectedIndexChanged += new System.EventHandler(this.TAB1_ExportFormatCombo_SelectedIndexChanged);
            // 
            // TAB1_CustomSettingsGroupBox
            // 
            this.TAB1_CustomSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TAB1_CustomSettingsGroupBox.Controls.Add(this.TAB1_FactorsTextBox);
            this.TAB1_CustomSettingsGroupBox.Controls.Add(this.TAB1_WidthItemsTable);
            this.TAB1_CustomSettingsGroupBox.Controls.Add(this.TAB1_FactorsLabel);
            this.TAB1_CustomSettingsGroupBox.Enabled = false;
            this.TAB1_CustomSettingsGroupBox.Location = new System.Drawing.Point(3, 451);
            this.TAB1_CustomSettingsGroupBox.Name = "TAB1_CustomSettingsGroupBox";
            this.TAB1_CustomSettingsGroupBox.Size = new System.Drawing.Size(200, 137);
            this.TAB1_CustomSettingsGroupBox.TabIndex = 4;
            this.TAB1_CustomSettingsGroupBox.TabStop = false;
            this.TAB1_CustomSettingsGroupBox.Text = "Custom settings";
            this.ToolTip.SetToolTip(this.TAB1_CustomSettingsGroupBox, "Disabled");
            this.TAB1_CustomSettingsGroupBox.Visible = false;
            // 
            // TAB1_FactorsTextBox
            // 
            this.TAB1_FactorsTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.TAB1_FactorsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TAB1_FactorsTextBox.Location = new System.Drawing.Point(3, 91);
            this.TAB1_FactorsTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.TAB1_FactorsTextBox.Name = "TAB1_FactorsTextBox";
            this.TAB1_FactorsTextBox.ReadOnly = true;
            this.TAB1_FactorsTextBox.Size = new System.Drawing.Size(197, 42);
            this.TAB1_FactorsTextBox.TabIndex = 1;
            this.TAB1_FactorsTextBox.Text = "";
            this.TAB1_FactorsTextBox.Visible = false;
            // 
            // TAB1_WidthItemsTable
            // 
            this.TAB1_WidthItemsTable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TAB1_WidthItemsTable.ColumnCount = 2;
            this.TAB1_WidthItemsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.7013F));
            this.TAB1_WidthItemsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.2987F));
            this.TAB1_WidthItemsTable.Controls.Add(this.TAB1_WidthFlow, 0, 0);
            this.TAB1_WidthItemsTable.Controls.Add(this.TAB1_ItemsFlow, 1, 0);
            this.TAB1_WidthItemsTable.Location = new System.Drawing.Point(2, 19);
            this.TAB1_WidthItemsTable.Name = "TAB1_WidthItemsTable";
            this.TAB1_WidthItemsTable.RowCount = 1;
            this.TAB1_WidthItemsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TAB1_WidthItemsTable.Size = new System.Drawing.Size(201, 53);
            this.TAB1_WidthItemsTable.TabIndex = 0;
            // 
            // TAB1_WidthFlow
            // 
            this.TAB1_WidthFlow.Controls.Add(this.TAB1_CustomWidthLabel);
            this.TAB1_WidthFlow.Controls.Add(this.TAB1_CustomWidthUpDown);
            this.TAB1_WidthFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB1_WidthFlow.Location = new System.Drawing.Point(3, 3);
            this.TAB1_WidthFlow.Name = "TAB1_WidthFlow";
            this.TAB1_WidthFlow.Size = new System.Drawing.Size(91, 47);
            this.TAB1_WidthFlow.TabIndex = 0;
            // 
            // TAB1_CustomWidthLabel
            // 
            this.TAB1_CustomWidthLabel.AutoSize = true;
            this.TAB1_CustomWidthLabel.Location = new System.Drawing.Point(3, 0);
            this.TAB1_CustomWidthLabel.Name = "TAB1_CustomWidthLabel";
            this.TAB1_CustomWidthLabel.Size = new System.Drawing.Size(35, 13);
            this.TAB1_CustomWidthLabel.TabIndex = 0;
            this.TAB1_CustomWidthLabel.Text = "Width";
            // 
            // TAB1_CustomWidthUpDown
            // 
            this.TAB1_CustomWidthUpDown.Location = new System.Drawing.Point(3, 16);
            this.TAB1_CustomWidthUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.TAB1_CustomWidthUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.TAB1_CustomWidthUpDown.Name = "TAB1_CustomWidthUpDown";
            this.TAB1_CustomWidthUpDown.Size = new System.Drawing.Size(73, 20);
            this.TAB1_CustomWidthUpDown.TabIndex = 0;
            this.TAB1_CustomWidthUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.TAB1_CustomWidthUpDown.ValueChanged += new System.EventHandler(this.TAB1_CustomWidthUpDown_ValueChanged);
            // 
            // TAB1_ItemsFlow
            // 
            this.TAB1_ItemsFlow.Controls.Add(this.TAB1_NumItemsLabel);
            this.TAB1_ItemsFlow.Controls.Add(this.TAB1_NumItemsUpDown);
            this.TAB1_ItemsFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB1_ItemsFlow.Location = new System.Drawing.Point(100, 3);
            this.TAB1_ItemsFlow.Name = "TAB1_ItemsFlow";
            this.TAB1_ItemsFlow.Size = new System.Drawing.Size(98, 47);
            this.TAB1_ItemsFlow.TabIndex = 1;
            // 
            // TAB1_NumItemsLabel
            // 
            this.TAB1_NumItemsLabel.AutoSize = true;
            this.TAB1_NumItemsLabel.Location = new System.Drawing.Point(3, 0);
            this.TAB1_NumItemsLabel.Name = "TAB1_NumItemsLabel";
            this.TAB1_NumItemsLabel.Size = new System.Drawing.Size(41, 13);
            this.TAB1_NumItemsLabel.TabIndex = 0;
            this.TAB1_NumItemsLabel.Text = "# items";
            // 
            // TAB1_NumItemsUpDown
            // 
            this.TAB1_NumItemsUpDown.Location = new System.Drawing.Point(3, 16);
            this.TAB1_NumItemsUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.TAB1_NumItemsUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.TAB1_NumItemsUpDown.Name = "TAB1_NumItemsUpDown";
            this.TAB1_NumItemsUpDown.Size = new System.Drawing.Size(74, 20);
            this.TAB1_NumItemsUpDown.TabIndex = 0;
            this.TAB1_NumItemsUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.TAB1_NumItemsUpDown.ValueChanged += new System.EventHandler(this.TAB1_NumItemsUpDown_ValueChanged);
            // 
            // TAB1_FactorsLabel
            // 
            this.TAB1_FactorsLabel.AutoSize = true;
            this.TAB1_FactorsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TAB1_FactorsLabel.Location = new System.Drawing.Point(134, 75);
            this.TAB1_FactorsLabel.Name = "TAB1_FactorsLabel";
            this.TAB1_FactorsLabel.Size = new System.Drawing.Size(63, 13);
            this.TAB1_FactorsLabel.TabIndex = 2;
            this.TAB1_FactorsLabel.Text = "Valid widths";
            this.TAB1_FactorsLabel.Visible = false;
            // 
            // TAB1_ConsoleBox
            // 
            this.TAB1_TopmostTable.SetColumnSpan(this.TAB1_ConsoleBox, 2);
            this.TAB1_ConsoleBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TAB1_ConsoleBox.Location = new System.Drawing.Point(3, 644);
            this.TAB1_ConsoleBox.Name = "TAB1_ConsoleBox";
            this.TAB1_ConsoleBox.Size = new System.Drawing.Size(774, 52);
            this.TAB1_ConsoleBox.TabIndex = 98;
            this.TAB1_ConsoleBox.Text = "";
            this.TAB1_ConsoleBox.Visible = false;
            // 
            // TAB1_PreviewTable
            // 
            this.TAB1_PreviewTable.AutoScroll = true;
            this.TAB1_PreviewTable.BackColor = System.Drawing.Color.Transparent;
            this.TAB1_PreviewTable.ColumnCount = 1;
            this.TAB1_PreviewTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TAB1_PreviewTable.Controls.Add(this.TAB1_PreviewHeaderFlow, 0, 0);
            this.TAB1_PreviewTable.Controls.Add(this.TAB1_PreviewImagesHorizontalFlowRow1, 0, 1);
            this.TAB1_PreviewTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB1_PreviewTable.Location = new System.Drawing.Point(218, 3);
            this.TAB1_PreviewTable.Name = "TAB1_PreviewTable";
            this.TAB1_PreviewTable.RowCount = 2;
            this.TAB1_PreviewTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.031607F));
            this.TAB1_PreviewTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95.96839F));
            this.TAB1_PreviewTable.Size = new System.Drawing.Size(559, 630);
            this.TAB1_PreviewTable.TabIndex = 1;
            // 
            // TAB1_PreviewHeaderFlow
            // 
            this.TAB1_PreviewHeaderFlow.BackColor = System.Drawing.Color.LightGray;
            this.TAB1_PreviewHeaderFlow.Controls.Add(this.TAB1_PreviewLabel);
            this.TAB1_PreviewHeaderFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB1_PreviewHeaderFlow.Location = new System.Drawing.Point(3, 3);
            this.TAB1_PreviewHeaderFlow.Name = "TAB1_PreviewHeaderFlow";
            this.TAB1_PreviewHeaderFlow.Size = new System.Drawing.Size(553, 19);
            this.TAB1_PreviewHeaderFlow.TabIndex = 0;
            // 
            // TAB1_PreviewLabel
            // 
            this.TAB1_PreviewLabel.AutoSize = true;
            this.TAB1_PreviewLabel.Location = new System.Drawing.Point(3, 0);
            this.TAB1_PreviewLabel.Name = "TAB1_PreviewLabel";
            this.TAB1_PreviewLabel.Size = new System.Drawing.Size(45, 13);
            this.TAB1_PreviewLabel.TabIndex = 0;
            this.TAB1_PreviewLabel.Text = "Preview";
            this.ToolTip.SetToolTip(this.TAB1_PreviewLabel, "What the exported files will look like");
            // 
            // TAB1_PreviewImagesHorizontalFlowRow1
            // 
            this.TAB1_PreviewImagesHorizontalFlowRow1.AutoScroll = true;
            this.TAB1_PreviewImagesHorizontalFlowRow1.BackColor = System.Drawing.Color.Gainsboro;
            this.TAB1_PreviewImagesHorizontalFlowRow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB1_PreviewImagesHorizontalFlowRow1.Location = new System.Drawing.Point(3, 28);
            this.TAB1_PreviewImagesHorizontalFlowRow1.Name = "TAB1_PreviewImagesHorizontalFlowRow1";
            this.TAB1_PreviewImagesHorizontalFlowRow1.Size = new System.Drawing.Size(553, 599);
            this.TAB1_PreviewImagesHorizontalFlowRow1.TabIndex = 1;
            // 
            // TAB2
            // 
            this.TAB2.Controls.Add(this.TAB2_TopmostTable);
            this.TAB2.Location = new System.Drawing.Point(4, 22);
            this.TAB2.Name = "TAB2";
            this.TAB2.Padding = new System.Windows.Forms.Padding(3);
            this.TAB2.Size = new System.Drawing.Size(786, 705);
            this.TAB2.TabIndex = 1;
            this.TAB2.Text = "Import Image";
            this.TAB2.UseVisualStyleBackColor = true;
            // 
            // TAB2_TopmostTable
            // 
            this.TAB2_TopmostTable.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TAB2_TopmostTable.ColumnCount = 2;
            this.TAB2_TopmostTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 470F));
            this.TAB2_TopmostTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TAB2_TopmostTable.Controls.Add(this.TAB2_PreviewTable, 1, 0);
            this.TAB2_TopmostTable.Controls.Add(this.TAB2_LeftFlow, 0, 0);
            this.TAB2_TopmostTable.Controls.Add(this.TAB2_ConsoleBox, 0, 1);
            this.TAB2_TopmostTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_TopmostTable.Location = new System.Drawing.Point(3, 3);
            this.TAB2_TopmostTable.Name = "TAB2_TopmostTable";
            this.TAB2_TopmostTable.RowCount = 2;
            this.TAB2_TopmostTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.3039F));
            this.TAB2_TopmostTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.6961F));
            this.TAB2_TopmostTable.Size = new System.Drawing.Size(780, 699);
            this.TAB2_TopmostTable.TabIndex = 0;
            // 
            // TAB2_PreviewTable
            // 
            this.TAB2_PreviewTable.AutoScroll = true;
            this.TAB2_PreviewTable.BackColor = System.Drawing.Color.Transparent;
            this.TAB2_PreviewTable.ColumnCount = 1;
            this.TAB2_PreviewTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TAB2_PreviewTable.Controls.Add(this.TAB2_PreviewHeaderFlow, 0, 0);
            this.TAB2_PreviewTable.Controls.Add(this.TAB2_PreviewDisplayFlow, 0, 1);
            this.TAB2_PreviewTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_PreviewTable.Location = new System.Drawing.Point(473, 3);
            this.TAB2_PreviewTable.Name = "TAB2_PreviewTable";
            this.TAB2_PreviewTable.RowCount = 2;
            this.TAB2_PreviewTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.031607F));
            this.TAB2_PreviewTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95.96839F));
            this.TAB2_PreviewTable.Size = new System.Drawing.Size(304, 618);
            this.TAB2_PreviewTable.TabIndex = 1;
            // 
            // TAB2_PreviewHeaderFlow
            // 
            this.TAB2_PreviewHeaderFlow.BackColor = System.Drawing.Color.LightGray;
            this.TAB2_PreviewHeaderFlow.Controls.Add(this.TAB2_PreviewHeaderLabel);
            this.TAB2_PreviewHeaderFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_PreviewHeaderFlow.Location = new System.Drawing.Point(3, 3);
            this.TAB2_PreviewHeaderFlow.Name = "TAB2_PreviewHeaderFlow";
            this.TAB2_PreviewHeaderFlow.Size = new System.Drawing.Size(298, 18);
            this.TAB2_PreviewHeaderFlow.TabIndex = 0;
            // 
            // TAB2_PreviewHeaderLabel
            // 
            this.TAB2_PreviewHeaderLabel.AutoSize = true;
            this.TAB2_PreviewHeaderLabel.Location = new System.Drawing.Point(3, 0);
            this.TAB2_PreviewHeaderLabel.Name = "TAB2_PreviewHeaderLabel";
            this.TAB2_PreviewHeaderLabel.Size = new System.Drawing.Size(45, 13);
            this.TAB2_PreviewHeaderLabel.TabIndex = 0;
            this.TAB2_PreviewHeaderLabel.Text = "Preview";
            this.ToolTip.SetToolTip(this.TAB2_PreviewHeaderLabel, "Displays the output buffer formatted according to the selected Format Preset.\r\nThis is what you might see in game.");
            // 
            // TAB2_PreviewDisplayFlow
            // 
            this.TAB2_PreviewDisplayFlow.AutoScroll = true;
            this.TAB2_PreviewDisplayFlow.BackColor = System.Drawing.Color.Gainsboro;
            this.TAB2_PreviewDisplayFlow.Controls.Add(this.TAB2_PreviewPictureBox);
            this.TAB2_PreviewDisplayFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_PreviewDisplayFlow.Location = new System.Drawing.Point(3, 27);
            this.TAB2_PreviewDisplayFlow.Name = "TAB2_PreviewDisplayFlow";
            this.TAB2_PreviewDisplayFlow.Size = new System.Drawing.Size(298, 588);
            this.TAB2_PreviewDisplayFlow.TabIndex = 1;
            // 
            // TAB2_PreviewPictureBox
            // 
            this.TAB2_PreviewPictureBox.Location = new System.Drawing.Point(3, 3);
            this.TAB2_PreviewPictureBox.Name = "TAB2_PreviewPictureBox";
            this.TAB2_PreviewPictureBox.Size = new System.Drawing.Size(100, 50);
            this.TAB2_PreviewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TAB2_PreviewPictureBox.TabIndex = 0;
            this.TAB2_PreviewPictureBox.TabStop = false;
            // 
            // TAB2_LeftFlow
            // 
            this.TAB2_LeftFlow.BackColor = System.Drawing.Color.Transparent;
            this.TAB2_LeftFlow.Controls.Add(this.TAB2_SourceGroupBox);
            this.TAB2_LeftFlow.Controls.Add(this.TAB2_EntriesManagementGroupBox);
            this.TAB2_LeftFlow.Controls.Add(this.TAB2_InjectionGroup);
            this.TAB2_LeftFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_LeftFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TAB2_LeftFlow.Location = new System.Drawing.Point(3, 3);
            this.TAB2_LeftFlow.Name = "TAB2_LeftFlow";
            this.TAB2_LeftFlow.Size = new System.Drawing.Size(464, 618);
            this.TAB2_LeftFlow.TabIndex = 0;
            this.TAB2_LeftFlow.WrapContents = false;
            // 
            // TAB2_SourceGroupBox
            // 
            this.TAB2_SourceGroupBox.Controls.Add(this.TAB2_UpperFlow);
            this.TAB2_SourceGroupBox.Location = new System.Drawing.Point(3, 3);
            this.TAB2_SourceGroupBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.TAB2_SourceGroupBox.Name = "TAB2_SourceGroupBox";
            this.TAB2_SourceGroupBox.Size = new System.Drawing.Size(446, 89);
            this.TAB2_SourceGroupBox.TabIndex = 0;
            this.TAB2_SourceGroupBox.TabStop = false;
            this.TAB2_SourceGroupBox.Text = "Source";
            // 
            // TAB2_UpperFlow
            // 
            this.TAB2_UpperFlow.Controls.Add(this.TAB2_SelectBMPFlow);
            this.TAB2_UpperFlow.Controls.Add(this.TAB2_InjectionFlow);
            this.TAB2_UpperFlow.Location = new System.Drawing.Point(3, 14);
            this.TAB2_UpperFlow.Name = "TAB2_UpperFlow";
            this.TAB2_UpperFlow.Size = new System.Drawing.Size(458, 91);
            this.TAB2_UpperFlow.TabIndex = 0;
            // 
            // TAB2_SelectBMPFlow
            // 
            this.TAB2_SelectBMPFlow.Controls.Add(this.TAB2_SelectBMPButton);
            this.TAB2_SelectBMPFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TAB2_SelectBMPFlow.Location = new System.Drawing.Point(3, 3);
            this.TAB2_SelectBMPFlow.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.TAB2_SelectBMPFlow.Name = "TAB2_SelectBMPFlow";
            this.TAB2_SelectBMPFlow.Size = new System.Drawing.Size(217, 74);
            this.TAB2_SelectBMPFlow.TabIndex = 0;
            // 
            // TAB2_SelectBMPButton
            // 
            this.TAB2_SelectBMPButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TAB2_SelectBMPButton.Location = new System.Drawing.Point(0, 0);
            this.TAB2_SelectBMPButton.Margin = new System.Windows.Forms.Padding(0);
            this.TAB2_SelectBMPButton.Name = "TAB2_SelectBMPButton";
            this.TAB2_SelectBMPButton.Size = new System.Drawing.Size(203, 28);
            this.TAB2_SelectBMPButton.TabIndex = 0;
            this.TAB2_SelectBMPButton.Text = "Import Image(s)";
            this.ToolTip.SetToolTip(this.TAB2_SelectBMPButton, "Enters .BMP files into the output buffer.\r\nFiles must be 8-bit (preferably indexed against the game's color palette.)");
            this.TAB2_SelectBMPButton.UseVisualStyleBackColor = true;
            this.TAB2_SelectBMPButton.Click += new System.EventHandler(this.TAB2_SelectBMPButton_Click);
            // 
            // TAB2_InjectionFlow
            // 
            this.TAB2_InjectionFlow.Controls.Add(this.TAB2_InjectionButton);
            this.TAB2_InjectionFlow.Controls.Add(this.TAB2_InjectionFileFlow);
            this.TAB2_InjectionFlow.Controls.Add(this.TAB2_InjectionFileSizeLabel);
            this.TAB2_InjectionFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TAB2_InjectionFlow.Location = new System.Drawing.Point(222, 3);
            this.TAB2_InjectionFlow.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.TAB2_InjectionFlow.Name = "TAB2_InjectionFlow";
            this.TAB2_InjectionFlow.Size = new System.Drawing.Size(217, 74);
            this.TAB2_InjectionFlow.TabIndex = 1;
            // 
            // TAB2_InjectionButton
            // 
            this.TAB2_InjectionButton.Location = new System.Drawing.Point(0, 0);
            this.TAB2_InjectionButton.Margin = new System.Windows.Forms.Padding(0);
            this.TAB2_InjectionButton.Name = "TAB2_InjectionButton";
            this.TAB2_InjectionButton.Size = new System.Drawing.Size(203, 28);
            this.TAB2_InjectionButton.TabIndex = 0;
            this.TAB2_InjectionButton.Text = "Copy BIN contents";
            this.ToolTip.SetToolTip(this.TAB2_InjectionButton, "Selecting a .BIN file here copies  its contents at the bottom of the output buffer.");
            this.TAB2_InjectionButton.UseVisualStyleBackColor = true;
            this.TAB2_InjectionButton.Click += new System.EventHandler(this.TAB2_InjectionButton_Click);
            // 
            // TAB2_InjectionFileFlow
            // 
            this.TAB2_InjectionFileFlow.Controls.Add(this.TAB2_InjectionRemoveButton);
            this.TAB2_InjectionFileFlow.Controls.Add(this.TAB2_InjectionFilepathLabel);
            this.TAB2_InjectionFileFlow.Location = new System.Drawing.Point(0, 29);
            this.TAB2_InjectionFileFlow.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.TAB2_InjectionFileFlow.Name = "TAB2_InjectionFileFlow";
            this.TAB2_InjectionFileFlow.Size = new System.Drawing.Size(218, 23);
            this.TAB2_InjectionFileFlow.TabIndex = 36;
            // 
            // TAB2_InjectionRemoveButton
            // 
            this.TAB2_InjectionRemoveButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TAB2_InjectionRemoveButton.BackColor = System.Drawing.Color.Transparent;
            this.TAB2_InjectionRemoveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TAB2_InjectionRemoveButton.BackgroundImage")));
            this.TAB2_InjectionRemoveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TAB2_InjectionRemoveButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TAB2_InjectionRemoveButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.TAB2_InjectionRemoveButton.FlatAppearance.BorderSize = 0;
            this.TAB2_InjectionRemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TAB2_InjectionRemoveButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.TAB2_InjectionRemoveButton.Location = new System.Drawing.Point(0, 0);
            this.TAB2_InjectionRemoveButton.Margin = new System.Windows.Forms.Padding(0);
            this.TAB2_InjectionRemoveButton.Name = "TAB2_InjectionRemoveButton";
            this.TAB2_InjectionRemoveButton.Size = new System.Drawing.Size(26, 23);
            this.TAB2_InjectionRemoveButton.TabIndex = 1;
            this.ToolTip.SetToolTip(this.TAB2_InjectionRemoveButton, "Remove the contents of the selected .BIN file from the buffer. \r\nThis will not remove other entries.");
            this.TAB2_InjectionRemoveButton.UseVisualStyleBackColor = false;
            this.TAB2_InjectionRemoveButton.Click += new System.EventHandler(this.TAB2_InjectionRemoveButton_Click);
            // 
            // TAB2_InjectionFilepathLabel
            // 
            this.TAB2_InjectionFilepathLabel.AutoEllipsis = true;
            this.TAB2_InjectionFilepathLabel.Location = new System.Drawing.Point(26, 0);
            this.TAB2_InjectionFilepathLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TAB2_InjectionFilepathLabel.Name = "TAB2_InjectionFilepathLabel";
            this.TAB2_InjectionFilepathLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.TAB2_InjectionFilepathLabel.Size = new System.Drawing.Size(188, 23);
            this.TAB2_InjectionFilepathLabel.TabIndex = 34;
            this.TAB2_InjectionFilepathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TAB2_InjectionFileSizeLabel
            // 
            this.TAB2_InjectionFileSizeLabel.AutoSize = true;
            this.TAB2_InjectionFileSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TAB2_InjectionFileSizeLabel.Location = new System.Drawing.Point(3, 52);
            this.TAB2_InjectionFileSizeLabel.Name = "TAB2_InjectionFileSizeLabel";
            this.TAB2_InjectionFileSizeLabel.Size = new System.Drawing.Size(50, 12);
            this.TAB2_InjectionFileSizeLabel.TabIndex = 35;
            this.TAB2_InjectionFileSizeLabel.Text = "File length:";
            // 
            // TAB2_EntriesManagementGroupBox
            // 
            this.TAB2_EntriesManagementGroupBox.Controls.Add(this.TAB2_EntriesFlow);
            this.TAB2_EntriesManagementGroupBox.Location = new System.Drawing.Point(3, 92);
            this.TAB2_EntriesManagementGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.TAB2_EntriesManagementGroupBox.Name = "TAB2_EntriesManagementGroupBox";
            this.TAB2_EntriesManagementGroupBox.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.TAB2_EntriesManagementGroupBox.Size = new System.Drawing.Size(446, 345);
            this.TAB2_EntriesManagementGroupBox.TabIndex = 1;
            this.TAB2_EntriesManagementGroupBox.TabStop = false;
            this.TAB2_EntriesManagementGroupBox.Text = "Items management";
            this.ToolTip.SetToolTip(this.TAB2_EntriesManagementGroupBox, "Overlapping entries will be drawn in the other they were added into the table. \r\n");
            // 
            // TAB2_EntriesFlow
            // 
            this.TAB2_EntriesFlow.Controls.Add(this.TAB2_EntriesTable_header);
            this.TAB2_EntriesFlow.Controls.Add(this.TAB2_EntriesTable_Contents);
            this.TAB2_EntriesFlow.Location = new System.Drawing.Point(3, 16);
            this.TAB2_EntriesFlow.Name = "TAB2_EntriesFlow";
            this.TAB2_EntriesFlow.Size = new System.Drawing.Size(438, 323);
            this.TAB2_EntriesFlow.TabIndex = 5;
            // 
            // TAB2_EntriesTable_header
            // 
            this.TAB2_EntriesTable_header.BackColor = System.Drawing.Color.LightGray;
            this.TAB2_EntriesTable_header.ColumnCount = 5;
            this.TAB2_EntriesTable_header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TAB2_EntriesTable_header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TAB2_EntriesTable_header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.TAB2_EntriesTable_header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.TAB2_EntriesTable_header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.TAB2_EntriesTable_header.Controls.Add(this.TAB2_EntriesHeaderOffsetLabel, 3, 0);
            this.TAB2_EntriesTable_header.Controls.Add(this.TAB2_EntriesHeaderItemNameLabel, 2, 0);
            this.TAB2_EntriesTable_header.Controls.Add(this.TAB2_EntriesHeaderFilePathLabel, 1, 0);
            this.TAB2_EntriesTable_header.Controls.Add(this.TAB2_EntriesRemoveAllButton, 0, 0);
            this.TAB2_EntriesTable_header.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.TAB2_EntriesTable_header.Location = new System.Drawing.Point(3, 0);
            this.TAB2_EntriesTable_header.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TAB2_EntriesTable_header.Name = "TAB2_EntriesTable_header";
            this.TAB2_EntriesTable_header.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.TAB2_EntriesTable_header.RowCount = 1;
            this.TAB2_EntriesTable_header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TAB2_EntriesTable_header.Size = new System.Drawing.Size(435, 26);
            this.TAB2_EntriesTable_header.TabIndex = 0;
            // 
            // TAB2_EntriesHeaderOffsetLabel
            // 
            this.TAB2_EntriesHeaderOffsetLabel.AutoSize = true;
            this.TAB2_EntriesHeaderOffsetLabel.BackColor = System.Drawing.Color.LightGray;
            this.TAB2_EntriesHeaderOffsetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_EntriesHeaderOffsetLabel.Location = new System.Drawing.Point(355, 0);
            this.TAB2_EntriesHeaderOffsetLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TAB2_EntriesHeaderOffsetLabel.Name = "TAB2_EntriesHeaderOffsetLabel";
            this.TAB2_EntriesHeaderOffsetLabel.Size = new System.Drawing.Size(54, 26);
            this.TAB2_EntriesHeaderOffsetLabel.TabIndex = 11;
            this.TAB2_EntriesHeaderOffsetLabel.Text = "Index";
            this.TAB2_EntriesHeaderOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ToolTip.SetToolTip(this.TAB2_EntriesHeaderOffsetLabel, "Item's ordinal position in the file.");
            // 
            // TAB2_EntriesHeaderItemNameLabel
            // 
            this.TAB2_EntriesHeaderItemNameLabel.AutoSize = true;
            this.TAB2_EntriesHeaderItemNameLabel.BackColor = System.Drawing.Color.LightGray;
            this.TAB2_EntriesHeaderItemNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_EntriesHeaderItemNameLabel.Location = new System.Drawing.Point(226, 0);
            this.TAB2_EntriesHeaderItemNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TAB2_EntriesHeaderItemNameLabel.Name = "TAB2_EntriesHeaderItemNameLabel";
            this.TAB2_EntriesHeaderItemNameLabel.Size = new System.Drawing.Size(129, 26);
            this.TAB2_EntriesHeaderItemNameLabel.TabIndex = 10;
            this.TAB2_EntriesHeaderItemNameLabel.Text = "item name";
            this.TAB2_EntriesHeaderItemNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ToolTip.SetToolTip(this.TAB2_EntriesHeaderItemNameLabel, "Name of the item if recognized from the selected preset.\r\nAn unrecognized item will be placed at offset 0.");
            // 
            // TAB2_EntriesHeaderFilePathLabel
            // 
            this.TAB2_EntriesHeaderFilePathLabel.AutoSize = true;
            this.TAB2_EntriesHeaderFilePathLabel.BackColor = System.Drawing.Color.LightGray;
            this.TAB2_EntriesHeaderFilePathLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_EntriesHeaderFilePathLabel.Location = new System.Drawing.Point(26, 0);
            this.TAB2_EntriesHeaderFilePathLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.TAB2_EntriesHeaderFilePathLabel.Name = "TAB2_EntriesHeaderFilePathLabel";
            this.TAB2_EntriesHeaderFilePathLabel.Size = new System.Drawing.Size(200, 21);
            this.TAB2_EntriesHeaderFilePathLabel.TabIndex = 9;
            this.TAB2_EntriesHeaderFilePathLabel.Text = "file ";
            this.TAB2_EntriesHeaderFilePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ToolTip.SetToolTip(this.TAB2_EntriesHeaderFilePathLabel, "Path to the imported file.");
            // 
            // TAB2_EntriesRemoveAllButton
            // 
            this.TAB2_EntriesRemoveAllButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TAB2_EntriesRemoveAllButton.BackColor = System.Drawing.Color.LightGray;
            this.TAB2_EntriesRemoveAllButton.BackgroundImage = global::CalroNor.Properties.Resources.cross_xsmall;
            this.TAB2_EntriesRemoveAllButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TAB2_EntriesRemoveAllButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TAB2_EntriesRemoveAllButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAB2_EntriesRemoveAllButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.TAB2_EntriesRemoveAllButton.FlatAppearance.BorderSize = 0;
            this.TAB2_EntriesRemoveAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TAB2_EntriesRemoveAllButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.TAB2_EntriesRemoveAllButton.Location = new System.Drawing.Point(0, 0);
            this.TAB2_EntriesRemoveAllButton.Margin = new System.Windows.Forms.Padding(0);
            this.TAB2_EntriesRemoveAllButton.Name = "TAB2_EntriesRemoveAllButton";
            this.TAB2_EntriesRemoveAllButton.Size = new System.Drawing.Size(26, 26);
            this.TAB2_EntriesRemoveAllButton.TabIndex = 0;
            this.ToolTip.SetToolTip(this.TAB2_EntriesRemoveAllButton, "Remove all entries.");
            this.TAB2_EntriesRemoveAllButton.UseVisualStyleBackColor = false;
            this.TAB2_EntriesRemoveAllButton.Click += new System.EventHandler(this.TAB2_EntriesRemoveAllButton_Click);
            // 
            // TAB2_EntriesTable_Contents
            // 
            this.TAB2_EntriesTable_Contents.AutoScroll = true;
            this.TAB2_EntriesTable_Contents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TAB2_EntriesTable_Contents.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TAB2_EntriesTable_Contents.ColumnCount = 4;
            this.TAB2_EntriesTable_Contents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TAB2_EntriesTable_Contents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TAB2_EntriesTable_Contents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.TAB2_EntriesTable_Contents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.TAB2_EntriesTable_Contents.Location = new System.Drawing.Point(3, 26);
            this.TAB2_EntriesTable_Contents.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.TAB2_EntriesTable_Contents.Name = "TAB2_EntriesTable_Contents";
            this.TAB2_EntriesTable_Contents.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.TAB2_EntriesTable_Contents.RowCount = 1;
            this.TAB2_EntriesTable_Contents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 343F));
            this.TAB2_EntriesTable_Contents.Size = new System.Drawing.Size(428, 297);
            this.TAB2_EntriesTable_Contents.TabIndex = 1;
            // 
            // TAB2_InjectionGroup
            // 
            this.TAB2_InjectionGroup.Controls.Add(this.TAB2_PresetsFlow);
            this.TAB2_InjectionGroup.Controls.Add(this.TAB2_ExportButton);
            this.TAB2_InjectionGroup.Location = new System.Drawing.Point(3, 443);
            this.TAB2_InjectionGroup.Name = "TAB2_InjectionGroup";
            this.TAB2_InjectionGroup.Size = new System.Drawing.Size(446, 95);
            this.TAB2_InjectionGroup.TabIndex = 2;
            this.TAB2_InjectionGroup.TabStop = false;
            this.TAB2_InjectionGroup.Text = "Output";
            // 
            // TAB2_PresetsFlow
            // 
            this.TAB2_PresetsFlow.Controls.Add(this.TAB2_PresetsLabel);
            this.TAB2_PresetsFlow.Controls.Add(this.TAB2_PresetDropDown);
            this.TAB2_PresetsFlow.Controls.Add(this.TAB2_ItemSizeLabel);
            this.TAB2_PresetsFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TAB2_PresetsFlow.Location = new System.Drawing.Point(3, 19);
            this.TAB2_PresetsFlow.Name = "TAB2_PresetsFlow";
            this.TAB2_PresetsFlow.Size = new System.Drawing.Size(214, 64);
            this.TAB2_PresetsFlow.TabIndex = 0;
            // 
            // TAB2_PresetsLabel
            // 
            this.TAB2_PresetsLabel.AutoSize = true;
            this.TAB2_PresetsLabel.Location = new System.Drawing.Point(3, 0);
            this.TAB2_PresetsLabel.Name = "TAB2_PresetsLabel";
            this.TAB2_PresetsLabel.Size = new System.Drawing.Size(72, 13);
            this.TAB2_PresetsLabel.TabIndex = 100;
            this.TAB2_PresetsLabel.Text = "Format Preset";
            this.ToolTip.SetToolTip(this.TAB2_PresetsLabel, "Preset settings for conversion, preview display formatting and automatic offset selection.");
            // 
            // TAB2_PresetDropDown
            // 
            this.TAB2_PresetDropDown.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.TAB2_PresetDropDown.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.TAB2_PresetDropDown.FormattingEnabled = true;
            this.TAB2_PresetDropDown.Location = new System.Drawing.Point(3, 16);
            this.TAB2_PresetDropDown.Name = "TAB2_PresetDropDown";
            this.TAB2_PresetDropDown.Size = new System.Drawing.Size(158, 21);
            this.TAB2_PresetDropDown.TabIndex = 0;
            this.TAB2_PresetDropDown.SelectedIndexChanged += new System.EventHandler(this.TAB2_PresetDropDown_SelectedIndexChanged);
            // 
            // TAB2_ItemSizeLabel
            // 
            this.TAB2_ItemSizeLabel.AutoSize = true;
            this.TAB2_ItemSizeLabel.Location = new System.Drawing.Point(3, 40);
            this.TAB2_ItemSizeLabel.Name = "TAB2_ItemSizeLabel";
            this.TAB2_ItemSizeLabel.Size = new System.Drawing.Size(62, 13);
            this.TAB2_ItemSizeLabel.TabIndex = 100;
            this.TAB2_ItemSizeLabel.Text = "Item length:";
            this.ToolTip.SetToolTip(this.TAB2_ItemSizeLabel, "Size (in bytes) of individual items in selected preset");
            // 
            // TAB2_ExportButton
            // 
            this.TAB2_ExportButton.Location = new System.Drawing.Point(224, 34);
            this.TAB2_ExportButton.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.TAB2_ExportButton.Name = "TAB2_ExportButton";
            this.TAB2_ExportButton.Size = new System.Drawing.Size(203, 28);
            this.TAB2_ExportButton.TabIndex = 1;
            this.TAB2_ExportButton.Text = "Save to BIN";
            this.ToolTip.SetToolTip(this.TAB2_ExportButton, "Export buffer to .BIN file.");
            this.TAB2_ExportButton.UseVisualStyleBackColor = true;
            this.TAB2_ExportButton.Click += new System.EventHandler(this.TAB2_ExportButton_Click);
            // 
            // TAB2_ConsoleBox
            // 
            this.TAB2_TopmostTable.SetColumnSpan(this.TAB2_ConsoleBox, 2);
            this.TAB2_ConsoleBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TAB2_ConsoleBox.Location = new System.Drawing.Point(3, 644);
            this.TAB2_ConsoleBox.Name = "TAB2_ConsoleBox";
            this.TAB2_ConsoleBox.Size = new System.Drawing.Size(774, 52);
            this.TAB2_ConsoleBox.TabIndex = 98;
            this.TAB2_ConsoleBox.Text = "";
            this.TAB2_ConsoleBox.Visible = false;
            // 
            // TAB1_BINOpenFileDialog
            // 
            this.TAB1_BINOpenFileDialog.Filter = "BIN files|*.BIN";
            this.TAB1_BINOpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.TAB1_BINOpenFileDialog_FileOk);
            // 
            // TAB1_BMPSaveFileDialog
            // 
            this.TAB1_BMPSaveFileDialog.Filter = "Bitmap (*.bmp)|*.BMP|PNG (*.png)|*.PNG";
            this.TAB1_BMPSaveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.TAB1_BMPSaveFileDialog_FileOk);
            // 
            // TAB2_BMPOpenFileDialog
            // 
            this.TAB2_BMPOpenFileDialog.DefaultExt = "BMP";
            this.TAB2_BMPOpenFileDialog.Filter = "Image Files (*.bmp, *.png)|*.bmp;*.png";
            this.TAB2_BMPOpenFileDialog.Multiselect = true;
            this.TAB2_BMPOpenFileDialog.RestoreDirectory = true;
            this.TAB2_BMPOpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.TAB2_BMPOpenFileDialog_FileOk);
            // 
            // TAB2_BINOpenFileDialog
            // 
            this.TAB2_BINOpenFileDialog.DefaultExt = "BIN";
            this.TAB2_BINOpenFileDialog.Filter = "BIN FIles | *.BIN";
            this.TAB2_BINOpenFileDialog.RestoreDirectory = true;
            this.TAB2_BINOpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.TAB2_BINOpenFileDialog_FileOk);
            // 
            // TAB2_SaveBINDialog
            // 
            this.TAB2_SaveBINDialog.Filter = "BIN FIles | *.BIN";
            this.TAB2_SaveBINDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.TAB2_SaveBINDialog_FileOk);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(794, 731);
            this.Controls.Add(this.MainTab);
            this.MinimumSize = new System.Drawing.Size(810, 770);
            this.Name = "Form1";
            this.Text = "QUASAREL BIN Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.MainTab.ResumeLayout(false);
            this.TAB1.ResumeLayout(false);
            this.TAB1_TopmostTable.ResumeLayout(false);
            this.TAB1_LeftFlow.ResumeLayout(false);
            this.TAB1_LeftFlow.PerformLayout();
            this.TAB1_ByteFormatFlow.ResumeLayout(false);
            this.TAB1_ByteFormatFlow.PerformLayout();
            this.TAB1_Format_Label_and_warning_Flow.ResumeLayout(false);
            this.TAB1_Format_Label_and_warning_Flow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB1_FormatWarningIcon)).EndInit();
            this.TAB1_SplitPrefixFlow.ResumeLayout(false);
            this.TAB1_SplitPrefixFlow.PerformLayout();
            this.TAB1_CustomSettingsGroupBox.ResumeLayout(false);
            this.TAB1_CustomSettingsGroupBox.PerformLayout();
            this.TAB1_WidthItemsTable.ResumeLayout(false);
            this.TAB1_WidthFlow.ResumeLayout(false);
            this.TAB1_WidthFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB1_CustomWidthUpDown)).EndInit();
            this.TAB1_ItemsFlow.ResumeLayout(false);
            this.TAB1_ItemsFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB1_NumItemsUpDown)).EndInit();
            this.TAB1_PreviewTable.ResumeLayout(false);
            this.TAB1_PreviewHeaderFlow.ResumeLayout(false);
            this.TAB1_PreviewHeaderFlow.PerformLayout();
            this.TAB2.ResumeLayout(false);
            this.TAB2_TopmostTable.ResumeLayout(false);
            this.TAB2_PreviewTable.ResumeLayout(false);
            this.TAB2_PreviewHeaderFlow.ResumeLayout(false);
            this.TAB2_PreviewHeaderFlow.PerformLayout();
            this.TAB2_PreviewDisplayFlow.ResumeLayout(false);
            this.TAB2_PreviewDisplayFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TAB2_PreviewPictureBox)).EndInit();
            this.TAB2_LeftFlow.ResumeLayout(false);
            this.TAB2_SourceGroupBox.ResumeLayout(false);
            this.TAB2_UpperFlow.ResumeLayout(false);
            this.TAB2_SelectBMPFlow.ResumeLayout(false);
            this.TAB2_InjectionFlow.ResumeLayout(false);
            this.TAB2_InjectionFlow.PerformLayout();
            this.TAB2_InjectionFileFlow.ResumeLayout(false);
            this.TAB2_EntriesManagementGroupBox.ResumeLayout(false);
            this.TAB2_EntriesFlow.ResumeLayout(false);
            this.TAB2_EntriesTable_header.ResumeLayout(false);
            this.TAB2_EntriesTable_header.PerformLayout();
            this.TAB2_InjectionGroup.ResumeLayout(false);
            this.TAB2_PresetsFlow.ResumeLayout(false);
            this.TAB2_PresetsFlow.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl MainTab;
        private System.Windows.Forms.OpenFileDialog TAB1_BINOpenFileDialog;
        private System.Windows.Forms.TabPage TAB2;
        private System.Windows.Forms.TabPage TAB1;
        private System.Windows.Forms.TableLayoutPanel TAB1_TopmostTable;
        private System.Windows.Forms.FlowLayoutPanel TAB1_LeftFlow;
        private System.Windows.Forms.FlowLayoutPanel TAB1_FileControlFlow;
        private System.Windows.Forms.FlowLayoutPanel TAB1_ByteFormatFlow;
        private System.Windows.Forms.Label TAB1_PresetLabel;
        private System.Windows.Forms.ComboBox TAB1_PresetDropDown;
        private System.Windows.Forms.RichTextBox TAB1_FactorsTextBox;
        private System.Windows.Forms.TableLayoutPanel TAB1_WidthItemsTable;
        private System.Windows.Forms.FlowLayoutPanel TAB1_WidthFlow;
        private System.Windows.Forms.Label TAB1_CustomWidthLabel;
        private System.Windows.Forms.FlowLayoutPanel TAB1_ItemsFlow;
        private System.Windows.Forms.Label TAB1_NumItemsLabel;
        private System.Windows.Forms.Label TAB1_ItemsListBoxLabel;
        private System.Windows.Forms.ListBox TAB1_ItemsListBox;
        private System.Windows.Forms.FlowLayoutPanel TAB1_SplitPrefixFlow;
        private System.Windows.Forms.CheckBox TAB1_SplitCheckBox;
        private System.Windows.Forms.Button TAB1_ExtractButton;
        private System.Windows.Forms.RichTextBox TAB1_ConsoleBox;
        private System.Windows.Forms.TableLayoutPanel TAB2_TopmostTable;
        private System.Windows.Forms.RichTextBox TAB2_ConsoleBox;
        private System.Windows.Forms.SaveFileDialog TAB1_BMPSaveFileDialog;
        private System.Windows.Forms.NumericUpDown TAB1_NumItemsUpDown;
        private System.Windows.Forms.Label TAB1_FactorsLabel;
        private System.Windows.Forms.GroupBox TAB1_CustomSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel TAB1_PreviewTable;
        private System.Windows.Forms.FlowLayoutPanel TAB1_PreviewHeaderFlow;
        private System.Windows.Forms.Label TAB1_PreviewLabel;
        private System.Windows.Forms.FlowLayoutPanel TAB1_PreviewImagesHorizontalFlowRow1;
        private System.Windows.Forms.FlowLayoutPanel TAB2_LeftFlow;
        private System.Windows.Forms.Button TAB2_SelectBMPButton;
        private System.Windows.Forms.TableLayoutPanel TAB2_PreviewTable;
        private System.Windows.Forms.FlowLayoutPanel TAB2_PreviewHeaderFlow;
        private System.Windows.Forms.Label TAB2_PreviewHeaderLabel;
        private System.Windows.Forms.FlowLayoutPanel TAB2_PreviewDisplayFlow;
        private System.Windows.Forms.GroupBox TAB2_EntriesManagementGroupBox;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.FlowLayoutPanel TAB2_EntriesFlow;
        private System.Windows.Forms.TableLayoutPanel TAB2_EntriesTable_header;
        private System.Windows.Forms.Label TAB2_EntriesHeaderOffsetLabel;
        private System.Windows.Forms.Label TAB2_EntriesHeaderItemNameLabel;
        private System.Windows.Forms.Label TAB2_EntriesHeaderFilePathLabel;
        private System.Windows.Forms.Button TAB2_EntriesRemoveAllButton;
        private System.Windows.Forms.TableLayoutPanel TAB2_EntriesTable_Contents;
        private System.Windows.Forms.FlowLayoutPanel TAB2_UpperFlow;
        private System.Windows.Forms.Button TAB2_InjectionButton;
        private System.Windows.Forms.Button TAB2_ExportButton;
        private System.Windows.Forms.GroupBox TAB2_InjectionGroup;
        private System.Windows.Forms.OpenFileDialog TAB2_BMPOpenFileDialog;
        private System.Windows.Forms.OpenFileDialog TAB2_BINOpenFileDialog;
        private System.Windows.Forms.PictureBox TAB2_PreviewPictureBox;
        private System.Windows.Forms.SaveFileDialog TAB2_SaveBINDialog;
        private dnGREP.FileFolderDialog TAB1_BMPMassFolderDialog;
        private MyNumericUpDown TAB1_CustomWidthUpDown;
        private System.Windows.Forms.Label TAB1_SelectBINLabel;
        private System.Windows.Forms.Button TAB1_SelectBinDialogButton;
        private System.Windows.Forms.Label TAB1_PathTextBox;
        private System.Windows.Forms.Label TAB1_BytesLengthLabel;
        private System.Windows.Forms.GroupBox TAB2_SourceGroupBox;
        private System.Windows.Forms.FlowLayoutPanel TAB2_SelectBMPFlow;
        private System.Windows.Forms.FlowLayoutPanel TAB2_InjectionFlow;
        private System.Windows.Forms.Label TAB2_InjectionFileSizeLabel;
        private System.Windows.Forms.Button TAB2_InjectionRemoveButton;
        private System.Windows.Forms.Label TAB2_InjectionFilepathLabel;
        private System.Windows.Forms.FlowLayoutPanel TAB2_PresetsFlow;
        private System.Windows.Forms.Label TAB2_PresetsLabel;
        private System.Windows.Forms.ComboBox TAB2_PresetDropDown;
        private System.Windows.Forms.Label TAB2_ItemSizeLabel;
        private System.Windows.Forms.FlowLayoutPanel TAB2_InjectionFileFlow;
        private System.Windows.Forms.FlowLayoutPanel TAB1_Format_Label_and_warning_Flow;
        private System.Windows.Forms.PictureBox TAB1_FormatWarningIcon;
        private System.Windows.Forms.ComboBox TAB1_ExportFormatCombo;
        private System.Windows.Forms.TextBox TAB1_ItemsSearchBox;
    }
}
