namespace LargeAddressAware
{
	partial class Main
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
      this.mmMain = new System.Windows.Forms.MenuStrip();
      this.mmMode = new System.Windows.Forms.ToolStripMenuItem();
      this.mmModeBasic = new System.Windows.Forms.ToolStripMenuItem();
      this.mmModeIntermediate = new System.Windows.Forms.ToolStripMenuItem();
      this.mmModeAdvanced = new System.Windows.Forms.ToolStripMenuItem();
      this.mmOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.mmOptionsLoadPreviousFiles = new System.Windows.Forms.ToolStripMenuItem();
      this.mmAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.mmAddFiles = new System.Windows.Forms.ToolStripMenuItem();
      this.mmAddFilesFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.mmAddFilesFolderRecursive = new System.Windows.Forms.ToolStripMenuItem();
      this.mmSelect = new System.Windows.Forms.ToolStripMenuItem();
      this.mmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.mmSelectNone = new System.Windows.Forms.ToolStripMenuItem();
      this.mmSelectInvert = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mmSelectLaa = new System.Windows.Forms.ToolStripMenuItem();
      this.mmSelectNonLaa = new System.Windows.Forms.ToolStripMenuItem();
      this.mmSelectOriginal = new System.Windows.Forms.ToolStripMenuItem();
      this.mmSelectNonOriginal = new System.Windows.Forms.ToolStripMenuItem();
      this.mmDo = new System.Windows.Forms.ToolStripMenuItem();
      this.mmDoForceLaa = new System.Windows.Forms.ToolStripMenuItem();
      this.mmDoRemoveLaa = new System.Windows.Forms.ToolStripMenuItem();
      this.mmDoSwitchLaa = new System.Windows.Forms.ToolStripMenuItem();
      this.mmDoOriginal = new System.Windows.Forms.ToolStripMenuItem();
      this.mmDoOppositeOriginal = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mmDoSetOriginalTrue = new System.Windows.Forms.ToolStripMenuItem();
      this.mmDoSetOriginalFalse = new System.Windows.Forms.ToolStripMenuItem();
      this.mmRemove = new System.Windows.Forms.ToolStripMenuItem();
      this.mmRemoveSelected = new System.Windows.Forms.ToolStripMenuItem();
      this.mmRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
      this.mmIAddFiles = new System.Windows.Forms.ToolStripMenuItem();
      this.mmISelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.mmISwitchLaa = new System.Windows.Forms.ToolStripMenuItem();
      this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
      this.grpStep1 = new System.Windows.Forms.GroupBox();
      this.tlpStep1 = new System.Windows.Forms.TableLayoutPanel();
      this.txtPath = new System.Windows.Forms.TextBox();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.grpStep2 = new System.Windows.Forms.GroupBox();
      this.chkLargeAddressAware = new System.Windows.Forms.CheckBox();
      this.grpStep3 = new System.Windows.Forms.GroupBox();
      this.btnSave = new System.Windows.Forms.Button();
      this.ssMain = new System.Windows.Forms.StatusStrip();
      this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.lvFiles = new System.Windows.Forms.ListView();
      this.colPath = new System.Windows.Forms.ColumnHeader();
      this.colLAA = new System.Windows.Forms.ColumnHeader();
      this.colOriginal = new System.Windows.Forms.ColumnHeader();
      this.mmRemoveSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mmRemoveCompletely = new System.Windows.Forms.ToolStripMenuItem();
      this.mmRemoveCompletelyAll = new System.Windows.Forms.ToolStripMenuItem();
      this.mmRemoveCompletelySelected = new System.Windows.Forms.ToolStripMenuItem();
      this.mmMain.SuspendLayout();
      this.tlpMain.SuspendLayout();
      this.grpStep1.SuspendLayout();
      this.tlpStep1.SuspendLayout();
      this.grpStep2.SuspendLayout();
      this.grpStep3.SuspendLayout();
      this.ssMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // mmMain
      // 
      this.mmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmMode,
            this.mmOptions,
            this.mmAdd,
            this.mmSelect,
            this.mmDo,
            this.mmRemove,
            this.mmIAddFiles,
            this.mmISelectAll,
            this.mmISwitchLaa});
      this.mmMain.Location = new System.Drawing.Point(0, 0);
      this.mmMain.Name = "mmMain";
      this.mmMain.Size = new System.Drawing.Size(784, 24);
      this.mmMain.TabIndex = 0;
      // 
      // mmMode
      // 
      this.mmMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmModeBasic,
            this.mmModeIntermediate,
            this.mmModeAdvanced});
      this.mmMode.Name = "mmMode";
      this.mmMode.Size = new System.Drawing.Size(50, 20);
      this.mmMode.Text = "Mode";
      // 
      // mmModeBasic
      // 
      this.mmModeBasic.Name = "mmModeBasic";
      this.mmModeBasic.Size = new System.Drawing.Size(141, 22);
      this.mmModeBasic.Text = "Basic";
      this.mmModeBasic.Click += new System.EventHandler(this.SwitchMode);
      // 
      // mmModeIntermediate
      // 
      this.mmModeIntermediate.Name = "mmModeIntermediate";
      this.mmModeIntermediate.Size = new System.Drawing.Size(141, 22);
      this.mmModeIntermediate.Text = "Intermediate";
      this.mmModeIntermediate.Click += new System.EventHandler(this.SwitchMode);
      // 
      // mmModeAdvanced
      // 
      this.mmModeAdvanced.Name = "mmModeAdvanced";
      this.mmModeAdvanced.Size = new System.Drawing.Size(141, 22);
      this.mmModeAdvanced.Text = "Advanced";
      this.mmModeAdvanced.Click += new System.EventHandler(this.SwitchMode);
      // 
      // mmOptions
      // 
      this.mmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmOptionsLoadPreviousFiles});
      this.mmOptions.Name = "mmOptions";
      this.mmOptions.Size = new System.Drawing.Size(61, 20);
      this.mmOptions.Text = "Options";
      // 
      // mmOptionsLoadPreviousFiles
      // 
      this.mmOptionsLoadPreviousFiles.Name = "mmOptionsLoadPreviousFiles";
      this.mmOptionsLoadPreviousFiles.Size = new System.Drawing.Size(174, 22);
      this.mmOptionsLoadPreviousFiles.Text = "Load Previous Files";
      this.mmOptionsLoadPreviousFiles.Click += new System.EventHandler(this.mmOptionsLoadPreviousFiles_Click);
      // 
      // mmAdd
      // 
      this.mmAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmAddFiles,
            this.mmAddFilesFolder,
            this.mmAddFilesFolderRecursive});
      this.mmAdd.Name = "mmAdd";
      this.mmAdd.Size = new System.Drawing.Size(41, 20);
      this.mmAdd.Text = "Add";
      // 
      // mmAddFiles
      // 
      this.mmAddFiles.Name = "mmAddFiles";
      this.mmAddFiles.Size = new System.Drawing.Size(208, 22);
      this.mmAddFiles.Text = "Files...";
      this.mmAddFiles.Click += new System.EventHandler(this.AddFiles);
      // 
      // mmAddFilesFolder
      // 
      this.mmAddFilesFolder.Name = "mmAddFilesFolder";
      this.mmAddFilesFolder.Size = new System.Drawing.Size(208, 22);
      this.mmAddFilesFolder.Text = "Files in Folder...";
      this.mmAddFilesFolder.Click += new System.EventHandler(this.AddFilesFolder);
      // 
      // mmAddFilesFolderRecursive
      // 
      this.mmAddFilesFolderRecursive.Name = "mmAddFilesFolderRecursive";
      this.mmAddFilesFolderRecursive.Size = new System.Drawing.Size(208, 22);
      this.mmAddFilesFolderRecursive.Text = "Files in Folder Recursive...";
      this.mmAddFilesFolderRecursive.Click += new System.EventHandler(this.AddFilesFolderRecursive);
      // 
      // mmSelect
      // 
      this.mmSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmSelectAll,
            this.mmSelectNone,
            this.mmSelectInvert,
            this.toolStripSeparator1,
            this.mmSelectLaa,
            this.mmSelectNonLaa,
            this.mmSelectOriginal,
            this.mmSelectNonOriginal});
      this.mmSelect.Name = "mmSelect";
      this.mmSelect.Size = new System.Drawing.Size(50, 20);
      this.mmSelect.Text = "Select";
      // 
      // mmSelectAll
      // 
      this.mmSelectAll.Name = "mmSelectAll";
      this.mmSelectAll.Size = new System.Drawing.Size(212, 22);
      this.mmSelectAll.Text = "All";
      this.mmSelectAll.Click += new System.EventHandler(this.SelectAll);
      // 
      // mmSelectNone
      // 
      this.mmSelectNone.Name = "mmSelectNone";
      this.mmSelectNone.Size = new System.Drawing.Size(212, 22);
      this.mmSelectNone.Text = "None";
      this.mmSelectNone.Click += new System.EventHandler(this.SelectNone);
      // 
      // mmSelectInvert
      // 
      this.mmSelectInvert.Name = "mmSelectInvert";
      this.mmSelectInvert.Size = new System.Drawing.Size(212, 22);
      this.mmSelectInvert.Text = "Invert Selection";
      this.mmSelectInvert.Click += new System.EventHandler(this.SelectInvert);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
      // 
      // mmSelectLaa
      // 
      this.mmSelectLaa.Name = "mmSelectLaa";
      this.mmSelectLaa.Size = new System.Drawing.Size(212, 22);
      this.mmSelectLaa.Text = "Large Address Aware";
      this.mmSelectLaa.Click += new System.EventHandler(this.SelectLaa);
      // 
      // mmSelectNonLaa
      // 
      this.mmSelectNonLaa.Name = "mmSelectNonLaa";
      this.mmSelectNonLaa.Size = new System.Drawing.Size(212, 22);
      this.mmSelectNonLaa.Text = "Non-Large Address Aware";
      this.mmSelectNonLaa.Click += new System.EventHandler(this.SelectNonLaa);
      // 
      // mmSelectOriginal
      // 
      this.mmSelectOriginal.Name = "mmSelectOriginal";
      this.mmSelectOriginal.Size = new System.Drawing.Size(212, 22);
      this.mmSelectOriginal.Text = "Original";
      this.mmSelectOriginal.Click += new System.EventHandler(this.SelectOriginal);
      // 
      // mmSelectNonOriginal
      // 
      this.mmSelectNonOriginal.Name = "mmSelectNonOriginal";
      this.mmSelectNonOriginal.Size = new System.Drawing.Size(212, 22);
      this.mmSelectNonOriginal.Text = "Non-Original";
      this.mmSelectNonOriginal.Click += new System.EventHandler(this.SelectNonOriginal);
      // 
      // mmDo
      // 
      this.mmDo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDoForceLaa,
            this.mmDoRemoveLaa,
            this.mmDoSwitchLaa,
            this.mmDoOriginal,
            this.mmDoOppositeOriginal,
            this.toolStripSeparator2,
            this.mmDoSetOriginalTrue,
            this.mmDoSetOriginalFalse});
      this.mmDo.Name = "mmDo";
      this.mmDo.Size = new System.Drawing.Size(91, 20);
      this.mmDo.Text = "With Selected";
      // 
      // mmDoForceLaa
      // 
      this.mmDoForceLaa.Name = "mmDoForceLaa";
      this.mmDoForceLaa.Size = new System.Drawing.Size(230, 22);
      this.mmDoForceLaa.Text = "Force Large Address Aware";
      this.mmDoForceLaa.Click += new System.EventHandler(this.DoForceLaa);
      // 
      // mmDoRemoveLaa
      // 
      this.mmDoRemoveLaa.Name = "mmDoRemoveLaa";
      this.mmDoRemoveLaa.Size = new System.Drawing.Size(230, 22);
      this.mmDoRemoveLaa.Text = "Remove Large Address Aware";
      this.mmDoRemoveLaa.Click += new System.EventHandler(this.DoRemoveLaa);
      // 
      // mmDoSwitchLaa
      // 
      this.mmDoSwitchLaa.Name = "mmDoSwitchLaa";
      this.mmDoSwitchLaa.Size = new System.Drawing.Size(230, 22);
      this.mmDoSwitchLaa.Text = "Switch Large Address Aware";
      this.mmDoSwitchLaa.Click += new System.EventHandler(this.DoSwitchLaa);
      // 
      // mmDoOriginal
      // 
      this.mmDoOriginal.Name = "mmDoOriginal";
      this.mmDoOriginal.Size = new System.Drawing.Size(230, 22);
      this.mmDoOriginal.Text = "Set to Original";
      this.mmDoOriginal.Click += new System.EventHandler(this.DoSetOriginal);
      // 
      // mmDoOppositeOriginal
      // 
      this.mmDoOppositeOriginal.Name = "mmDoOppositeOriginal";
      this.mmDoOppositeOriginal.Size = new System.Drawing.Size(230, 22);
      this.mmDoOppositeOriginal.Text = "Set to Opposite of Original";
      this.mmDoOppositeOriginal.Click += new System.EventHandler(this.DoSetOppositeOriginal);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(227, 6);
      // 
      // mmDoSetOriginalTrue
      // 
      this.mmDoSetOriginalTrue.Name = "mmDoSetOriginalTrue";
      this.mmDoSetOriginalTrue.Size = new System.Drawing.Size(230, 22);
      this.mmDoSetOriginalTrue.Text = "Set Original to True";
      this.mmDoSetOriginalTrue.Click += new System.EventHandler(this.DoSetOriginalTrue);
      // 
      // mmDoSetOriginalFalse
      // 
      this.mmDoSetOriginalFalse.Name = "mmDoSetOriginalFalse";
      this.mmDoSetOriginalFalse.Size = new System.Drawing.Size(230, 22);
      this.mmDoSetOriginalFalse.Text = "Set Original to False";
      this.mmDoSetOriginalFalse.Click += new System.EventHandler(this.DoSetOriginalFalse);
      // 
      // mmRemove
      // 
      this.mmRemove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmRemoveSelected,
            this.mmRemoveAll,
            this.mmRemoveSeparator1,
            this.mmRemoveCompletely});
      this.mmRemove.Name = "mmRemove";
      this.mmRemove.Size = new System.Drawing.Size(62, 20);
      this.mmRemove.Text = "Remove";
      // 
      // mmRemoveSelected
      // 
      this.mmRemoveSelected.Name = "mmRemoveSelected";
      this.mmRemoveSelected.Size = new System.Drawing.Size(187, 22);
      this.mmRemoveSelected.Text = "Selected";
      this.mmRemoveSelected.Click += new System.EventHandler(this.RemoveSelected);
      // 
      // mmRemoveAll
      // 
      this.mmRemoveAll.Name = "mmRemoveAll";
      this.mmRemoveAll.Size = new System.Drawing.Size(187, 22);
      this.mmRemoveAll.Text = "All";
      this.mmRemoveAll.Click += new System.EventHandler(this.RemoveAll);
      // 
      // mmIAddFiles
      // 
      this.mmIAddFiles.Name = "mmIAddFiles";
      this.mmIAddFiles.Size = new System.Drawing.Size(76, 20);
      this.mmIAddFiles.Text = "Add Files...";
      this.mmIAddFiles.Click += new System.EventHandler(this.AddFiles);
      // 
      // mmISelectAll
      // 
      this.mmISelectAll.Name = "mmISelectAll";
      this.mmISelectAll.Size = new System.Drawing.Size(67, 20);
      this.mmISelectAll.Text = "Select All";
      this.mmISelectAll.Click += new System.EventHandler(this.SelectAll);
      // 
      // mmISwitchLaa
      // 
      this.mmISwitchLaa.Name = "mmISwitchLaa";
      this.mmISwitchLaa.Size = new System.Drawing.Size(167, 20);
      this.mmISwitchLaa.Text = "Switch Large Address Aware";
      this.mmISwitchLaa.Click += new System.EventHandler(this.DoSwitchLaa);
      // 
      // tlpMain
      // 
      this.tlpMain.ColumnCount = 1;
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpMain.Controls.Add(this.grpStep1, 0, 1);
      this.tlpMain.Controls.Add(this.grpStep2, 0, 2);
      this.tlpMain.Controls.Add(this.grpStep3, 0, 3);
      this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpMain.Location = new System.Drawing.Point(0, 0);
      this.tlpMain.Name = "tlpMain";
      this.tlpMain.RowCount = 5;
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tlpMain.Size = new System.Drawing.Size(784, 412);
      this.tlpMain.TabIndex = 7;
      // 
      // grpStep1
      // 
      this.grpStep1.Controls.Add(this.tlpStep1);
      this.grpStep1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpStep1.Location = new System.Drawing.Point(3, 27);
      this.grpStep1.Name = "grpStep1";
      this.grpStep1.Size = new System.Drawing.Size(778, 45);
      this.grpStep1.TabIndex = 8;
      this.grpStep1.TabStop = false;
      this.grpStep1.Text = "Step 1: Select an Executable";
      // 
      // tlpStep1
      // 
      this.tlpStep1.ColumnCount = 2;
      this.tlpStep1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpStep1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tlpStep1.Controls.Add(this.txtPath, 0, 0);
      this.tlpStep1.Controls.Add(this.btnBrowse, 1, 0);
      this.tlpStep1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpStep1.Location = new System.Drawing.Point(3, 16);
      this.tlpStep1.Name = "tlpStep1";
      this.tlpStep1.RowCount = 1;
      this.tlpStep1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpStep1.Size = new System.Drawing.Size(772, 26);
      this.tlpStep1.TabIndex = 0;
      // 
      // txtPath
      // 
      this.txtPath.AllowDrop = true;
      this.txtPath.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtPath.Location = new System.Drawing.Point(3, 3);
      this.txtPath.Name = "txtPath";
      this.txtPath.ReadOnly = true;
      this.txtPath.Size = new System.Drawing.Size(736, 20);
      this.txtPath.TabIndex = 0;
      this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
      this.txtPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtPath_DragDrop);
      this.txtPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnter);
      // 
      // btnBrowse
      // 
      this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnBrowse.Location = new System.Drawing.Point(745, 3);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new System.Drawing.Size(24, 20);
      this.btnBrowse.TabIndex = 1;
      this.btnBrowse.Text = "...";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      // 
      // grpStep2
      // 
      this.grpStep2.Controls.Add(this.chkLargeAddressAware);
      this.grpStep2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpStep2.Location = new System.Drawing.Point(3, 78);
      this.grpStep2.Name = "grpStep2";
      this.grpStep2.Size = new System.Drawing.Size(778, 151);
      this.grpStep2.TabIndex = 6;
      this.grpStep2.TabStop = false;
      this.grpStep2.Text = "Step 2: Large Address Aware Flag";
      // 
      // chkLargeAddressAware
      // 
      this.chkLargeAddressAware.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chkLargeAddressAware.Enabled = false;
      this.chkLargeAddressAware.Location = new System.Drawing.Point(3, 16);
      this.chkLargeAddressAware.Name = "chkLargeAddressAware";
      this.chkLargeAddressAware.Size = new System.Drawing.Size(772, 132);
      this.chkLargeAddressAware.TabIndex = 0;
      this.chkLargeAddressAware.Text = "Check this box to enable the application to use more than 2 GiB of memory; uncheck" +
          " the box to limit the application to 2 GiB of memory.";
      this.chkLargeAddressAware.UseVisualStyleBackColor = true;
      // 
      // grpStep3
      // 
      this.grpStep3.Controls.Add(this.btnSave);
      this.grpStep3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpStep3.Location = new System.Drawing.Point(3, 235);
      this.grpStep3.Name = "grpStep3";
      this.grpStep3.Size = new System.Drawing.Size(778, 151);
      this.grpStep3.TabIndex = 5;
      this.grpStep3.TabStop = false;
      this.grpStep3.Text = "Step 3: Commit Changes";
      // 
      // btnSave
      // 
      this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnSave.Enabled = false;
      this.btnSave.Location = new System.Drawing.Point(3, 16);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(772, 132);
      this.btnSave.TabIndex = 0;
      this.btnSave.Text = "Save";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // ssMain
      // 
      this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
      this.ssMain.Location = new System.Drawing.Point(0, 390);
      this.ssMain.Name = "ssMain";
      this.ssMain.Size = new System.Drawing.Size(784, 22);
      this.ssMain.TabIndex = 10;
      // 
      // lblStatus
      // 
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(141, 17);
      this.lblStatus.Text = "Browse for a file to begin.";
      // 
      // lvFiles
      // 
      this.lvFiles.AllowDrop = true;
      this.lvFiles.CheckBoxes = true;
      this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPath,
            this.colLAA,
            this.colOriginal});
      this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvFiles.Location = new System.Drawing.Point(0, 24);
      this.lvFiles.MultiSelect = false;
      this.lvFiles.Name = "lvFiles";
      this.lvFiles.ShowGroups = false;
      this.lvFiles.Size = new System.Drawing.Size(784, 366);
      this.lvFiles.TabIndex = 11;
      this.lvFiles.UseCompatibleStateImageBehavior = false;
      this.lvFiles.View = System.Windows.Forms.View.Details;
      this.lvFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvFiles_DragDrop);
      this.lvFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SortColumn);
      this.lvFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnter);
      // 
      // colPath
      // 
      this.colPath.Text = "Path";
      this.colPath.Width = 450;
      // 
      // colLAA
      // 
      this.colLAA.Text = "LAA";
      this.colLAA.Width = 50;
      // 
      // colOriginal
      // 
      this.colOriginal.Text = "Original";
      this.colOriginal.Width = 50;
      // 
      // mmRemoveSeparator1
      // 
      this.mmRemoveSeparator1.Name = "mmRemoveSeparator1";
      this.mmRemoveSeparator1.Size = new System.Drawing.Size(184, 6);
      // 
      // mmRemoveCompletely
      // 
      this.mmRemoveCompletely.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmRemoveCompletelySelected,
            this.mmRemoveCompletelyAll});
      this.mmRemoveCompletely.Name = "mmRemoveCompletely";
      this.mmRemoveCompletely.Size = new System.Drawing.Size(187, 22);
      this.mmRemoveCompletely.Text = "From List and History";
      // 
      // mmRemoveCompletelyAll
      // 
      this.mmRemoveCompletelyAll.Name = "mmRemoveCompletelyAll";
      this.mmRemoveCompletelyAll.Size = new System.Drawing.Size(152, 22);
      this.mmRemoveCompletelyAll.Text = "All";
      this.mmRemoveCompletelyAll.Click += new System.EventHandler(this.mmRemoveCompletelyAll_Click);
      // 
      // mmRemoveCompletelySelected
      // 
      this.mmRemoveCompletelySelected.Name = "mmRemoveCompletelySelected";
      this.mmRemoveCompletelySelected.Size = new System.Drawing.Size(152, 22);
      this.mmRemoveCompletelySelected.Text = "Selected";
      this.mmRemoveCompletelySelected.Click += new System.EventHandler(this.mmRemoveCompletelySelected_Click);
      // 
      // Main
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(784, 412);
      this.Controls.Add(this.lvFiles);
      this.Controls.Add(this.ssMain);
      this.Controls.Add(this.mmMain);
      this.Controls.Add(this.tlpMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mmMain;
      this.MinimumSize = new System.Drawing.Size(800, 200);
      this.Name = "Main";
      this.Text = "Large Address Aware";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
      this.mmMain.ResumeLayout(false);
      this.mmMain.PerformLayout();
      this.tlpMain.ResumeLayout(false);
      this.grpStep1.ResumeLayout(false);
      this.tlpStep1.ResumeLayout(false);
      this.tlpStep1.PerformLayout();
      this.grpStep2.ResumeLayout(false);
      this.grpStep3.ResumeLayout(false);
      this.ssMain.ResumeLayout(false);
      this.ssMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.MenuStrip mmMain;
		private System.Windows.Forms.ToolStripMenuItem mmMode;
		private System.Windows.Forms.ToolStripMenuItem mmModeBasic;
		private System.Windows.Forms.ToolStripMenuItem mmModeAdvanced;
		private System.Windows.Forms.ToolStripMenuItem mmAdd;
		private System.Windows.Forms.ToolStripMenuItem mmAddFiles;
		private System.Windows.Forms.ToolStripMenuItem mmAddFilesFolder;
		private System.Windows.Forms.ToolStripMenuItem mmAddFilesFolderRecursive;
		private System.Windows.Forms.ToolStripMenuItem mmSelect;
		private System.Windows.Forms.ToolStripMenuItem mmSelectAll;
		private System.Windows.Forms.ToolStripMenuItem mmSelectNone;
		private System.Windows.Forms.ToolStripMenuItem mmSelectInvert;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mmSelectLaa;
		private System.Windows.Forms.ToolStripMenuItem mmSelectNonLaa;
		private System.Windows.Forms.ToolStripMenuItem mmSelectOriginal;
		private System.Windows.Forms.ToolStripMenuItem mmSelectNonOriginal;
		private System.Windows.Forms.ToolStripMenuItem mmDo;
		private System.Windows.Forms.ToolStripMenuItem mmModeIntermediate;
		private System.Windows.Forms.ToolStripMenuItem mmDoForceLaa;
		private System.Windows.Forms.ToolStripMenuItem mmDoRemoveLaa;
		private System.Windows.Forms.ToolStripMenuItem mmDoSwitchLaa;
		private System.Windows.Forms.ToolStripMenuItem mmDoOriginal;
		private System.Windows.Forms.ToolStripMenuItem mmDoOppositeOriginal;
		private System.Windows.Forms.ToolStripMenuItem mmRemove;
		private System.Windows.Forms.ToolStripMenuItem mmRemoveSelected;
		private System.Windows.Forms.ToolStripMenuItem mmRemoveAll;
		private System.Windows.Forms.ToolStripMenuItem mmIAddFiles;
		private System.Windows.Forms.ToolStripMenuItem mmISelectAll;
		private System.Windows.Forms.ToolStripMenuItem mmISwitchLaa;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.GroupBox grpStep1;
		private System.Windows.Forms.TableLayoutPanel tlpStep1;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.GroupBox grpStep2;
		private System.Windows.Forms.CheckBox chkLargeAddressAware;
		private System.Windows.Forms.StatusStrip ssMain;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader colPath;
		private System.Windows.Forms.ColumnHeader colLAA;
		private System.Windows.Forms.ColumnHeader colOriginal;
		private System.Windows.Forms.GroupBox grpStep3;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mmDoSetOriginalTrue;
		private System.Windows.Forms.ToolStripMenuItem mmDoSetOriginalFalse;
		private System.Windows.Forms.ToolStripMenuItem mmOptions;
		private System.Windows.Forms.ToolStripMenuItem mmOptionsLoadPreviousFiles;
		private System.Windows.Forms.ToolStripSeparator mmRemoveSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mmRemoveCompletely;
		private System.Windows.Forms.ToolStripMenuItem mmRemoveCompletelySelected;
		private System.Windows.Forms.ToolStripMenuItem mmRemoveCompletelyAll;
	}
}
