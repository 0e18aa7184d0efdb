using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace PDFSizeReduction
{
    public partial class MainForm : Form
    {
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.settingsTabControl = new System.Windows.Forms.TabControl();
            this.optimizationTabPage = new System.Windows.Forms.TabPage();
            this.optimizationPanel = new System.Windows.Forms.Panel();
            this.procedureGroupBox = new System.Windows.Forms.GroupBox();
            this.fontsOptimizationBeforeCheckBox = new System.Windows.Forms.CheckBox();
            this.fontsGroupBox = new System.Windows.Forms.GroupBox();
            this.fontsResolutionLabel = new System.Windows.Forms.Label();
            this.fontsResolutionUpDown = new System.Windows.Forms.NumericUpDown();
            this.optimizeBeforeCheckBox = new System.Windows.Forms.CheckBox();
            this.removeUnusedCheckBox = new System.Windows.Forms.CheckBox();
            this.showPreviewCheckBox = new System.Windows.Forms.CheckBox();
            this.downsampleGroupBox = new System.Windows.Forms.GroupBox();
            this.logTextBox = new System.Windows.Forms.TextBox();
            this.downsampleHeightLabel = new System.Windows.Forms.Label();
            this.downsampleHeightUpDown = new System.Windows.Forms.NumericUpDown();
            this.downsampleWidthLabel = new System.Windows.Forms.Label();
            this.downsampleResolutionUpDown = new System.Windows.Forms.NumericUpDown();
            this.downsampleSelectedButton = new System.Windows.Forms.Button();
            this.downsampleEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.downsampleComboBox = new System.Windows.Forms.ComboBox();
            this.downsampleCheckBox = new System.Windows.Forms.CheckBox();
            this.indexedGroupBox = new System.Windows.Forms.GroupBox();
            this.indexedHeightLabel = new System.Windows.Forms.Label();
            this.indexedHeightUpDown = new System.Windows.Forms.NumericUpDown();
            this.indexedWidthLabel = new System.Windows.Forms.Label();
            this.indexedResolutionUpDown = new System.Windows.Forms.NumericUpDown();
            this.indexedSelectedButton = new System.Windows.Forms.Button();
            this.indexedEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.indexedComboBox = new System.Windows.Forms.ComboBox();
            this.indexedCompressCheckBox = new System.Windows.Forms.CheckBox();
            this.recompressGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.recompressHeightLabel = new System.Windows.Forms.Label();
            this.recompressHeightUpDown = new System.Windows.Forms.NumericUpDown();
            this.recompressWidthLabel = new System.Windows.Forms.Label();
            this.recompressResolutionUpDown = new System.Windows.Forms.NumericUpDown();
            this.recompressSelectedButton = new System.Windows.Forms.Button();
            this.recompressEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.recompressComboBox = new System.Windows.Forms.ComboBox();
            this.recompressDownsampleCheckBox = new System.Windows.Forms.CheckBox();
            this.invisibleTextTabPage = new System.Windows.Forms.TabPage();
            this.invisibleTextPanel = new System.Windows.Forms.Panel();
            this.removeTextLayersCheckBox = new System.Windows.Forms.CheckBox();
            this.addRecognizedTextCheckBox = new System.Windows.Forms.CheckBox();
            this.removeInvisibleTextCheckBox = new System.Windows.Forms.CheckBox();
            this.metadataTabPage = new System.Windows.Forms.TabPage();
            this.metadataPanel = new System.Windows.Forms.Panel();
            this.producerSetCheckBox = new System.Windows.Forms.CheckBox();
            this.subjectSetCheckBox = new System.Windows.Forms.CheckBox();
            this.producerEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.subjectEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.titleFileNameCheckBox = new System.Windows.Forms.CheckBox();
            this.creatorEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.keywordsEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.authorEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.removeMetadataCheckBox = new System.Windows.Forms.CheckBox();
            this.dateEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.creatorSetCheckBox = new System.Windows.Forms.CheckBox();
            this.dateSetCheckBox = new System.Windows.Forms.CheckBox();
            this.modifiedEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.modifiedNowCheckBox = new System.Windows.Forms.CheckBox();
            this.authorSetCheckBox = new System.Windows.Forms.CheckBox();
            this.keywordsSetCheckBox = new System.Windows.Forms.CheckBox();
            this.filesTabPage = new System.Windows.Forms.TabPage();
            this.filesPanel = new System.Windows.Forms.Panel();
            this.pdfVersionLabel = new System.Windows.Forms.Label();
            this.copyAfterDeleteCheckBox = new System.Windows.Forms.CheckBox();
            this.filesLabel = new System.Windows.Forms.Label();
            this.addSuffixCheckBox = new System.Windows.Forms.CheckBox();
            this.pdfVersionComboBox = new System.Windows.Forms.ComboBox();
            this.tabCheckList = new System.Windows.Forms.CheckedListBox();
            this.filesLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.moveUpButton = new DevExpress.XtraEditors.SimpleButton();
            this.moveDownButton = new DevExpress.XtraEditors.SimpleButton();
            this.allFilesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.saveCopyButton = new DevExpress.XtraEditors.SimpleButton();
            this.addDirectoryButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveListButton = new DevExpress.XtraEditors.SimpleButton();
            this.addFilesButton = new DevExpress.XtraEditors.SimpleButton();
            this.filesListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.selectFolderButton = new DevExpress.XtraEditors.SimpleButton();
            this.folderTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.filesLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.folderLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.filesEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.selectFolderLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.filesListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addFilesLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addDirectoryLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveCopyLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.allFilesLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.moveDownLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.moveUpLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.messagesListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.progressLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.browserView = new System.Windows.Forms.WebBrowser();
            this.lblProgress_Message = new DevExpress.XtraEditors.LabelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainProcessButton = new DevExpress.XtraEditors.SimpleButton();
            this.startProcessButton = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.progressBarLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.messagesLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mainProcessLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.progressMessageLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.browserLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.operationRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.operationLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.operationLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.operationLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.operationPanel = new System.Windows.Forms.Panel();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.documentTabPage = new System.Windows.Forms.TabPage();
            this.documentPanel = new System.Windows.Forms.Panel();
            this.imagesTabPage = new System.Windows.Forms.TabPage();
            this.imagesPanel = new System.Windows.Forms.Panel();
            this.maxInaccuracyLabel = new System.Windows.Forms.Label();
            this.maxInaccuracyUpDown = new System.Windows.Forms.NumericUpDown();
            this.flateTabPage = new System.Windows.Forms.TabPage();
            this.flatePanel = new System.Windows.Forms.Panel();
            this.formatGroupBox = new System.Windows.Forms.GroupBox();
            this.compressedXrefCheckBox = new System.Windows.Forms.CheckBox();
            this.textFormatCheckBox = new System.Windows.Forms.CheckBox();
            this.fileNameModeComboBox = new System.Windows.Forms.ComboBox();
            this.openOutputFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.fileButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.subsetFontsCheckBox = new System.Windows.Forms.CheckBox();
            this.removeThumbnailsCheckBox = new System.Windows.Forms.CheckBox();
            this.removeEmbeddedFilesCheckBox = new System.Windows.Forms.CheckBox();
            this.removeDocumentInformationCheckBox = new System.Windows.Forms.CheckBox();
            this.removeBookmarksCheckBox = new System.Windows.Forms.CheckBox();
            this.removeInvalidBookmarksCheckBox = new System.Windows.Forms.CheckBox();
            this.removeAnnotationsCheckBox = new System.Windows.Forms.CheckBox();
            this.removeInvalidLinksCheckBox = new System.Windows.Forms.CheckBox();
            this.removeUnusedPagesCheckBox = new System.Windows.Forms.CheckBox();
            this.removeUnusedNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.removeUnusedNamedResourcesCheckBox = new System.Windows.Forms.CheckBox();
            this.removeDuplicateResourcesCheckBox = new System.Windows.Forms.CheckBox();
            this.cleanupContentStreamsCheckBox = new System.Windows.Forms.CheckBox();
            this.removeInteractiveFormCheckBox = new System.Windows.Forms.CheckBox();
            this.removeStructureTreeCheckBox = new System.Windows.Forms.CheckBox();
            this.detectBlackWhiteCheckBox = new System.Windows.Forms.CheckBox();
            this.detectGrayscaleCheckBox = new System.Windows.Forms.CheckBox();
            this.detectBitonalCheckBox = new System.Windows.Forms.CheckBox();
            this.detectIndexed8CheckBox = new System.Windows.Forms.CheckBox();
            this.recompressFlateCheckBox = new System.Windows.Forms.CheckBox();
            this.flateInsteadLzwCheckBox = new System.Windows.Forms.CheckBox();
            this.flateInsteadNoneCheckBox = new System.Windows.Forms.CheckBox();
            this.addFoldersButton = new System.Windows.Forms.Button();
            this.folderTreeButton = new System.Windows.Forms.Button();
            this.removeFileButton = new System.Windows.Forms.Button();
            this.clearFilesButton = new System.Windows.Forms.Button();
            this.openOutputFolderButton = new System.Windows.Forms.Button();
            this.spareProgressBarLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spareMainProcessLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.startProcessLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.menuStrip.SuspendLayout();
            this.settingsTabControl.SuspendLayout();
            this.optimizationTabPage.SuspendLayout();
            this.optimizationPanel.SuspendLayout();
            this.procedureGroupBox.SuspendLayout();
            this.fontsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.fontsResolutionUpDown)).BeginInit();
            this.downsampleGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.downsampleHeightUpDown)).BeginInit();
            ((ISupportInitialize)(this.downsampleResolutionUpDown)).BeginInit();
            this.indexedGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.indexedHeightUpDown)).BeginInit();
            ((ISupportInitialize)(this.indexedResolutionUpDown)).BeginInit();
            this.recompressGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.recompressHeightUpDown)).BeginInit();
            ((ISupportInitialize)(this.recompressResolutionUpDown)).BeginInit();
            this.invisibleTextTabPage.SuspendLayout();
            this.invisibleTextPanel.SuspendLayout();
            this.metadataTabPage.SuspendLayout();
            this.metadataPanel.SuspendLayout();
            this.filesTabPage.SuspendLayout();
            this.filesPanel.SuspendLayout();
            ((ISupportInitialize)(this.filesLayoutControl)).BeginInit();
            ((Control)(this.filesLayoutControl)).SuspendLayout();
            ((ISupportInitialize)(this.allFilesCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.filesListBox)).BeginInit();
            ((ISupportInitialize)(this.folderTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.filesLayoutGroup)).BeginInit();
            ((ISupportInitialize)(this.folderLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.filesEmptySpaceItem)).BeginInit();
            ((ISupportInitialize)(this.selectFolderLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.filesListLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.addFilesLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.saveListLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.addDirectoryLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.saveCopyLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.allFilesLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.moveDownLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.moveUpLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.messagesListBox)).BeginInit();
            ((ISupportInitialize)(this.progressLayoutControl)).BeginInit();
            ((Control)(this.progressLayoutControl)).SuspendLayout();
            ((ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((ISupportInitialize)(this.progressLayoutGroup)).BeginInit();
            ((ISupportInitialize)(this.progressBarLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.messagesLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.mainProcessLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.cancelLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.progressMessageLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.browserLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.operationRadioGroup.Properties)).BeginInit();
            ((ISupportInitialize)(this.operationLayoutControl)).BeginInit();
            ((Control)(this.operationLayoutControl)).SuspendLayout();
            ((ISupportInitialize)(this.operationLayoutGroup)).BeginInit();
            ((ISupportInitialize)(this.operationLayoutItem)).BeginInit();
            this.settingsPanel.SuspendLayout();
            this.operationPanel.SuspendLayout();
            ((ISupportInitialize)(this.spareProgressBarLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.spareMainProcessLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.startProcessLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.maxInaccuracyUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileMenu,
            this.exitMenuItem});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip1";
            this.menuStrip.Size = new Size(827, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.openMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new Size(43, 20);
            this.fileMenu.Text = "Main";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Size = new Size(98, 22);
            this.openMenuItem.Text = "Exit";
            this.openMenuItem.Click += new EventHandler(this.OnExitClick);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.documentationMenuItem,
            this.languageMenuItem,
            this.helpMenu});
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new Size(55, 20);
            this.exitMenuItem.Text = "Help";
            // 
            // documentationMenuItem
            // 
            this.documentationMenuItem.Name = "documentationMenuItem";
            this.documentationMenuItem.Size = new Size(186, 22);
            this.documentationMenuItem.Text = "Documentation";
            this.documentationMenuItem.Click += new EventHandler(this.EmptyHandler);
            // 
            // languageMenuItem
            // 
            this.languageMenuItem.Name = "languageMenuItem";
            this.languageMenuItem.Size = new Size(186, 22);
            this.languageMenuItem.Text = "Third Party Libraries";
            this.languageMenuItem.Click += new EventHandler(this.EmptyHandler);
            // 
            // helpMenu
            // 
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.ShortcutKeys = Keys.F1;
            this.helpMenu.Size = new Size(186, 22);
            this.helpMenu.Text = "About";
            this.helpMenu.Click += new EventHandler(this.OnAboutClick);
            // 
            // sourceFileDialog
            // 
            this.sourceFileDialog.Filter = "Adobe PDF Files (*pdf)|*.pdf";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Adobe PDF Files (*pdf)|*.pdf";
            // 
            // settingsTabControl
            // 
            this.settingsTabControl.Controls.Add(this.optimizationTabPage);
            this.settingsTabControl.Controls.Add(this.invisibleTextTabPage);
            this.settingsTabControl.Controls.Add(this.metadataTabPage);
            this.settingsTabControl.Controls.Add(this.filesTabPage);
            this.settingsTabControl.Controls.Add(this.documentTabPage);
            this.settingsTabControl.Controls.Add(this.imagesTabPage);
            this.settingsTabControl.Controls.Add(this.flateTabPage);
            this.settingsTabControl.Dock = DockStyle.Fill;
            this.settingsTabControl.Location = new Point(146, 0);
            this.settingsTabControl.Name = "settingsTabControl";
            this.settingsTabControl.SelectedIndex = 0;
            this.settingsTabControl.Size = new Size(681, 251);
            this.settingsTabControl.TabIndex = 12;
            // 
            // optimizationTabPage
            // 
            this.optimizationTabPage.Controls.Add(this.optimizationPanel);
            this.optimizationTabPage.Location = new Point(4, 22);
            this.optimizationTabPage.Name = "optimizationTabPage";
            this.optimizationTabPage.Padding = new Padding(3);
            this.optimizationTabPage.Size = new Size(673, 225);
            this.optimizationTabPage.TabIndex = 0;
            this.optimizationTabPage.Text = "Optimization";
            this.optimizationTabPage.UseVisualStyleBackColor = true;
            // 
            // optimizationPanel
            // 
            this.optimizationPanel.Controls.Add(this.procedureGroupBox);
            this.optimizationPanel.Controls.Add(this.downsampleGroupBox);
            this.optimizationPanel.Controls.Add(this.indexedGroupBox);
            this.optimizationPanel.Controls.Add(this.recompressGroupBox);
            this.optimizationPanel.AutoScroll = true;
            this.optimizationPanel.Dock = DockStyle.Fill;
            this.optimizationPanel.Location = new Point(3, 3);
            this.optimizationPanel.Name = "optimizationPanel";
            this.optimizationPanel.Size = new Size(667, 219);
            this.optimizationPanel.TabIndex = 4;
            // 
            // procedureGroupBox
            // 
            this.procedureGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.procedureGroupBox.Controls.Add(this.fontsOptimizationBeforeCheckBox);
            this.procedureGroupBox.Controls.Add(this.fontsGroupBox);
            this.procedureGroupBox.Controls.Add(this.optimizeBeforeCheckBox);
            this.procedureGroupBox.Controls.Add(this.removeUnusedCheckBox);
            this.procedureGroupBox.Controls.Add(this.showPreviewCheckBox);
            this.procedureGroupBox.Location = new Point(3, 5);
            this.procedureGroupBox.Name = "procedureGroupBox";
            this.procedureGroupBox.Size = new Size(661, 71);
            this.procedureGroupBox.TabIndex = 4;
            this.procedureGroupBox.TabStop = false;
            this.procedureGroupBox.Text = "Procedure Settings";
            // 
            // fontsOptimizationBeforeCheckBox
            // 
            this.fontsOptimizationBeforeCheckBox.AutoSize = true;
            this.fontsOptimizationBeforeCheckBox.Checked = true;
            this.fontsOptimizationBeforeCheckBox.CheckState = CheckState.Checked;
            this.fontsOptimizationBeforeCheckBox.Location = new Point(197, 21);
            this.fontsOptimizationBeforeCheckBox.Name = "fontsOptimizationBeforeCheckBox";
            this.fontsOptimizationBeforeCheckBox.Size = new Size(190, 16);
            this.fontsOptimizationBeforeCheckBox.TabIndex = 11;
            this.fontsOptimizationBeforeCheckBox.Text = "Do Fonts Optimizations before";
            this.fontsOptimizationBeforeCheckBox.UseVisualStyleBackColor = true;
            // 
            // fontsGroupBox
            // 
            this.fontsGroupBox.Controls.Add(this.fontsResolutionLabel);
            this.fontsGroupBox.Controls.Add(this.fontsResolutionUpDown);
            this.fontsGroupBox.Location = new Point(416, 9);
            this.fontsGroupBox.Name = "fontsGroupBox";
            this.fontsGroupBox.Size = new Size(223, 53);
            this.fontsGroupBox.TabIndex = 10;
            this.fontsGroupBox.TabStop = false;
            this.fontsGroupBox.Text = "Fonts Optimizations";
            // 
            // fontsResolutionLabel
            // 
            this.fontsResolutionLabel.AutoSize = true;
            this.fontsResolutionLabel.Location = new Point(74, 24);
            this.fontsResolutionLabel.Name = "fontsResolutionLabel";
            this.fontsResolutionLabel.Size = new Size(132, 12);
            this.fontsResolutionLabel.TabIndex = 9;
            this.fontsResolutionLabel.Text = "Min resolution (dpi) ≥";
            // 
            // fontsResolutionUpDown
            // 
            this.fontsResolutionUpDown.Location = new Point(9, 21);
            this.fontsResolutionUpDown.Maximum = new decimal(new Int32[] {
            440,
            0,
            0,
            0});
            this.fontsResolutionUpDown.Name = "fontsResolutionUpDown";
            this.fontsResolutionUpDown.Size = new Size(53, 21);
            this.fontsResolutionUpDown.TabIndex = 8;
            this.fontsResolutionUpDown.Value = new decimal(new Int32[] {
            5,
            0,
            0,
            0});
            // 
            // optimizeBeforeCheckBox
            // 
            this.optimizeBeforeCheckBox.AutoSize = true;
            this.optimizeBeforeCheckBox.Location = new Point(197, 42);
            this.optimizeBeforeCheckBox.Name = "optimizeBeforeCheckBox";
            this.optimizeBeforeCheckBox.Size = new Size(186, 16);
            this.optimizeBeforeCheckBox.TabIndex = 7;
            this.optimizeBeforeCheckBox.Text = "Do Optimizations before Process";
            this.optimizeBeforeCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeUnusedCheckBox
            // 
            this.removeUnusedCheckBox.AutoSize = true;
            this.removeUnusedCheckBox.Checked = true;
            this.removeUnusedCheckBox.CheckState = CheckState.Checked;
            this.removeUnusedCheckBox.Location = new Point(10, 42);
            this.removeUnusedCheckBox.Name = "removeUnusedCheckBox";
            this.removeUnusedCheckBox.Size = new Size(164, 16);
            this.removeUnusedCheckBox.TabIndex = 6;
            this.removeUnusedCheckBox.Text = "Remove unused pages and files";
            this.removeUnusedCheckBox.UseVisualStyleBackColor = true;
            // 
            // showPreviewCheckBox
            // 
            this.showPreviewCheckBox.AutoSize = true;
            this.showPreviewCheckBox.Checked = true;
            this.showPreviewCheckBox.CheckState = CheckState.Checked;
            this.showPreviewCheckBox.Location = new Point(10, 21);
            this.showPreviewCheckBox.Name = "showPreviewCheckBox";
            this.showPreviewCheckBox.Size = new Size(116, 16);
            this.showPreviewCheckBox.TabIndex = 5;
            this.showPreviewCheckBox.Text = "Show Preview after";
            this.showPreviewCheckBox.UseVisualStyleBackColor = true;
            // 
            // downsampleGroupBox
            // 
            this.downsampleGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.downsampleGroupBox.Controls.Add(this.logTextBox);
            this.downsampleGroupBox.Controls.Add(this.downsampleHeightLabel);
            this.downsampleGroupBox.Controls.Add(this.downsampleHeightUpDown);
            this.downsampleGroupBox.Controls.Add(this.downsampleWidthLabel);
            this.downsampleGroupBox.Controls.Add(this.downsampleResolutionUpDown);
            this.downsampleGroupBox.Controls.Add(this.downsampleSelectedButton);
            this.downsampleGroupBox.Controls.Add(this.downsampleEnabledCheckBox);
            this.downsampleGroupBox.Controls.Add(this.downsampleComboBox);
            this.downsampleGroupBox.Controls.Add(this.downsampleCheckBox);
            this.downsampleGroupBox.Location = new Point(3, 81);
            this.downsampleGroupBox.Name = "downsampleGroupBox";
            this.downsampleGroupBox.Size = new Size(661, 64);
            this.downsampleGroupBox.TabIndex = 0;
            this.downsampleGroupBox.TabStop = false;
            this.downsampleGroupBox.Text = "Downsample Images";
            // 
            // logTextBox
            // 
            this.logTextBox.Location = new Point(581, 20);
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.Size = new Size(32, 21);
            this.logTextBox.TabIndex = 39;
            this.logTextBox.Visible = false;
            // 
            // downsampleHeightLabel
            // 
            this.downsampleHeightLabel.AutoSize = true;
            this.downsampleHeightLabel.Location = new Point(408, 42);
            this.downsampleHeightLabel.Name = "downsampleHeightLabel";
            this.downsampleHeightLabel.Size = new Size(100, 12);
            this.downsampleHeightLabel.TabIndex = 9;
            this.downsampleHeightLabel.Text = "Max Height ≥";
            // 
            // downsampleHeightUpDown
            // 
            this.downsampleHeightUpDown.Increment = new decimal(new Int32[] {
            10,
            0,
            0,
            0});
            this.downsampleHeightUpDown.Location = new Point(117, 39);
            this.downsampleHeightUpDown.Maximum = new decimal(new Int32[] {
            2500,
            0,
            0,
            0});
            this.downsampleHeightUpDown.Minimum = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.downsampleHeightUpDown.Name = "downsampleHeightUpDown";
            this.downsampleHeightUpDown.Size = new Size(75, 21);
            this.downsampleHeightUpDown.TabIndex = 8;
            this.downsampleHeightUpDown.Value = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            // 
            // downsampleWidthLabel
            // 
            this.downsampleWidthLabel.AutoSize = true;
            this.downsampleWidthLabel.Location = new Point(195, 43);
            this.downsampleWidthLabel.Name = "downsampleWidthLabel";
            this.downsampleWidthLabel.Size = new Size(116, 12);
            this.downsampleWidthLabel.TabIndex = 7;
            this.downsampleWidthLabel.Text = "Max Width ≥";
            // 
            // downsampleResolutionUpDown
            // 
            this.downsampleResolutionUpDown.Increment = new decimal(new Int32[] {
            10,
            0,
            0,
            0});
            this.downsampleResolutionUpDown.Location = new Point(329, 38);
            this.downsampleResolutionUpDown.Maximum = new decimal(new Int32[] {
            1600,
            0,
            0,
            0});
            this.downsampleResolutionUpDown.Minimum = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.downsampleResolutionUpDown.Name = "downsampleResolutionUpDown";
            this.downsampleResolutionUpDown.Size = new Size(75, 21);
            this.downsampleResolutionUpDown.TabIndex = 6;
            this.downsampleResolutionUpDown.Value = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.downsampleResolutionUpDown.ValueChanged += new EventHandler(this.downsampleResolutionUpDown_ValueChanged);
            // 
            // downsampleSelectedButton
            // 
            this.downsampleSelectedButton.Location = new Point(328, 11);
            this.downsampleSelectedButton.Name = "downsampleSelectedButton";
            this.downsampleSelectedButton.Size = new Size(77, 23);
            this.downsampleSelectedButton.TabIndex = 5;
            this.downsampleSelectedButton.Text = "Selected ↓";
            this.downsampleSelectedButton.UseVisualStyleBackColor = true;
            this.downsampleSelectedButton.Click += new EventHandler(this.colorCompressionSettingsButton_Click);
            // 
            // downsampleEnabledCheckBox
            // 
            this.downsampleEnabledCheckBox.AutoSize = true;
            this.downsampleEnabledCheckBox.Checked = true;
            this.downsampleEnabledCheckBox.CheckState = CheckState.Checked;
            this.downsampleEnabledCheckBox.Location = new Point(10, 15);
            this.downsampleEnabledCheckBox.Name = "downsampleEnabledCheckBox";
            this.downsampleEnabledCheckBox.Size = new Size(48, 16);
            this.downsampleEnabledCheckBox.TabIndex = 4;
            this.downsampleEnabledCheckBox.Text = "Yes / No";
            this.downsampleEnabledCheckBox.UseVisualStyleBackColor = true;
            this.downsampleEnabledCheckBox.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // downsampleComboBox
            // 
            this.downsampleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.downsampleComboBox.FormattingEnabled = true;
            this.downsampleComboBox.Location = new Point(116, 13);
            this.downsampleComboBox.Name = "downsampleComboBox";
            this.downsampleComboBox.Size = new Size(206, 20);
            this.downsampleComboBox.TabIndex = 2;
            this.downsampleComboBox.SelectedIndexChanged += new EventHandler(this.OnSettingChanged);
            // 
            // downsampleCheckBox
            // 
            this.downsampleCheckBox.AutoSize = true;
            this.downsampleCheckBox.Checked = true;
            this.downsampleCheckBox.CheckState = CheckState.Checked;
            this.downsampleCheckBox.Location = new Point(10, 40);
            this.downsampleCheckBox.Name = "downsampleCheckBox";
            this.downsampleCheckBox.Size = new Size(100, 16);
            this.downsampleCheckBox.TabIndex = 0;
            this.downsampleCheckBox.Text = "Downsample";
            this.downsampleCheckBox.UseVisualStyleBackColor = true;
            this.downsampleCheckBox.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // indexedGroupBox
            // 
            this.indexedGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.indexedGroupBox.Controls.Add(this.indexedHeightLabel);
            this.indexedGroupBox.Controls.Add(this.indexedHeightUpDown);
            this.indexedGroupBox.Controls.Add(this.indexedWidthLabel);
            this.indexedGroupBox.Controls.Add(this.indexedResolutionUpDown);
            this.indexedGroupBox.Controls.Add(this.indexedSelectedButton);
            this.indexedGroupBox.Controls.Add(this.indexedEnabledCheckBox);
            this.indexedGroupBox.Controls.Add(this.indexedComboBox);
            this.indexedGroupBox.Controls.Add(this.indexedCompressCheckBox);
            this.indexedGroupBox.Location = new Point(3, 222);
            this.indexedGroupBox.Name = "indexedGroupBox";
            this.indexedGroupBox.Size = new Size(661, 64);
            this.indexedGroupBox.TabIndex = 3;
            this.indexedGroupBox.TabStop = false;
            this.indexedGroupBox.Text = "Compress images that can be Indexed";
            // 
            // indexedHeightLabel
            // 
            this.indexedHeightLabel.AutoSize = true;
            this.indexedHeightLabel.Location = new Point(376, 42);
            this.indexedHeightLabel.Name = "indexedHeightLabel";
            this.indexedHeightLabel.Size = new Size(24, 12);
            this.indexedHeightLabel.TabIndex = 9;
            this.indexedHeightLabel.Text = "Height ≥ px";
            // 
            // indexedHeightUpDown
            // 
            this.indexedHeightUpDown.Increment = new decimal(new Int32[] {
            10,
            0,
            0,
            0});
            this.indexedHeightUpDown.Location = new Point(296, 38);
            this.indexedHeightUpDown.Maximum = new decimal(new Int32[] {
            2500,
            0,
            0,
            0});
            this.indexedHeightUpDown.Minimum = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.indexedHeightUpDown.Name = "indexedHeightUpDown";
            this.indexedHeightUpDown.Size = new Size(75, 21);
            this.indexedHeightUpDown.TabIndex = 8;
            this.indexedHeightUpDown.Value = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            // 
            // indexedWidthLabel
            // 
            this.indexedWidthLabel.AutoSize = true;
            this.indexedWidthLabel.Location = new Point(183, 42);
            this.indexedWidthLabel.Name = "indexedWidthLabel";
            this.indexedWidthLabel.Size = new Size(126, 12);
            this.indexedWidthLabel.TabIndex = 7;
            this.indexedWidthLabel.Text = "Width ≥ px and ≤";
            // 
            // indexedResolutionUpDown
            // 
            this.indexedResolutionUpDown.Increment = new decimal(new Int32[] {
            10,
            0,
            0,
            0});
            this.indexedResolutionUpDown.Location = new Point(106, 38);
            this.indexedResolutionUpDown.Maximum = new decimal(new Int32[] {
            1600,
            0,
            0,
            0});
            this.indexedResolutionUpDown.Minimum = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.indexedResolutionUpDown.Name = "indexedResolutionUpDown";
            this.indexedResolutionUpDown.Size = new Size(75, 21);
            this.indexedResolutionUpDown.TabIndex = 6;
            this.indexedResolutionUpDown.Value = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.indexedResolutionUpDown.ValueChanged += new EventHandler(this.indexedResolutionUpDown_ValueChanged);
            // 
            // indexedSelectedButton
            // 
            this.indexedSelectedButton.Location = new Point(296, 12);
            this.indexedSelectedButton.Name = "indexedSelectedButton";
            this.indexedSelectedButton.Size = new Size(77, 23);
            this.indexedSelectedButton.TabIndex = 5;
            this.indexedSelectedButton.Text = "Selected ↓";
            this.indexedSelectedButton.UseVisualStyleBackColor = true;
            this.indexedSelectedButton.Click += new EventHandler(this.bitonalCompressionSettingsButton_Click);
            // 
            // indexedEnabledCheckBox
            // 
            this.indexedEnabledCheckBox.AutoSize = true;
            this.indexedEnabledCheckBox.Checked = true;
            this.indexedEnabledCheckBox.CheckState = CheckState.Checked;
            this.indexedEnabledCheckBox.Location = new Point(10, 16);
            this.indexedEnabledCheckBox.Name = "indexedEnabledCheckBox";
            this.indexedEnabledCheckBox.Size = new Size(48, 16);
            this.indexedEnabledCheckBox.TabIndex = 4;
            this.indexedEnabledCheckBox.Text = "Yes / No";
            this.indexedEnabledCheckBox.UseVisualStyleBackColor = true;
            this.indexedEnabledCheckBox.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // indexedComboBox
            // 
            this.indexedComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.indexedComboBox.FormattingEnabled = true;
            this.indexedComboBox.Location = new Point(106, 14);
            this.indexedComboBox.Name = "indexedComboBox";
            this.indexedComboBox.Size = new Size(184, 20);
            this.indexedComboBox.TabIndex = 3;
            this.indexedComboBox.SelectedIndexChanged += new EventHandler(this.OnSettingChanged);
            // 
            // indexedCompressCheckBox
            // 
            this.indexedCompressCheckBox.AutoSize = true;
            this.indexedCompressCheckBox.Checked = true;
            this.indexedCompressCheckBox.CheckState = CheckState.Checked;
            this.indexedCompressCheckBox.Location = new Point(10, 40);
            this.indexedCompressCheckBox.Name = "indexedCompressCheckBox";
            this.indexedCompressCheckBox.Size = new Size(87, 16);
            this.indexedCompressCheckBox.TabIndex = 0;
            this.indexedCompressCheckBox.Text = "Compress to";
            this.indexedCompressCheckBox.UseVisualStyleBackColor = true;
            this.indexedCompressCheckBox.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // recompressGroupBox
            // 
            this.recompressGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.recompressGroupBox.Controls.Add(this.progressBar);
            this.recompressGroupBox.Controls.Add(this.recompressHeightLabel);
            this.recompressGroupBox.Controls.Add(this.recompressHeightUpDown);
            this.recompressGroupBox.Controls.Add(this.recompressWidthLabel);
            this.recompressGroupBox.Controls.Add(this.recompressResolutionUpDown);
            this.recompressGroupBox.Controls.Add(this.recompressSelectedButton);
            this.recompressGroupBox.Controls.Add(this.recompressEnabledCheckBox);
            this.recompressGroupBox.Controls.Add(this.recompressComboBox);
            this.recompressGroupBox.Controls.Add(this.recompressDownsampleCheckBox);
            this.recompressGroupBox.Location = new Point(3, 151);
            this.recompressGroupBox.Name = "recompressGroupBox";
            this.recompressGroupBox.Size = new Size(661, 64);
            this.recompressGroupBox.TabIndex = 1;
            this.recompressGroupBox.TabStop = false;
            this.recompressGroupBox.Text = "Recompress images and regenerate images and pages";
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(498, 19);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(81, 15);
            this.progressBar.TabIndex = 10;
            this.progressBar.Visible = false;
            // 
            // recompressHeightLabel
            // 
            this.recompressHeightLabel.AutoSize = true;
            this.recompressHeightLabel.Location = new Point(410, 45);
            this.recompressHeightLabel.Name = "recompressHeightLabel";
            this.recompressHeightLabel.Size = new Size(100, 12);
            this.recompressHeightLabel.TabIndex = 9;
            this.recompressHeightLabel.Text = "Max Height ≥";
            // 
            // recompressHeightUpDown
            // 
            this.recompressHeightUpDown.Increment = new decimal(new Int32[] {
            10,
            0,
            0,
            0});
            this.recompressHeightUpDown.Location = new Point(116, 39);
            this.recompressHeightUpDown.Maximum = new decimal(new Int32[] {
            2500,
            0,
            0,
            0});
            this.recompressHeightUpDown.Minimum = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.recompressHeightUpDown.Name = "recompressHeightUpDown";
            this.recompressHeightUpDown.Size = new Size(75, 21);
            this.recompressHeightUpDown.TabIndex = 8;
            this.recompressHeightUpDown.Value = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            // 
            // recompressWidthLabel
            // 
            this.recompressWidthLabel.AutoSize = true;
            this.recompressWidthLabel.Location = new Point(195, 45);
            this.recompressWidthLabel.Name = "recompressWidthLabel";
            this.recompressWidthLabel.Size = new Size(116, 12);
            this.recompressWidthLabel.TabIndex = 7;
            this.recompressWidthLabel.Text = "Max Width ≥";
            // 
            // recompressResolutionUpDown
            // 
            this.recompressResolutionUpDown.Increment = new decimal(new Int32[] {
            10,
            0,
            0,
            0});
            this.recompressResolutionUpDown.Location = new Point(329, 39);
            this.recompressResolutionUpDown.Maximum = new decimal(new Int32[] {
            1600,
            0,
            0,
            0});
            this.recompressResolutionUpDown.Minimum = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.recompressResolutionUpDown.Name = "recompressResolutionUpDown";
            this.recompressResolutionUpDown.Size = new Size(75, 21);
            this.recompressResolutionUpDown.TabIndex = 6;
            this.recompressResolutionUpDown.Value = new decimal(new Int32[] {
            12,
            0,
            0,
            0});
            this.recompressResolutionUpDown.ValueChanged += new EventHandler(this.recompressResolutionUpDown_ValueChanged);
            // 
            // recompressSelectedButton
            // 
            this.recompressSelectedButton.Location = new Point(330, 11);
            this.recompressSelectedButton.Name = "recompressSelectedButton";
            this.recompressSelectedButton.Size = new Size(77, 23);
            this.recompressSelectedButton.TabIndex = 5;
            this.recompressSelectedButton.Text = "Selected ↓";
            this.recompressSelectedButton.UseVisualStyleBackColor = true;
            this.recompressSelectedButton.Click += new EventHandler(this.grayscaleCompressionSettingsButton_Click);
            // 
            // recompressEnabledCheckBox
            // 
            this.recompressEnabledCheckBox.AutoSize = true;
            this.recompressEnabledCheckBox.Checked = true;
            this.recompressEnabledCheckBox.CheckState = CheckState.Checked;
            this.recompressEnabledCheckBox.Location = new Point(10, 16);
            this.recompressEnabledCheckBox.Name = "recompressEnabledCheckBox";
            this.recompressEnabledCheckBox.Size = new Size(48, 16);
            this.recompressEnabledCheckBox.TabIndex = 4;
            this.recompressEnabledCheckBox.Text = "Yes / No";
            this.recompressEnabledCheckBox.UseVisualStyleBackColor = true;
            this.recompressEnabledCheckBox.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // recompressComboBox
            // 
            this.recompressComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.recompressComboBox.FormattingEnabled = true;
            this.recompressComboBox.Location = new Point(117, 14);
            this.recompressComboBox.Name = "recompressComboBox";
            this.recompressComboBox.Size = new Size(207, 20);
            this.recompressComboBox.TabIndex = 2;
            this.recompressComboBox.SelectedIndexChanged += new EventHandler(this.OnSettingChanged);
            // 
            // recompressDownsampleCheckBox
            // 
            this.recompressDownsampleCheckBox.AutoSize = true;
            this.recompressDownsampleCheckBox.Checked = true;
            this.recompressDownsampleCheckBox.CheckState = CheckState.Checked;
            this.recompressDownsampleCheckBox.Location = new Point(10, 40);
            this.recompressDownsampleCheckBox.Name = "recompressDownsampleCheckBox";
            this.recompressDownsampleCheckBox.Size = new Size(100, 16);
            this.recompressDownsampleCheckBox.TabIndex = 0;
            this.recompressDownsampleCheckBox.Text = "Downsample";
            this.recompressDownsampleCheckBox.UseVisualStyleBackColor = true;
            this.recompressDownsampleCheckBox.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // invisibleTextTabPage
            // 
            this.invisibleTextTabPage.Controls.Add(this.invisibleTextPanel);
            this.invisibleTextTabPage.Location = new Point(4, 22);
            this.invisibleTextTabPage.Name = "invisibleTextTabPage";
            this.invisibleTextTabPage.Padding = new Padding(3);
            this.invisibleTextTabPage.Size = new Size(673, 225);
            this.invisibleTextTabPage.TabIndex = 1;
            this.invisibleTextTabPage.Text = "Invisible Text";
            this.invisibleTextTabPage.UseVisualStyleBackColor = true;
            // 
            // invisibleTextPanel
            // 
            this.invisibleTextPanel.Controls.Add(this.removeTextLayersCheckBox);
            this.invisibleTextPanel.Controls.Add(this.addRecognizedTextCheckBox);
            this.invisibleTextPanel.Controls.Add(this.removeInvisibleTextCheckBox);
            this.invisibleTextPanel.Dock = DockStyle.Fill;
            this.invisibleTextPanel.Location = new Point(3, 3);
            this.invisibleTextPanel.Name = "invisibleTextPanel";
            this.invisibleTextPanel.Size = new Size(667, 219);
            this.invisibleTextPanel.TabIndex = 5;
            // 
            // removeTextLayersCheckBox
            // 
            this.removeTextLayersCheckBox.AutoSize = true;
            this.removeTextLayersCheckBox.Checked = true;
            this.removeTextLayersCheckBox.CheckState = CheckState.Checked;
            this.removeTextLayersCheckBox.Location = new Point(7, 7);
            this.removeTextLayersCheckBox.Name = "removeTextLayersCheckBox";
            this.removeTextLayersCheckBox.Size = new Size(225, 16);
            this.removeTextLayersCheckBox.TabIndex = 2;
            this.removeTextLayersCheckBox.Text = "Remove All Text Layers and Use OCR";
            this.removeTextLayersCheckBox.UseVisualStyleBackColor = true;
            // 
            // addRecognizedTextCheckBox
            // 
            this.addRecognizedTextCheckBox.AutoSize = true;
            this.addRecognizedTextCheckBox.Location = new Point(7, 53);
            this.addRecognizedTextCheckBox.Name = "addRecognizedTextCheckBox";
            this.addRecognizedTextCheckBox.Size = new Size(460, 16);
            this.addRecognizedTextCheckBox.TabIndex = 4;
            this.addRecognizedTextCheckBox.Text = "Add the recognized text as a Text Layer (FineReader increase PDF size so greatly)" +
    "";
            this.addRecognizedTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeInvisibleTextCheckBox
            // 
            this.removeInvisibleTextCheckBox.AutoSize = true;
            this.removeInvisibleTextCheckBox.Checked = true;
            this.removeInvisibleTextCheckBox.CheckState = CheckState.Checked;
            this.removeInvisibleTextCheckBox.Location = new Point(7, 30);
            this.removeInvisibleTextCheckBox.Name = "removeInvisibleTextCheckBox";
            this.removeInvisibleTextCheckBox.Size = new Size(272, 16);
            this.removeInvisibleTextCheckBox.TabIndex = 3;
            this.removeInvisibleTextCheckBox.Text = "Remove All Invisible Texts and Generate Text Layer";
            this.removeInvisibleTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // metadataTabPage
            // 
            this.metadataTabPage.Controls.Add(this.metadataPanel);
            this.metadataTabPage.Location = new Point(4, 22);
            this.metadataTabPage.Name = "metadataTabPage";
            this.metadataTabPage.Size = new Size(673, 225);
            this.metadataTabPage.TabIndex = 2;
            this.metadataTabPage.Text = "Metadata";
            this.metadataTabPage.UseVisualStyleBackColor = true;
            // 
            // metadataPanel
            // 
            this.metadataPanel.Controls.Add(this.producerSetCheckBox);
            this.metadataPanel.Controls.Add(this.subjectSetCheckBox);
            this.metadataPanel.Controls.Add(this.producerEmptyCheckBox);
            this.metadataPanel.Controls.Add(this.subjectEmptyCheckBox);
            this.metadataPanel.Controls.Add(this.titleFileNameCheckBox);
            this.metadataPanel.Controls.Add(this.creatorEmptyCheckBox);
            this.metadataPanel.Controls.Add(this.keywordsEmptyCheckBox);
            this.metadataPanel.Controls.Add(this.authorEmptyCheckBox);
            this.metadataPanel.Controls.Add(this.removeMetadataCheckBox);
            this.metadataPanel.Controls.Add(this.dateEmptyCheckBox);
            this.metadataPanel.Controls.Add(this.creatorSetCheckBox);
            this.metadataPanel.Controls.Add(this.dateSetCheckBox);
            this.metadataPanel.Controls.Add(this.modifiedEmptyCheckBox);
            this.metadataPanel.Controls.Add(this.modifiedNowCheckBox);
            this.metadataPanel.Controls.Add(this.authorSetCheckBox);
            this.metadataPanel.Controls.Add(this.keywordsSetCheckBox);
            this.metadataPanel.Dock = DockStyle.Fill;
            this.metadataPanel.Location = new Point(0, 0);
            this.metadataPanel.Name = "metadataPanel";
            this.metadataPanel.Size = new Size(673, 225);
            this.metadataPanel.TabIndex = 15;
            // 
            // producerSetCheckBox
            // 
            this.producerSetCheckBox.AutoSize = true;
            this.producerSetCheckBox.Location = new Point(204, 171);
            this.producerSetCheckBox.Name = "producerSetCheckBox";
            this.producerSetCheckBox.Size = new Size(104, 16);
            this.producerSetCheckBox.TabIndex = 25;
            this.producerSetCheckBox.Text = "Producer set";
            this.producerSetCheckBox.UseVisualStyleBackColor = true;
            // 
            // subjectSetCheckBox
            // 
            this.subjectSetCheckBox.AutoSize = true;
            this.subjectSetCheckBox.Location = new Point(204, 148);
            this.subjectSetCheckBox.Name = "subjectSetCheckBox";
            this.subjectSetCheckBox.Size = new Size(116, 16);
            this.subjectSetCheckBox.TabIndex = 24;
            this.subjectSetCheckBox.Text = "Subject set to";
            this.subjectSetCheckBox.UseVisualStyleBackColor = true;
            // 
            // producerEmptyCheckBox
            // 
            this.producerEmptyCheckBox.AutoSize = true;
            this.producerEmptyCheckBox.Checked = true;
            this.producerEmptyCheckBox.CheckState = CheckState.Checked;
            this.producerEmptyCheckBox.Location = new Point(10, 171);
            this.producerEmptyCheckBox.Name = "producerEmptyCheckBox";
            this.producerEmptyCheckBox.Size = new Size(128, 16);
            this.producerEmptyCheckBox.TabIndex = 23;
            this.producerEmptyCheckBox.Text = "Producer empty";
            this.producerEmptyCheckBox.UseVisualStyleBackColor = true;
            // 
            // subjectEmptyCheckBox
            // 
            this.subjectEmptyCheckBox.AutoSize = true;
            this.subjectEmptyCheckBox.Checked = true;
            this.subjectEmptyCheckBox.CheckState = CheckState.Checked;
            this.subjectEmptyCheckBox.Location = new Point(10, 148);
            this.subjectEmptyCheckBox.Name = "subjectEmptyCheckBox";
            this.subjectEmptyCheckBox.Size = new Size(116, 16);
            this.subjectEmptyCheckBox.TabIndex = 22;
            this.subjectEmptyCheckBox.Text = "Subject empty";
            this.subjectEmptyCheckBox.UseVisualStyleBackColor = true;
            // 
            // titleFileNameCheckBox
            // 
            this.titleFileNameCheckBox.AutoSize = true;
            this.titleFileNameCheckBox.Checked = true;
            this.titleFileNameCheckBox.CheckState = CheckState.Checked;
            this.titleFileNameCheckBox.Location = new Point(10, 125);
            this.titleFileNameCheckBox.Name = "titleFileNameCheckBox";
            this.titleFileNameCheckBox.Size = new Size(168, 16);
            this.titleFileNameCheckBox.TabIndex = 21;
            this.titleFileNameCheckBox.Text = "Title = filename";
            this.titleFileNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // creatorEmptyCheckBox
            // 
            this.creatorEmptyCheckBox.AutoSize = true;
            this.creatorEmptyCheckBox.Checked = true;
            this.creatorEmptyCheckBox.CheckState = CheckState.Checked;
            this.creatorEmptyCheckBox.Location = new Point(10, 10);
            this.creatorEmptyCheckBox.Name = "creatorEmptyCheckBox";
            this.creatorEmptyCheckBox.Size = new Size(104, 16);
            this.creatorEmptyCheckBox.TabIndex = 20;
            this.creatorEmptyCheckBox.Text = "Creator empty";
            this.creatorEmptyCheckBox.UseVisualStyleBackColor = true;
            // 
            // keywordsEmptyCheckBox
            // 
            this.keywordsEmptyCheckBox.AutoSize = true;
            this.keywordsEmptyCheckBox.Checked = true;
            this.keywordsEmptyCheckBox.CheckState = CheckState.Checked;
            this.keywordsEmptyCheckBox.Location = new Point(10, 79);
            this.keywordsEmptyCheckBox.Name = "keywordsEmptyCheckBox";
            this.keywordsEmptyCheckBox.Size = new Size(168, 16);
            this.keywordsEmptyCheckBox.TabIndex = 19;
            this.keywordsEmptyCheckBox.Text = "Keywords empty";
            this.keywordsEmptyCheckBox.UseVisualStyleBackColor = true;
            // 
            // authorEmptyCheckBox
            // 
            this.authorEmptyCheckBox.AutoSize = true;
            this.authorEmptyCheckBox.Checked = true;
            this.authorEmptyCheckBox.CheckState = CheckState.Checked;
            this.authorEmptyCheckBox.Location = new Point(10, 102);
            this.authorEmptyCheckBox.Name = "authorEmptyCheckBox";
            this.authorEmptyCheckBox.Size = new Size(128, 16);
            this.authorEmptyCheckBox.TabIndex = 18;
            this.authorEmptyCheckBox.Text = "Producer empty";
            this.authorEmptyCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeMetadataCheckBox
            // 
            this.removeMetadataCheckBox.AutoSize = true;
            this.removeMetadataCheckBox.Location = new Point(204, 125);
            this.removeMetadataCheckBox.Name = "removeMetadataCheckBox";
            this.removeMetadataCheckBox.Size = new Size(112, 16);
            this.removeMetadataCheckBox.TabIndex = 17;
            this.removeMetadataCheckBox.Text = "Title set";
            this.removeMetadataCheckBox.UseVisualStyleBackColor = true;
            // 
            // dateEmptyCheckBox
            // 
            this.dateEmptyCheckBox.AutoSize = true;
            this.dateEmptyCheckBox.Checked = true;
            this.dateEmptyCheckBox.CheckState = CheckState.Checked;
            this.dateEmptyCheckBox.Location = new Point(10, 56);
            this.dateEmptyCheckBox.Name = "dateEmptyCheckBox";
            this.dateEmptyCheckBox.Size = new Size(156, 16);
            this.dateEmptyCheckBox.TabIndex = 16;
            this.dateEmptyCheckBox.Text = "Date empty";
            this.dateEmptyCheckBox.UseVisualStyleBackColor = true;
            // 
            // creatorSetCheckBox
            // 
            this.creatorSetCheckBox.AutoSize = true;
            this.creatorSetCheckBox.Location = new Point(204, 10);
            this.creatorSetCheckBox.Name = "creatorSetCheckBox";
            this.creatorSetCheckBox.Size = new Size(76, 16);
            this.creatorSetCheckBox.TabIndex = 15;
            this.creatorSetCheckBox.Text = "Creator is set";
            this.creatorSetCheckBox.UseVisualStyleBackColor = true;
            // 
            // dateSetCheckBox
            // 
            this.dateSetCheckBox.AutoSize = true;
            this.dateSetCheckBox.Location = new Point(204, 33);
            this.dateSetCheckBox.Name = "dateSetCheckBox";
            this.dateSetCheckBox.Size = new Size(88, 16);
            this.dateSetCheckBox.TabIndex = 14;
            this.dateSetCheckBox.Text = "Date set";
            this.dateSetCheckBox.UseVisualStyleBackColor = true;
            // 
            // modifiedEmptyCheckBox
            // 
            this.modifiedEmptyCheckBox.AutoSize = true;
            this.modifiedEmptyCheckBox.Checked = true;
            this.modifiedEmptyCheckBox.CheckState = CheckState.Checked;
            this.modifiedEmptyCheckBox.Location = new Point(10, 33);
            this.modifiedEmptyCheckBox.Name = "modifiedEmptyCheckBox";
            this.modifiedEmptyCheckBox.Size = new Size(128, 16);
            this.modifiedEmptyCheckBox.TabIndex = 13;
            this.modifiedEmptyCheckBox.Text = "Modified empty";
            this.modifiedEmptyCheckBox.UseVisualStyleBackColor = true;
            // 
            // modifiedNowCheckBox
            // 
            this.modifiedNowCheckBox.AutoSize = true;
            this.modifiedNowCheckBox.Location = new Point(204, 56);
            this.modifiedNowCheckBox.Name = "modifiedNowCheckBox";
            this.modifiedNowCheckBox.Size = new Size(180, 16);
            this.modifiedNowCheckBox.TabIndex = 9;
            this.modifiedNowCheckBox.Text = "Modified is date, now";
            this.modifiedNowCheckBox.UseVisualStyleBackColor = true;
            // 
            // authorSetCheckBox
            // 
            this.authorSetCheckBox.AutoSize = true;
            this.authorSetCheckBox.Location = new Point(204, 102);
            this.authorSetCheckBox.Name = "authorSetCheckBox";
            this.authorSetCheckBox.Size = new Size(104, 16);
            this.authorSetCheckBox.TabIndex = 10;
            this.authorSetCheckBox.Text = "Author set";
            this.authorSetCheckBox.UseVisualStyleBackColor = true;
            // 
            // keywordsSetCheckBox
            // 
            this.keywordsSetCheckBox.AutoSize = true;
            this.keywordsSetCheckBox.Location = new Point(204, 79);
            this.keywordsSetCheckBox.Name = "keywordsSetCheckBox";
            this.keywordsSetCheckBox.Size = new Size(104, 16);
            this.keywordsSetCheckBox.TabIndex = 12;
            this.keywordsSetCheckBox.Text = "Keywords set";
            this.keywordsSetCheckBox.UseVisualStyleBackColor = true;
            // 
            // filesTabPage
            // 
            this.filesTabPage.Controls.Add(this.filesPanel);
            this.filesTabPage.Location = new Point(4, 22);
            this.filesTabPage.Name = "filesTabPage";
            this.filesTabPage.Size = new Size(673, 225);
            this.filesTabPage.TabIndex = 3;
            this.filesTabPage.Text = "Files";
            this.filesTabPage.UseVisualStyleBackColor = true;
            // 
            // filesPanel
            // 
            this.filesPanel.Controls.Add(this.pdfVersionLabel);
            this.filesPanel.Controls.Add(this.copyAfterDeleteCheckBox);
            this.filesPanel.Controls.Add(this.filesLabel);
            this.filesPanel.Controls.Add(this.addSuffixCheckBox);
            this.filesPanel.Controls.Add(this.pdfVersionComboBox);
            this.filesPanel.Controls.Add(this.formatGroupBox);
            this.filesPanel.Controls.Add(this.fileNameModeComboBox);
            this.filesPanel.Controls.Add(this.openOutputFolderCheckBox);
            this.filesPanel.Dock = DockStyle.Fill;
            this.filesPanel.Location = new Point(0, 0);
            this.filesPanel.Name = "filesPanel";
            this.filesPanel.Size = new Size(673, 225);
            this.filesPanel.TabIndex = 8;
            // 
            // pdfVersionLabel
            // 
            this.pdfVersionLabel.AutoSize = true;
            this.pdfVersionLabel.Location = new Point(172, 10);
            this.pdfVersionLabel.Name = "pdfVersionLabel";
            this.pdfVersionLabel.Size = new Size(89, 12);
            this.pdfVersionLabel.TabIndex = 15;
            this.pdfVersionLabel.Text = "of the document";
            // 
            // copyAfterDeleteCheckBox
            // 
            this.copyAfterDeleteCheckBox.AutoSize = true;
            this.copyAfterDeleteCheckBox.Checked = true;
            this.copyAfterDeleteCheckBox.CheckState = CheckState.Checked;
            this.copyAfterDeleteCheckBox.Location = new Point(14, 37);
            this.copyAfterDeleteCheckBox.Name = "copyAfterDeleteCheckBox";
            this.copyAfterDeleteCheckBox.Size = new Size(163, 16);
            this.copyAfterDeleteCheckBox.TabIndex = 6;
            this.copyAfterDeleteCheckBox.Text = "After delete copy (and rename) file";
            this.copyAfterDeleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // filesLabel
            // 
            this.filesLabel.AutoSize = true;
            this.filesLabel.Location = new Point(11, 11);
            this.filesLabel.Name = "filesLabel";
            this.filesLabel.Size = new Size(85, 12);
            this.filesLabel.TabIndex = 10;
            this.filesLabel.Text = "Files";
            // 
            // addSuffixCheckBox
            // 
            this.addSuffixCheckBox.AutoSize = true;
            this.addSuffixCheckBox.Location = new Point(14, 60);
            this.addSuffixCheckBox.Name = "addSuffixCheckBox";
            this.addSuffixCheckBox.Size = new Size(351, 16);
            this.addSuffixCheckBox.TabIndex = 7;
            this.addSuffixCheckBox.Text = "After the program runs, add to the file name '_PdfSizeReduction'";
            this.addSuffixCheckBox.UseVisualStyleBackColor = true;
            // 
            // pdfVersionComboBox
            // 
            this.pdfVersionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pdfVersionComboBox.FormattingEnabled = true;
            this.pdfVersionComboBox.Location = new Point(104, 7);
            this.pdfVersionComboBox.Name = "pdfVersionComboBox";
            this.pdfVersionComboBox.Size = new Size(59, 20);
            this.pdfVersionComboBox.TabIndex = 14;
            this.pdfVersionComboBox.SelectedIndexChanged += new EventHandler(this.pdfVersionComboBox_SelectedIndexChanged);
            // 
            // tabCheckList
            // 
            this.tabCheckList.Dock = DockStyle.Left;
            this.tabCheckList.FormattingEnabled = true;
            this.tabCheckList.Location = new Point(0, 0);
            this.tabCheckList.Name = "tabCheckList";
            this.tabCheckList.Size = new Size(146, 251);
            this.tabCheckList.TabIndex = 13;
            this.tabCheckList.ItemCheck += new ItemCheckEventHandler(this.tabCheckList_ItemCheck);
            this.tabCheckList.SelectedIndexChanged += new EventHandler(this.tabCheckList_SelectedIndexChanged);
            // 
            // filesLayoutControl
            // 
            this.filesLayoutControl.Controls.Add(this.moveUpButton);
            this.filesLayoutControl.Controls.Add(this.moveDownButton);
            this.filesLayoutControl.Controls.Add(this.allFilesCheckEdit);
            this.filesLayoutControl.Controls.Add(this.saveCopyButton);
            this.filesLayoutControl.Controls.Add(this.addDirectoryButton);
            this.filesLayoutControl.Controls.Add(this.startProcessButton);
            this.filesLayoutControl.Controls.Add(this.saveListButton);
            this.filesLayoutControl.Controls.Add(this.addFilesButton);
            this.filesLayoutControl.Controls.Add(this.filesListBox);
            this.filesLayoutControl.Controls.Add(this.selectFolderButton);
            this.filesLayoutControl.Controls.Add(this.folderTextEdit);
            this.filesLayoutControl.Dock = DockStyle.Top;
            this.filesLayoutControl.Location = new Point(0, 24);
            this.filesLayoutControl.Name = "layoutControl1";
            this.filesLayoutControl.Root = this.filesLayoutGroup;
            this.filesLayoutControl.Size = new Size(827, 275);
            this.filesLayoutControl.TabIndex = 14;
            this.filesLayoutControl.Text = "layoutControl1";
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new Point(623, 116);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new Size(192, 22);
            this.moveUpButton.StyleController = this.filesLayoutControl;
            this.moveUpButton.TabIndex = 39;
            this.moveUpButton.Text = "↑";
            this.moveUpButton.ToolTip = "Move up";
            this.moveUpButton.Click += new EventHandler(this.OnMoveUpClick);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new Point(623, 90);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new Size(192, 22);
            this.moveDownButton.StyleController = this.filesLayoutControl;
            this.moveDownButton.TabIndex = 38;
            this.moveDownButton.Text = "↓";
            this.moveDownButton.ToolTip = "Move down";
            this.moveDownButton.Click += new EventHandler(this.OnMoveDownClick);
            // 
            // allFilesCheckEdit
            // 
            this.allFilesCheckEdit.Location = new Point(623, 244);
            this.allFilesCheckEdit.Name = "allFilesCheckEdit";
            this.allFilesCheckEdit.Properties.Caption = "All files in the folder";
            this.allFilesCheckEdit.Size = new Size(192, 19);
            this.allFilesCheckEdit.StyleController = this.filesLayoutControl;
            this.allFilesCheckEdit.TabIndex = 37;
            // 
            // saveCopyButton
            // 
            this.saveCopyButton.ImageOptions.Image = ((Image)(resources.GetObject("HNOowydjid.ImageOptions.Image")));
            this.saveCopyButton.Location = new Point(623, 168);
            this.saveCopyButton.Name = "saveCopyButton";
            this.saveCopyButton.Size = new Size(192, 22);
            this.saveCopyButton.StyleController = this.filesLayoutControl;
            this.saveCopyButton.TabIndex = 10;
            this.saveCopyButton.Text = "Save a copy of added files";
            this.saveCopyButton.Click += new EventHandler(this.OnSaveCopyClick);
            // 
            // addDirectoryButton
            // 
            this.addDirectoryButton.ImageOptions.Image = ((Image)(resources.GetObject("j0RovCx9AL.ImageOptions.Image")));
            this.addDirectoryButton.Location = new Point(623, 142);
            this.addDirectoryButton.Name = "addDirectoryButton";
            this.addDirectoryButton.Size = new Size(192, 22);
            this.addDirectoryButton.StyleController = this.filesLayoutControl;
            this.addDirectoryButton.TabIndex = 9;
            this.addDirectoryButton.Text = "Add Directory";
            this.addDirectoryButton.Click += new EventHandler(this.addFolderButton_Click);
            // 
            // saveListButton
            // 
            this.saveListButton.Location = new Point(623, 64);
            this.saveListButton.Name = "saveListButton";
            this.saveListButton.Size = new Size(192, 22);
            this.saveListButton.StyleController = this.filesLayoutControl;
            this.saveListButton.TabIndex = 8;
            this.saveListButton.Text = "Save list selected files";
            this.saveListButton.ToolTip = "Save list of files";
            this.saveListButton.Click += new EventHandler(this.OnSaveListClick);
            // 
            // addFilesButton
            // 
            this.addFilesButton.ImageOptions.Image = ((Image)(resources.GetObject("lNUoEE7i62.ImageOptions.Image")));
            this.addFilesButton.Location = new Point(623, 38);
            this.addFilesButton.Name = "addFilesButton";
            this.addFilesButton.Size = new Size(192, 22);
            this.addFilesButton.StyleController = this.filesLayoutControl;
            this.addFilesButton.TabIndex = 7;
            this.addFilesButton.Text = "Add Files";
            this.addFilesButton.Click += new EventHandler(this.addFilesButton_Click);
            // 
            // filesListBox
            // 
            this.filesListBox.Location = new Point(12, 38);
            this.filesListBox.Name = "filesListBox";
            this.filesListBox.Size = new Size(607, 225);
            this.filesListBox.StyleController = this.filesLayoutControl;
            this.filesListBox.TabIndex = 6;
            // 
            // selectFolderButton
            // 
            this.selectFolderButton.ImageOptions.Image = ((Image)(resources.GetObject("B2UoiAQTlQ.ImageOptions.Image")));
            this.selectFolderButton.Location = new Point(623, 12);
            this.selectFolderButton.Name = "selectFolderButton";
            this.selectFolderButton.Size = new Size(192, 22);
            this.selectFolderButton.StyleController = this.filesLayoutControl;
            this.selectFolderButton.TabIndex = 5;
            this.selectFolderButton.Text = "Select Folder";
            this.selectFolderButton.Click += new EventHandler(this.destinationPathEdit_Click);
            // 
            // folderTextEdit
            // 
            this.folderTextEdit.Location = new Point(118, 12);
            this.folderTextEdit.Name = "folderTextEdit";
            this.folderTextEdit.Properties.ReadOnly = true;
            this.folderTextEdit.Size = new Size(501, 20);
            this.folderTextEdit.StyleController = this.filesLayoutControl;
            this.folderTextEdit.TabIndex = 4;
            // 
            // filesLayoutGroup
            // 
            this.filesLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.filesLayoutGroup.GroupBordersVisible = false;
            this.filesLayoutGroup.Items.AddRange(new BaseLayoutItem[] {
            this.folderLayoutItem,
            this.filesEmptySpaceItem,
            this.selectFolderLayoutItem,
            this.filesListLayoutItem,
            this.addFilesLayoutItem,
            this.saveListLayoutItem,
            this.addDirectoryLayoutItem,
            this.saveCopyLayoutItem,
            this.allFilesLayoutItem,
            this.moveDownLayoutItem,
            this.moveUpLayoutItem,
            this.startProcessLayoutItem});
            this.filesLayoutGroup.Name = "filesLayoutGroup";
            this.filesLayoutGroup.Size = new Size(827, 275);
            this.filesLayoutGroup.TextVisible = false;
            // 
            // folderLayoutItem
            // 
            this.folderLayoutItem.Control = this.folderTextEdit;
            this.folderLayoutItem.Location = new Point(0, 0);
            this.folderLayoutItem.Name = "folderLayoutItem";
            this.folderLayoutItem.Size = new Size(611, 26);
            this.folderLayoutItem.Text = "Main folder";
            this.folderLayoutItem.TextSize = new Size(103, 14);
            // 
            // filesEmptySpaceItem
            // 
            this.filesEmptySpaceItem.AllowHotTrack = false;
            this.filesEmptySpaceItem.Location = new Point(611, 208);
            this.filesEmptySpaceItem.Name = "filesEmptySpaceItem";
            this.filesEmptySpaceItem.Size = new Size(196, 24);
            this.filesEmptySpaceItem.TextSize = new Size(0, 0);
            // 
            // selectFolderLayoutItem
            // 
            this.selectFolderLayoutItem.Control = this.selectFolderButton;
            this.selectFolderLayoutItem.Location = new Point(611, 0);
            this.selectFolderLayoutItem.Name = "selectFolderLayoutItem";
            this.selectFolderLayoutItem.Size = new Size(196, 26);
            this.selectFolderLayoutItem.TextSize = new Size(0, 0);
            this.selectFolderLayoutItem.TextVisible = false;
            // 
            // filesListLayoutItem
            // 
            this.filesListLayoutItem.Control = this.filesListBox;
            this.filesListLayoutItem.Location = new Point(0, 26);
            this.filesListLayoutItem.Name = "filesListLayoutItem";
            this.filesListLayoutItem.Size = new Size(611, 229);
            this.filesListLayoutItem.TextSize = new Size(0, 0);
            this.filesListLayoutItem.TextVisible = false;
            // 
            // addFilesLayoutItem
            // 
            this.addFilesLayoutItem.Control = this.addFilesButton;
            this.addFilesLayoutItem.Location = new Point(611, 26);
            this.addFilesLayoutItem.Name = "addFilesLayoutItem";
            this.addFilesLayoutItem.Size = new Size(196, 26);
            this.addFilesLayoutItem.TextSize = new Size(0, 0);
            this.addFilesLayoutItem.TextVisible = false;
            // 
            // saveListLayoutItem
            // 
            this.saveListLayoutItem.Control = this.saveListButton;
            this.saveListLayoutItem.Location = new Point(611, 52);
            this.saveListLayoutItem.Name = "saveListLayoutItem";
            this.saveListLayoutItem.Size = new Size(196, 26);
            this.saveListLayoutItem.TextSize = new Size(0, 0);
            this.saveListLayoutItem.TextVisible = false;
            // 
            // addDirectoryLayoutItem
            // 
            this.addDirectoryLayoutItem.Control = this.addDirectoryButton;
            this.addDirectoryLayoutItem.Location = new Point(611, 130);
            this.addDirectoryLayoutItem.Name = "addDirectoryLayoutItem";
            this.addDirectoryLayoutItem.Size = new Size(196, 26);
            this.addDirectoryLayoutItem.TextSize = new Size(0, 0);
            this.addDirectoryLayoutItem.TextVisible = false;
            // 
            // saveCopyLayoutItem
            // 
            this.saveCopyLayoutItem.Control = this.saveCopyButton;
            this.saveCopyLayoutItem.Location = new Point(611, 156);
            this.saveCopyLayoutItem.Name = "saveCopyLayoutItem";
            this.saveCopyLayoutItem.Size = new Size(196, 26);
            this.saveCopyLayoutItem.TextSize = new Size(0, 0);
            this.saveCopyLayoutItem.TextVisible = false;
            // 
            // allFilesLayoutItem
            // 
            this.allFilesLayoutItem.Control = this.allFilesCheckEdit;
            this.allFilesLayoutItem.Location = new Point(611, 232);
            this.allFilesLayoutItem.Name = "allFilesLayoutItem";
            this.allFilesLayoutItem.Size = new Size(196, 23);
            this.allFilesLayoutItem.TextSize = new Size(0, 0);
            this.allFilesLayoutItem.TextVisible = false;
            // 
            // moveDownLayoutItem
            // 
            this.moveDownLayoutItem.Control = this.moveDownButton;
            this.moveDownLayoutItem.Location = new Point(611, 78);
            this.moveDownLayoutItem.Name = "moveDownLayoutItem";
            this.moveDownLayoutItem.Size = new Size(196, 26);
            this.moveDownLayoutItem.TextSize = new Size(0, 0);
            this.moveDownLayoutItem.TextVisible = false;
            // 
            // moveUpLayoutItem
            // 
            this.moveUpLayoutItem.Control = this.moveUpButton;
            this.moveUpLayoutItem.Location = new Point(611, 104);
            this.moveUpLayoutItem.Name = "moveUpLayoutItem";
            this.moveUpLayoutItem.Size = new Size(196, 26);
            this.moveUpLayoutItem.TextSize = new Size(0, 0);
            this.moveUpLayoutItem.TextVisible = false;
            // 
            // messagesListBox
            // 
            this.messagesListBox.HorizontalScrollbar = true;
            this.messagesListBox.Location = new Point(12, 32);
            this.messagesListBox.Name = "messagesListBox";
            this.messagesListBox.Size = new Size(803, 122);
            this.messagesListBox.StyleController = this.progressLayoutControl;
            this.messagesListBox.TabIndex = 34;
            // 
            // progressLayoutControl
            // 
            this.progressLayoutControl.Controls.Add(this.browserView);
            this.progressLayoutControl.Controls.Add(this.lblProgress_Message);
            this.progressLayoutControl.Controls.Add(this.messagesListBox);
            this.progressLayoutControl.Controls.Add(this.cancelButton);
            this.progressLayoutControl.Controls.Add(this.mainProcessButton);
            this.progressLayoutControl.Controls.Add(this.progressBarControl1);
            this.progressLayoutControl.Dock = DockStyle.Fill;
            this.progressLayoutControl.Location = new Point(0, 594);
            this.progressLayoutControl.Name = "layoutControl1";
            this.progressLayoutControl.Root = this.progressLayoutGroup;
            this.progressLayoutControl.Size = new Size(827, 262);
            this.progressLayoutControl.TabIndex = 42;
            this.progressLayoutControl.Text = "layoutControl1";
            // 
            // browserView
            // 
            this.browserView.Location = new Point(12, 184);
            this.browserView.MinimumSize = new Size(20, 20);
            this.browserView.Name = "browserView";
            this.browserView.ScriptErrorsSuppressed = true;
            this.browserView.ScrollBarsEnabled = false;
            this.browserView.Size = new Size(803, 66);
            this.browserView.TabIndex = 38;
            // 
            // lblProgress_Message
            // 
            this.lblProgress_Message.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress_Message.Appearance.Options.UseFont = true;
            this.lblProgress_Message.Enabled = false;
            this.lblProgress_Message.Location = new Point(689, 12);
            this.lblProgress_Message.Name = "lblProgress_Message";
            this.lblProgress_Message.Size = new Size(126, 14);
            this.lblProgress_Message.StyleController = this.progressLayoutControl;
            this.lblProgress_Message.TabIndex = 37;
            this.lblProgress_Message.Text = "Please wait copy / process";
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new Point(415, 158);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(400, 22);
            this.cancelButton.StyleController = this.progressLayoutControl;
            this.cancelButton.TabIndex = 36;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            // 
            // mainProcessButton
            // 
            this.mainProcessButton.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mainProcessButton.Appearance.Options.UseFont = true;
            this.mainProcessButton.Enabled = false;
            this.mainProcessButton.Location = new Point(12, 158);
            this.mainProcessButton.Name = "mainProcessButton";
            this.mainProcessButton.Size = new Size(399, 22);
            this.mainProcessButton.StyleController = this.progressLayoutControl;
            this.mainProcessButton.TabIndex = 35;
            this.mainProcessButton.Text = "Main Process";
            this.mainProcessButton.Click += new EventHandler(this.reportButton_Click);
            // 
            // startProcessButton
            // 
            this.startProcessButton.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.startProcessButton.Appearance.Options.UseFont = true;
            this.startProcessButton.Location = new Point(623, 194);
            this.startProcessButton.Name = "startProcessButton";
            this.startProcessButton.Size = new Size(192, 22);
            this.startProcessButton.StyleController = this.filesLayoutControl;
            this.startProcessButton.TabIndex = 4;
            this.startProcessButton.Text = "Start Process";
            this.startProcessButton.Click += new EventHandler(this.compressButton_Click);
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new Point(12, 12);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.ShowTitle = true;
            this.progressBarControl1.Size = new Size(673, 16);
            this.progressBarControl1.StyleController = this.progressLayoutControl;
            this.progressBarControl1.TabIndex = 33;
            // 
            // progressLayoutGroup
            // 
            this.progressLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.progressLayoutGroup.GroupBordersVisible = false;
            this.progressLayoutGroup.Items.AddRange(new BaseLayoutItem[] {
            this.progressBarLayoutItem,
            this.messagesLayoutItem,
            this.mainProcessLayoutItem,
            this.cancelLayoutItem,
            this.progressMessageLayoutItem,
            this.browserLayoutItem});
            this.progressLayoutGroup.Name = "progressLayoutGroup";
            this.progressLayoutGroup.Size = new Size(827, 262);
            this.progressLayoutGroup.TextVisible = false;
            // 
            // progressBarLayoutItem
            // 
            this.progressBarLayoutItem.Control = this.progressBarControl1;
            this.progressBarLayoutItem.Location = new Point(0, 0);
            this.progressBarLayoutItem.Name = "progressBarLayoutItem";
            this.progressBarLayoutItem.Size = new Size(677, 20);
            this.progressBarLayoutItem.TextSize = new Size(0, 0);
            this.progressBarLayoutItem.TextVisible = false;
            // 
            // messagesLayoutItem
            // 
            this.messagesLayoutItem.Control = this.messagesListBox;
            this.messagesLayoutItem.Location = new Point(0, 20);
            this.messagesLayoutItem.Name = "messagesLayoutItem";
            this.messagesLayoutItem.Size = new Size(807, 126);
            this.messagesLayoutItem.TextSize = new Size(0, 0);
            this.messagesLayoutItem.TextVisible = false;
            // 
            // mainProcessLayoutItem
            // 
            this.mainProcessLayoutItem.Control = this.mainProcessButton;
            this.mainProcessLayoutItem.Location = new Point(0, 146);
            this.mainProcessLayoutItem.Name = "mainProcessLayoutItem";
            this.mainProcessLayoutItem.Size = new Size(403, 26);
            this.mainProcessLayoutItem.TextSize = new Size(0, 0);
            this.mainProcessLayoutItem.TextVisible = false;
            // 
            // cancelLayoutItem
            // 
            this.cancelLayoutItem.Control = this.cancelButton;
            this.cancelLayoutItem.Location = new Point(403, 146);
            this.cancelLayoutItem.Name = "cancelLayoutItem";
            this.cancelLayoutItem.Size = new Size(404, 26);
            this.cancelLayoutItem.TextSize = new Size(0, 0);
            this.cancelLayoutItem.TextVisible = false;
            // 
            // progressMessageLayoutItem
            // 
            this.progressMessageLayoutItem.Control = this.lblProgress_Message;
            this.progressMessageLayoutItem.Location = new Point(677, 0);
            this.progressMessageLayoutItem.Name = "progressMessageLayoutItem";
            this.progressMessageLayoutItem.Size = new Size(130, 20);
            this.progressMessageLayoutItem.TextSize = new Size(0, 0);
            this.progressMessageLayoutItem.TextVisible = false;
            // 
            // browserLayoutItem
            // 
            this.browserLayoutItem.Control = this.browserView;
            this.browserLayoutItem.Location = new Point(0, 172);
            this.browserLayoutItem.Name = "browserLayoutItem";
            this.browserLayoutItem.Size = new Size(807, 70);
            this.browserLayoutItem.TextSize = new Size(0, 0);
            this.browserLayoutItem.TextVisible = false;
            // 
            // operationRadioGroup
            // 
            this.operationRadioGroup.Location = new Point(83, 12);
            this.operationRadioGroup.Name = "operationRadioGroup";
            this.operationRadioGroup.Properties.Columns = 2;
            this.operationRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Optimizate"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Compress PDF / Scans (PDF)")});
            this.operationRadioGroup.Size = new Size(715, 25);
            this.operationRadioGroup.StyleController = this.operationLayoutControl;
            this.operationRadioGroup.TabIndex = 38;
            // 
            // operationLayoutControl
            // 
            this.operationLayoutControl.Controls.Add(this.operationRadioGroup);
            this.operationLayoutControl.Dock = DockStyle.Fill;
            this.operationLayoutControl.Location = new Point(0, 0);
            this.operationLayoutControl.Name = "layoutControl2";
            this.operationLayoutControl.Root = this.operationLayoutGroup;
            this.operationLayoutControl.Size = new Size(827, 44);
            this.operationLayoutControl.TabIndex = 39;
            this.operationLayoutControl.Text = "layoutControl2";
            // 
            // operationLayoutGroup
            // 
            this.operationLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.operationLayoutGroup.GroupBordersVisible = false;
            this.operationLayoutGroup.Items.AddRange(new BaseLayoutItem[] {
            this.operationLayoutItem});
            this.operationLayoutGroup.Name = "operationLayoutGroup";
            this.operationLayoutGroup.Size = new Size(810, 49);
            this.operationLayoutGroup.TextVisible = false;
            // 
            // operationLayoutItem
            // 
            this.operationLayoutItem.Control = this.operationRadioGroup;
            this.operationLayoutItem.Location = new Point(0, 0);
            this.operationLayoutItem.Name = "operationLayoutItem";
            this.operationLayoutItem.Size = new Size(790, 29);
            this.operationLayoutItem.Text = "Operation";
            this.operationLayoutItem.TextSize = new Size(68, 14);
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.settingsTabControl);
            this.settingsPanel.Controls.Add(this.tabCheckList);
            this.settingsPanel.Dock = DockStyle.Top;
            this.settingsPanel.Location = new Point(0, 343);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new Size(827, 251);
            this.settingsPanel.TabIndex = 39;
            // 
            // operationPanel
            // 
            this.operationPanel.Controls.Add(this.operationLayoutControl);
            this.operationPanel.Dock = DockStyle.Top;
            this.operationPanel.Location = new Point(0, 299);
            this.operationPanel.Name = "operationPanel";
            this.operationPanel.Size = new Size(827, 44);
            this.operationPanel.TabIndex = 40;
            // 
            // documentTabPage
            // 
            this.documentTabPage.Controls.Add(this.documentPanel);
            this.documentTabPage.Location = new Point(4, 22);
            this.documentTabPage.Name = "documentTabPage";
            this.documentTabPage.Size = new Size(673, 225);
            this.documentTabPage.TabIndex = 4;
            this.documentTabPage.Text = "Document";
            this.documentTabPage.UseVisualStyleBackColor = true;
            // 
            // documentPanel
            // 
            this.documentPanel.Controls.Add(this.subsetFontsCheckBox);
            this.documentPanel.Controls.Add(this.removeThumbnailsCheckBox);
            this.documentPanel.Controls.Add(this.removeEmbeddedFilesCheckBox);
            this.documentPanel.Controls.Add(this.removeDocumentInformationCheckBox);
            this.documentPanel.Controls.Add(this.removeBookmarksCheckBox);
            this.documentPanel.Controls.Add(this.removeInvalidBookmarksCheckBox);
            this.documentPanel.Controls.Add(this.removeAnnotationsCheckBox);
            this.documentPanel.Controls.Add(this.removeInvalidLinksCheckBox);
            this.documentPanel.Controls.Add(this.removeUnusedPagesCheckBox);
            this.documentPanel.Controls.Add(this.removeUnusedNamesCheckBox);
            this.documentPanel.Controls.Add(this.removeUnusedNamedResourcesCheckBox);
            this.documentPanel.Controls.Add(this.removeDuplicateResourcesCheckBox);
            this.documentPanel.Controls.Add(this.cleanupContentStreamsCheckBox);
            this.documentPanel.Controls.Add(this.removeInteractiveFormCheckBox);
            this.documentPanel.Controls.Add(this.removeStructureTreeCheckBox);
            this.documentPanel.Dock = DockStyle.Fill;
            this.documentPanel.Location = new Point(0, 0);
            this.documentPanel.Name = "documentPanel";
            this.documentPanel.Size = new Size(673, 225);
            this.documentPanel.TabIndex = 0;
            // 
            // subsetFontsCheckBox
            // 
            this.subsetFontsCheckBox.AutoSize = true;
            this.subsetFontsCheckBox.Location = new Point(10, 10);
            this.subsetFontsCheckBox.Name = "subsetFontsCheckBox";
            this.subsetFontsCheckBox.Size = new Size(240, 16);
            this.subsetFontsCheckBox.Text = "Subset fonts";
            this.subsetFontsCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeThumbnailsCheckBox
            // 
            this.removeThumbnailsCheckBox.AutoSize = true;
            this.removeThumbnailsCheckBox.Checked = true;
            this.removeThumbnailsCheckBox.CheckState = CheckState.Checked;
            this.removeThumbnailsCheckBox.Location = new Point(10, 33);
            this.removeThumbnailsCheckBox.Name = "removeThumbnailsCheckBox";
            this.removeThumbnailsCheckBox.Size = new Size(240, 16);
            this.removeThumbnailsCheckBox.Text = "Remove embedded thumbnails";
            this.removeThumbnailsCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeEmbeddedFilesCheckBox
            // 
            this.removeEmbeddedFilesCheckBox.AutoSize = true;
            this.removeEmbeddedFilesCheckBox.Location = new Point(10, 56);
            this.removeEmbeddedFilesCheckBox.Name = "removeEmbeddedFilesCheckBox";
            this.removeEmbeddedFilesCheckBox.Size = new Size(240, 16);
            this.removeEmbeddedFilesCheckBox.Text = "Remove embedded files";
            this.removeEmbeddedFilesCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeDocumentInformationCheckBox
            // 
            this.removeDocumentInformationCheckBox.AutoSize = true;
            this.removeDocumentInformationCheckBox.Location = new Point(10, 79);
            this.removeDocumentInformationCheckBox.Name = "removeDocumentInformationCheckBox";
            this.removeDocumentInformationCheckBox.Size = new Size(240, 16);
            this.removeDocumentInformationCheckBox.Text = "Remove document information";
            this.removeDocumentInformationCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeBookmarksCheckBox
            // 
            this.removeBookmarksCheckBox.AutoSize = true;
            this.removeBookmarksCheckBox.Location = new Point(10, 102);
            this.removeBookmarksCheckBox.Name = "removeBookmarksCheckBox";
            this.removeBookmarksCheckBox.Size = new Size(240, 16);
            this.removeBookmarksCheckBox.Text = "Remove bookmarks";
            this.removeBookmarksCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeInvalidBookmarksCheckBox
            // 
            this.removeInvalidBookmarksCheckBox.AutoSize = true;
            this.removeInvalidBookmarksCheckBox.Checked = true;
            this.removeInvalidBookmarksCheckBox.CheckState = CheckState.Checked;
            this.removeInvalidBookmarksCheckBox.Location = new Point(10, 125);
            this.removeInvalidBookmarksCheckBox.Name = "removeInvalidBookmarksCheckBox";
            this.removeInvalidBookmarksCheckBox.Size = new Size(240, 16);
            this.removeInvalidBookmarksCheckBox.Text = "Remove invalid bookmarks";
            this.removeInvalidBookmarksCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeAnnotationsCheckBox
            // 
            this.removeAnnotationsCheckBox.AutoSize = true;
            this.removeAnnotationsCheckBox.Location = new Point(10, 148);
            this.removeAnnotationsCheckBox.Name = "removeAnnotationsCheckBox";
            this.removeAnnotationsCheckBox.Size = new Size(240, 16);
            this.removeAnnotationsCheckBox.Text = "Remove annotations";
            this.removeAnnotationsCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeInvalidLinksCheckBox
            // 
            this.removeInvalidLinksCheckBox.AutoSize = true;
            this.removeInvalidLinksCheckBox.Checked = true;
            this.removeInvalidLinksCheckBox.CheckState = CheckState.Checked;
            this.removeInvalidLinksCheckBox.Location = new Point(10, 171);
            this.removeInvalidLinksCheckBox.Name = "removeInvalidLinksCheckBox";
            this.removeInvalidLinksCheckBox.Size = new Size(240, 16);
            this.removeInvalidLinksCheckBox.Text = "Remove invalid links";
            this.removeInvalidLinksCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeUnusedPagesCheckBox
            // 
            this.removeUnusedPagesCheckBox.AutoSize = true;
            this.removeUnusedPagesCheckBox.Location = new Point(250, 10);
            this.removeUnusedPagesCheckBox.Name = "removeUnusedPagesCheckBox";
            this.removeUnusedPagesCheckBox.Size = new Size(240, 16);
            this.removeUnusedPagesCheckBox.Text = "Remove unused pages";
            this.removeUnusedPagesCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeUnusedNamesCheckBox
            // 
            this.removeUnusedNamesCheckBox.AutoSize = true;
            this.removeUnusedNamesCheckBox.Checked = true;
            this.removeUnusedNamesCheckBox.CheckState = CheckState.Checked;
            this.removeUnusedNamesCheckBox.Location = new Point(250, 33);
            this.removeUnusedNamesCheckBox.Name = "removeUnusedNamesCheckBox";
            this.removeUnusedNamesCheckBox.Size = new Size(240, 16);
            this.removeUnusedNamesCheckBox.Text = "Remove unused names";
            this.removeUnusedNamesCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeUnusedNamedResourcesCheckBox
            // 
            this.removeUnusedNamedResourcesCheckBox.AutoSize = true;
            this.removeUnusedNamedResourcesCheckBox.Checked = true;
            this.removeUnusedNamedResourcesCheckBox.CheckState = CheckState.Checked;
            this.removeUnusedNamedResourcesCheckBox.Location = new Point(250, 56);
            this.removeUnusedNamedResourcesCheckBox.Name = "removeUnusedNamedResourcesCheckBox";
            this.removeUnusedNamedResourcesCheckBox.Size = new Size(240, 16);
            this.removeUnusedNamedResourcesCheckBox.Text = "Remove unused named resources";
            this.removeUnusedNamedResourcesCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeDuplicateResourcesCheckBox
            // 
            this.removeDuplicateResourcesCheckBox.AutoSize = true;
            this.removeDuplicateResourcesCheckBox.Checked = true;
            this.removeDuplicateResourcesCheckBox.CheckState = CheckState.Checked;
            this.removeDuplicateResourcesCheckBox.Location = new Point(250, 79);
            this.removeDuplicateResourcesCheckBox.Name = "removeDuplicateResourcesCheckBox";
            this.removeDuplicateResourcesCheckBox.Size = new Size(240, 16);
            this.removeDuplicateResourcesCheckBox.Text = "Remove duplicate resources";
            this.removeDuplicateResourcesCheckBox.UseVisualStyleBackColor = true;
            // 
            // cleanupContentStreamsCheckBox
            // 
            this.cleanupContentStreamsCheckBox.AutoSize = true;
            this.cleanupContentStreamsCheckBox.Checked = true;
            this.cleanupContentStreamsCheckBox.CheckState = CheckState.Checked;
            this.cleanupContentStreamsCheckBox.Location = new Point(250, 102);
            this.cleanupContentStreamsCheckBox.Name = "cleanupContentStreamsCheckBox";
            this.cleanupContentStreamsCheckBox.Size = new Size(240, 16);
            this.cleanupContentStreamsCheckBox.Text = "Clean up content streams";
            this.cleanupContentStreamsCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeInteractiveFormCheckBox
            // 
            this.removeInteractiveFormCheckBox.AutoSize = true;
            this.removeInteractiveFormCheckBox.Location = new Point(250, 125);
            this.removeInteractiveFormCheckBox.Name = "removeInteractiveFormCheckBox";
            this.removeInteractiveFormCheckBox.Size = new Size(240, 16);
            this.removeInteractiveFormCheckBox.Text = "Remove interactive form";
            this.removeInteractiveFormCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeStructureTreeCheckBox
            // 
            this.removeStructureTreeCheckBox.AutoSize = true;
            this.removeStructureTreeCheckBox.Location = new Point(250, 148);
            this.removeStructureTreeCheckBox.Name = "removeStructureTreeCheckBox";
            this.removeStructureTreeCheckBox.Size = new Size(240, 16);
            this.removeStructureTreeCheckBox.Text = "Remove structure tree";
            this.removeStructureTreeCheckBox.UseVisualStyleBackColor = true;
            // 
            // imagesTabPage
            // 
            this.imagesTabPage.Controls.Add(this.imagesPanel);
            this.imagesTabPage.Location = new Point(4, 22);
            this.imagesTabPage.Name = "imagesTabPage";
            this.imagesTabPage.Size = new Size(673, 225);
            this.imagesTabPage.TabIndex = 5;
            this.imagesTabPage.Text = "Images";
            this.imagesTabPage.UseVisualStyleBackColor = true;
            // 
            // imagesPanel
            // 
            this.imagesPanel.Controls.Add(this.detectBlackWhiteCheckBox);
            this.imagesPanel.Controls.Add(this.detectGrayscaleCheckBox);
            this.imagesPanel.Controls.Add(this.detectBitonalCheckBox);
            this.imagesPanel.Controls.Add(this.detectIndexed8CheckBox);
            this.imagesPanel.Controls.Add(this.maxInaccuracyLabel);
            this.imagesPanel.Controls.Add(this.maxInaccuracyUpDown);
            this.imagesPanel.Dock = DockStyle.Fill;
            this.imagesPanel.Location = new Point(0, 0);
            this.imagesPanel.Name = "imagesPanel";
            this.imagesPanel.Size = new Size(673, 225);
            this.imagesPanel.TabIndex = 0;
            // 
            // detectBlackWhiteCheckBox
            // 
            this.detectBlackWhiteCheckBox.AutoSize = true;
            this.detectBlackWhiteCheckBox.Checked = true;
            this.detectBlackWhiteCheckBox.CheckState = CheckState.Checked;
            this.detectBlackWhiteCheckBox.Location = new Point(10, 10);
            this.detectBlackWhiteCheckBox.Name = "detectBlackWhiteCheckBox";
            this.detectBlackWhiteCheckBox.Size = new Size(240, 16);
            this.detectBlackWhiteCheckBox.Text = "Detect black-white images";
            this.detectBlackWhiteCheckBox.UseVisualStyleBackColor = true;
            // 
            // detectGrayscaleCheckBox
            // 
            this.detectGrayscaleCheckBox.AutoSize = true;
            this.detectGrayscaleCheckBox.Checked = true;
            this.detectGrayscaleCheckBox.CheckState = CheckState.Checked;
            this.detectGrayscaleCheckBox.Location = new Point(10, 33);
            this.detectGrayscaleCheckBox.Name = "detectGrayscaleCheckBox";
            this.detectGrayscaleCheckBox.Size = new Size(240, 16);
            this.detectGrayscaleCheckBox.Text = "Detect grayscale images";
            this.detectGrayscaleCheckBox.UseVisualStyleBackColor = true;
            // 
            // detectBitonalCheckBox
            // 
            this.detectBitonalCheckBox.AutoSize = true;
            this.detectBitonalCheckBox.Checked = true;
            this.detectBitonalCheckBox.CheckState = CheckState.Checked;
            this.detectBitonalCheckBox.Location = new Point(10, 56);
            this.detectBitonalCheckBox.Name = "detectBitonalCheckBox";
            this.detectBitonalCheckBox.Size = new Size(240, 16);
            this.detectBitonalCheckBox.Text = "Detect bitonal images";
            this.detectBitonalCheckBox.UseVisualStyleBackColor = true;
            // 
            // detectIndexed8CheckBox
            // 
            this.detectIndexed8CheckBox.AutoSize = true;
            this.detectIndexed8CheckBox.Checked = true;
            this.detectIndexed8CheckBox.CheckState = CheckState.Checked;
            this.detectIndexed8CheckBox.Location = new Point(10, 79);
            this.detectIndexed8CheckBox.Name = "detectIndexed8CheckBox";
            this.detectIndexed8CheckBox.Size = new Size(240, 16);
            this.detectIndexed8CheckBox.Text = "Detect indexed 8-bit images";
            this.detectIndexed8CheckBox.UseVisualStyleBackColor = true;
            // 
            // maxInaccuracyLabel
            // 
            this.maxInaccuracyLabel.AutoSize = true;
            this.maxInaccuracyLabel.Location = new Point(10, 107);
            this.maxInaccuracyLabel.Name = "maxInaccuracyLabel";
            this.maxInaccuracyLabel.Size = new Size(150, 12);
            this.maxInaccuracyLabel.TabIndex = 4;
            this.maxInaccuracyLabel.Text = "Max inaccuracy of detection (%)";
            // 
            // maxInaccuracyUpDown
            // 
            this.maxInaccuracyUpDown.DecimalPlaces = 1;
            this.maxInaccuracyUpDown.Location = new Point(220, 104);
            this.maxInaccuracyUpDown.Name = "maxInaccuracyUpDown";
            this.maxInaccuracyUpDown.Size = new Size(75, 21);
            this.maxInaccuracyUpDown.TabIndex = 5;
            // 
            // flateTabPage
            // 
            this.flateTabPage.Controls.Add(this.flatePanel);
            this.flateTabPage.Location = new Point(4, 22);
            this.flateTabPage.Name = "flateTabPage";
            this.flateTabPage.Size = new Size(673, 225);
            this.flateTabPage.TabIndex = 6;
            this.flateTabPage.Text = "Flate";
            this.flateTabPage.UseVisualStyleBackColor = true;
            // 
            // flatePanel
            // 
            this.flatePanel.Controls.Add(this.recompressFlateCheckBox);
            this.flatePanel.Controls.Add(this.flateInsteadLzwCheckBox);
            this.flatePanel.Controls.Add(this.flateInsteadNoneCheckBox);
            this.flatePanel.Dock = DockStyle.Fill;
            this.flatePanel.Location = new Point(0, 0);
            this.flatePanel.Name = "flatePanel";
            this.flatePanel.Size = new Size(673, 225);
            this.flatePanel.TabIndex = 0;
            // 
            // recompressFlateCheckBox
            // 
            this.recompressFlateCheckBox.AutoSize = true;
            this.recompressFlateCheckBox.Checked = true;
            this.recompressFlateCheckBox.CheckState = CheckState.Checked;
            this.recompressFlateCheckBox.Location = new Point(10, 10);
            this.recompressFlateCheckBox.Name = "recompressFlateCheckBox";
            this.recompressFlateCheckBox.Size = new Size(240, 16);
            this.recompressFlateCheckBox.Text = "Recompress Flate streams";
            this.recompressFlateCheckBox.UseVisualStyleBackColor = true;
            // 
            // flateInsteadLzwCheckBox
            // 
            this.flateInsteadLzwCheckBox.AutoSize = true;
            this.flateInsteadLzwCheckBox.Checked = true;
            this.flateInsteadLzwCheckBox.CheckState = CheckState.Checked;
            this.flateInsteadLzwCheckBox.Location = new Point(10, 33);
            this.flateInsteadLzwCheckBox.Name = "flateInsteadLzwCheckBox";
            this.flateInsteadLzwCheckBox.Size = new Size(240, 16);
            this.flateInsteadLzwCheckBox.Text = "Use Flate instead of LZW";
            this.flateInsteadLzwCheckBox.UseVisualStyleBackColor = true;
            // 
            // flateInsteadNoneCheckBox
            // 
            this.flateInsteadNoneCheckBox.AutoSize = true;
            this.flateInsteadNoneCheckBox.Checked = true;
            this.flateInsteadNoneCheckBox.CheckState = CheckState.Checked;
            this.flateInsteadNoneCheckBox.Location = new Point(10, 56);
            this.flateInsteadNoneCheckBox.Name = "flateInsteadNoneCheckBox";
            this.flateInsteadNoneCheckBox.Size = new Size(240, 16);
            this.flateInsteadNoneCheckBox.Text = "Use Flate for uncompressed streams";
            this.flateInsteadNoneCheckBox.UseVisualStyleBackColor = true;
            // 
            // formatGroupBox
            // 
            this.formatGroupBox.Controls.Add(this.compressedXrefCheckBox);
            this.formatGroupBox.Controls.Add(this.textFormatCheckBox);
            this.formatGroupBox.Location = new Point(14, 85);
            this.formatGroupBox.Name = "formatGroupBox";
            this.formatGroupBox.Size = new Size(420, 45);
            this.formatGroupBox.TabIndex = 16;
            this.formatGroupBox.TabStop = false;
            this.formatGroupBox.Text = "Format";
            // 
            // compressedXrefCheckBox
            // 
            this.compressedXrefCheckBox.AutoSize = true;
            this.compressedXrefCheckBox.Location = new Point(10, 18);
            this.compressedXrefCheckBox.Name = "compressedXrefCheckBox";
            this.compressedXrefCheckBox.Size = new Size(220, 16);
            this.compressedXrefCheckBox.Text = "Compressed cross-reference table";
            this.compressedXrefCheckBox.UseVisualStyleBackColor = true;
            this.compressedXrefCheckBox.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // textFormatCheckBox
            // 
            this.textFormatCheckBox.AutoSize = true;
            this.textFormatCheckBox.Location = new Point(240, 18);
            this.textFormatCheckBox.Name = "textFormatCheckBox";
            this.textFormatCheckBox.Size = new Size(120, 16);
            this.textFormatCheckBox.Text = "Text format";
            this.textFormatCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileNameModeComboBox
            // 
            this.fileNameModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fileNameModeComboBox.FormattingEnabled = true;
            this.fileNameModeComboBox.Location = new Point(14, 138);
            this.fileNameModeComboBox.Name = "fileNameModeComboBox";
            this.fileNameModeComboBox.Size = new Size(300, 20);
            this.fileNameModeComboBox.TabIndex = 17;
            // 
            // openOutputFolderCheckBox
            // 
            this.openOutputFolderCheckBox.AutoSize = true;
            this.openOutputFolderCheckBox.Location = new Point(14, 166);
            this.openOutputFolderCheckBox.Name = "openOutputFolderCheckBox";
            this.openOutputFolderCheckBox.Size = new Size(300, 16);
            this.openOutputFolderCheckBox.Text = "Open the output folder after the process";
            this.openOutputFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileButtonsPanel
            // 
            this.fileButtonsPanel.Controls.Add(this.addFoldersButton);
            this.fileButtonsPanel.Controls.Add(this.folderTreeButton);
            this.fileButtonsPanel.Controls.Add(this.removeFileButton);
            this.fileButtonsPanel.Controls.Add(this.clearFilesButton);
            this.fileButtonsPanel.Controls.Add(this.openOutputFolderButton);
            this.fileButtonsPanel.Dock = DockStyle.Top;
            this.fileButtonsPanel.Location = new Point(0, 299);
            this.fileButtonsPanel.Name = "fileButtonsPanel";
            this.fileButtonsPanel.Size = new Size(827, 30);
            this.fileButtonsPanel.TabIndex = 43;
            // 
            // addFoldersButton
            // 
            this.addFoldersButton.Name = "addFoldersButton";
            this.addFoldersButton.Size = new Size(130, 23);
            this.addFoldersButton.TabIndex = 0;
            this.addFoldersButton.Text = "Add Folders";
            this.addFoldersButton.UseVisualStyleBackColor = true;
            this.addFoldersButton.Click += new EventHandler(this.addFoldersButton_Click);
            // 
            // folderTreeButton
            // 
            this.folderTreeButton.Name = "folderTreeButton";
            this.folderTreeButton.Size = new Size(130, 23);
            this.folderTreeButton.TabIndex = 1;
            this.folderTreeButton.Text = "Folder Tree";
            this.folderTreeButton.UseVisualStyleBackColor = true;
            this.folderTreeButton.Click += new EventHandler(this.folderTreeButton_Click);
            // 
            // removeFileButton
            // 
            this.removeFileButton.Name = "removeFileButton";
            this.removeFileButton.Size = new Size(130, 23);
            this.removeFileButton.TabIndex = 2;
            this.removeFileButton.Text = "Remove";
            this.removeFileButton.UseVisualStyleBackColor = true;
            this.removeFileButton.Click += new EventHandler(this.removeFileButton_Click);
            // 
            // clearFilesButton
            // 
            this.clearFilesButton.Name = "clearFilesButton";
            this.clearFilesButton.Size = new Size(130, 23);
            this.clearFilesButton.TabIndex = 3;
            this.clearFilesButton.Text = "Clear";
            this.clearFilesButton.UseVisualStyleBackColor = true;
            this.clearFilesButton.Click += new EventHandler(this.clearFilesButton_Click);
            // 
            // openOutputFolderButton
            // 
            this.openOutputFolderButton.Enabled = false;
            this.openOutputFolderButton.Name = "openOutputFolderButton";
            this.openOutputFolderButton.Size = new Size(130, 23);
            this.openOutputFolderButton.TabIndex = 4;
            this.openOutputFolderButton.Text = "Open Output Folder";
            this.openOutputFolderButton.UseVisualStyleBackColor = true;
            this.openOutputFolderButton.Click += new EventHandler(this.openOutputFolderButton_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.CompressionWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompressionWorker_RunWorkerCompleted);
            // 
            // spareProgressBarLayoutItem
            // 
            this.spareProgressBarLayoutItem.Control = this.progressBarControl1;
            this.spareProgressBarLayoutItem.Location = new Point(0, 0);
            this.spareProgressBarLayoutItem.Name = "spareProgressBarLayoutItem";
            this.spareProgressBarLayoutItem.Size = new Size(0, 0);
            this.spareProgressBarLayoutItem.TextSize = new Size(0, 0);
            this.spareProgressBarLayoutItem.TextVisible = false;
            // 
            // spareMainProcessLayoutItem
            // 
            this.spareMainProcessLayoutItem.Control = this.mainProcessButton;
            this.spareMainProcessLayoutItem.Location = new Point(298, 158);
            this.spareMainProcessLayoutItem.Name = "spareMainProcessLayoutItem";
            this.spareMainProcessLayoutItem.Size = new Size(149, 26);
            this.spareMainProcessLayoutItem.TextSize = new Size(0, 0);
            this.spareMainProcessLayoutItem.TextVisible = false;
            // 
            // startProcessLayoutItem
            // 
            this.startProcessLayoutItem.Control = this.startProcessButton;
            this.startProcessLayoutItem.Location = new Point(611, 182);
            this.startProcessLayoutItem.Name = "startProcessLayoutItem";
            this.startProcessLayoutItem.Size = new Size(196, 26);
            this.startProcessLayoutItem.TextSize = new Size(0, 0);
            this.startProcessLayoutItem.TextVisible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(827, 886);
            this.Controls.Add(this.progressLayoutControl);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.operationPanel);
            this.Controls.Add(this.fileButtonsPanel);
            this.Controls.Add(this.filesLayoutControl);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PDFSizeReduction";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new EventHandler(this.MainForm_Load);
            this.Shown += new EventHandler(this.OnBrowserLoad);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.settingsTabControl.ResumeLayout(false);
            this.optimizationTabPage.ResumeLayout(false);
            this.optimizationPanel.ResumeLayout(false);
            this.procedureGroupBox.ResumeLayout(false);
            this.procedureGroupBox.PerformLayout();
            this.fontsGroupBox.ResumeLayout(false);
            this.fontsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.fontsResolutionUpDown)).EndInit();
            this.downsampleGroupBox.ResumeLayout(false);
            this.downsampleGroupBox.PerformLayout();
            ((ISupportInitialize)(this.downsampleHeightUpDown)).EndInit();
            ((ISupportInitialize)(this.downsampleResolutionUpDown)).EndInit();
            this.indexedGroupBox.ResumeLayout(false);
            this.indexedGroupBox.PerformLayout();
            ((ISupportInitialize)(this.indexedHeightUpDown)).EndInit();
            ((ISupportInitialize)(this.indexedResolutionUpDown)).EndInit();
            this.recompressGroupBox.ResumeLayout(false);
            this.recompressGroupBox.PerformLayout();
            ((ISupportInitialize)(this.recompressHeightUpDown)).EndInit();
            ((ISupportInitialize)(this.recompressResolutionUpDown)).EndInit();
            this.invisibleTextTabPage.ResumeLayout(false);
            this.invisibleTextPanel.ResumeLayout(false);
            this.invisibleTextPanel.PerformLayout();
            this.metadataTabPage.ResumeLayout(false);
            this.metadataPanel.ResumeLayout(false);
            this.metadataPanel.PerformLayout();
            this.filesTabPage.ResumeLayout(false);
            this.filesPanel.ResumeLayout(false);
            this.filesPanel.PerformLayout();
            ((ISupportInitialize)(this.filesLayoutControl)).EndInit();
            ((Control)(this.filesLayoutControl)).ResumeLayout(false);
            ((ISupportInitialize)(this.allFilesCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.filesListBox)).EndInit();
            ((ISupportInitialize)(this.folderTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.filesLayoutGroup)).EndInit();
            ((ISupportInitialize)(this.folderLayoutItem)).EndInit();
            ((ISupportInitialize)(this.filesEmptySpaceItem)).EndInit();
            ((ISupportInitialize)(this.selectFolderLayoutItem)).EndInit();
            ((ISupportInitialize)(this.filesListLayoutItem)).EndInit();
            ((ISupportInitialize)(this.addFilesLayoutItem)).EndInit();
            ((ISupportInitialize)(this.saveListLayoutItem)).EndInit();
            ((ISupportInitialize)(this.addDirectoryLayoutItem)).EndInit();
            ((ISupportInitialize)(this.saveCopyLayoutItem)).EndInit();
            ((ISupportInitialize)(this.allFilesLayoutItem)).EndInit();
            ((ISupportInitialize)(this.moveDownLayoutItem)).EndInit();
            ((ISupportInitialize)(this.moveUpLayoutItem)).EndInit();
            ((ISupportInitialize)(this.messagesListBox)).EndInit();
            ((ISupportInitialize)(this.progressLayoutControl)).EndInit();
            ((Control)(this.progressLayoutControl)).ResumeLayout(false);
            ((ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((ISupportInitialize)(this.progressLayoutGroup)).EndInit();
            ((ISupportInitialize)(this.progressBarLayoutItem)).EndInit();
            ((ISupportInitialize)(this.messagesLayoutItem)).EndInit();
            ((ISupportInitialize)(this.mainProcessLayoutItem)).EndInit();
            ((ISupportInitialize)(this.cancelLayoutItem)).EndInit();
            ((ISupportInitialize)(this.progressMessageLayoutItem)).EndInit();
            ((ISupportInitialize)(this.browserLayoutItem)).EndInit();
            ((ISupportInitialize)(this.operationRadioGroup.Properties)).EndInit();
            ((ISupportInitialize)(this.operationLayoutControl)).EndInit();
            ((Control)(this.operationLayoutControl)).ResumeLayout(false);
            ((ISupportInitialize)(this.operationLayoutGroup)).EndInit();
            ((ISupportInitialize)(this.operationLayoutItem)).EndInit();
            this.settingsPanel.ResumeLayout(false);
            this.operationPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.spareProgressBarLayoutItem)).EndInit();
            ((ISupportInitialize)(this.spareMainProcessLayoutItem)).EndInit();
            ((ISupportInitialize)(this.startProcessLayoutItem)).EndInit();
            ((ISupportInitialize)(this.maxInaccuracyUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.OpenFileDialog sourceFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TabControl settingsTabControl;
        private System.Windows.Forms.TabPage optimizationTabPage;
        private System.Windows.Forms.Panel optimizationPanel;
        private System.Windows.Forms.GroupBox procedureGroupBox;
        private System.Windows.Forms.CheckBox fontsOptimizationBeforeCheckBox;
        private System.Windows.Forms.GroupBox fontsGroupBox;
        private System.Windows.Forms.Label fontsResolutionLabel;
        private System.Windows.Forms.NumericUpDown fontsResolutionUpDown;
        private System.Windows.Forms.CheckBox optimizeBeforeCheckBox;
        private System.Windows.Forms.CheckBox removeUnusedCheckBox;
        private System.Windows.Forms.CheckBox showPreviewCheckBox;
        private System.Windows.Forms.GroupBox downsampleGroupBox;
        private System.Windows.Forms.TextBox logTextBox;
        private System.Windows.Forms.Label downsampleHeightLabel;
        private System.Windows.Forms.NumericUpDown downsampleHeightUpDown;
        private System.Windows.Forms.Label downsampleWidthLabel;
        private System.Windows.Forms.NumericUpDown downsampleResolutionUpDown;
        private System.Windows.Forms.Button downsampleSelectedButton;
        private System.Windows.Forms.CheckBox downsampleEnabledCheckBox;
        private System.Windows.Forms.ComboBox downsampleComboBox;
        private System.Windows.Forms.CheckBox downsampleCheckBox;
        private System.Windows.Forms.GroupBox indexedGroupBox;
        private System.Windows.Forms.Label indexedHeightLabel;
        private System.Windows.Forms.NumericUpDown indexedHeightUpDown;
        private System.Windows.Forms.Label indexedWidthLabel;
        private System.Windows.Forms.NumericUpDown indexedResolutionUpDown;
        private System.Windows.Forms.Button indexedSelectedButton;
        private System.Windows.Forms.CheckBox indexedEnabledCheckBox;
        private System.Windows.Forms.ComboBox indexedComboBox;
        private System.Windows.Forms.CheckBox indexedCompressCheckBox;
        private System.Windows.Forms.GroupBox recompressGroupBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label recompressHeightLabel;
        private System.Windows.Forms.NumericUpDown recompressHeightUpDown;
        private System.Windows.Forms.Label recompressWidthLabel;
        private System.Windows.Forms.NumericUpDown recompressResolutionUpDown;
        private System.Windows.Forms.Button recompressSelectedButton;
        private System.Windows.Forms.CheckBox recompressEnabledCheckBox;
        private System.Windows.Forms.ComboBox recompressComboBox;
        private System.Windows.Forms.CheckBox recompressDownsampleCheckBox;
        private System.Windows.Forms.TabPage invisibleTextTabPage;
        private System.Windows.Forms.Panel invisibleTextPanel;
        private System.Windows.Forms.CheckBox removeTextLayersCheckBox;
        private System.Windows.Forms.CheckBox addRecognizedTextCheckBox;
        private System.Windows.Forms.CheckBox removeInvisibleTextCheckBox;
        private System.Windows.Forms.TabPage metadataTabPage;
        private System.Windows.Forms.Panel metadataPanel;
        private System.Windows.Forms.CheckBox producerSetCheckBox;
        private System.Windows.Forms.CheckBox subjectSetCheckBox;
        private System.Windows.Forms.CheckBox producerEmptyCheckBox;
        private System.Windows.Forms.CheckBox subjectEmptyCheckBox;
        private System.Windows.Forms.CheckBox titleFileNameCheckBox;
        private System.Windows.Forms.CheckBox creatorEmptyCheckBox;
        private System.Windows.Forms.CheckBox keywordsEmptyCheckBox;
        private System.Windows.Forms.CheckBox authorEmptyCheckBox;
        internal System.Windows.Forms.CheckBox removeMetadataCheckBox;
        private System.Windows.Forms.CheckBox dateEmptyCheckBox;
        private System.Windows.Forms.CheckBox creatorSetCheckBox;
        private System.Windows.Forms.CheckBox dateSetCheckBox;
        private System.Windows.Forms.CheckBox modifiedEmptyCheckBox;
        private System.Windows.Forms.CheckBox modifiedNowCheckBox;
        private System.Windows.Forms.CheckBox authorSetCheckBox;
        private System.Windows.Forms.CheckBox keywordsSetCheckBox;
        private System.Windows.Forms.TabPage filesTabPage;
        private System.Windows.Forms.Panel filesPanel;
        private System.Windows.Forms.Label pdfVersionLabel;
        private System.Windows.Forms.CheckBox copyAfterDeleteCheckBox;
        private System.Windows.Forms.Label filesLabel;
        private System.Windows.Forms.CheckBox addSuffixCheckBox;
        private System.Windows.Forms.ComboBox pdfVersionComboBox;
        private System.Windows.Forms.CheckedListBox tabCheckList;
        private DevExpress.XtraLayout.LayoutControl filesLayoutControl;
        private DevExpress.XtraEditors.SimpleButton moveUpButton;
        private DevExpress.XtraEditors.SimpleButton moveDownButton;
        private DevExpress.XtraEditors.CheckEdit allFilesCheckEdit;
        private DevExpress.XtraEditors.SimpleButton saveCopyButton;
        private DevExpress.XtraEditors.SimpleButton addDirectoryButton;
        private DevExpress.XtraEditors.SimpleButton saveListButton;
        private DevExpress.XtraEditors.SimpleButton addFilesButton;
        private DevExpress.XtraEditors.ListBoxControl filesListBox;
        private DevExpress.XtraEditors.SimpleButton selectFolderButton;
        private DevExpress.XtraEditors.TextEdit folderTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup filesLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem folderLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem filesEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem selectFolderLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem filesListLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem addFilesLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem saveListLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem addDirectoryLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem saveCopyLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem allFilesLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem moveDownLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem moveUpLayoutItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevExpress.XtraEditors.ListBoxControl messagesListBox;
        private DevExpress.XtraLayout.LayoutControl progressLayoutControl;
        private System.Windows.Forms.WebBrowser browserView;
        internal DevExpress.XtraEditors.LabelControl lblProgress_Message;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton mainProcessButton;
        private DevExpress.XtraEditors.SimpleButton startProcessButton;
        internal DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraLayout.LayoutControlGroup progressLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem progressBarLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem messagesLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem mainProcessLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem progressMessageLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem browserLayoutItem;
        private DevExpress.XtraEditors.RadioGroup operationRadioGroup;
        private DevExpress.XtraLayout.LayoutControl operationLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup operationLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem operationLayoutItem;
        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.Panel operationPanel;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.TabPage documentTabPage;
        private System.Windows.Forms.Panel documentPanel;
        private System.Windows.Forms.TabPage imagesTabPage;
        private System.Windows.Forms.Panel imagesPanel;
        private System.Windows.Forms.Label maxInaccuracyLabel;
        private System.Windows.Forms.NumericUpDown maxInaccuracyUpDown;
        private System.Windows.Forms.TabPage flateTabPage;
        private System.Windows.Forms.Panel flatePanel;
        private System.Windows.Forms.GroupBox formatGroupBox;
        private System.Windows.Forms.CheckBox compressedXrefCheckBox;
        private System.Windows.Forms.CheckBox textFormatCheckBox;
        private System.Windows.Forms.ComboBox fileNameModeComboBox;
        private System.Windows.Forms.CheckBox openOutputFolderCheckBox;
        private System.Windows.Forms.FlowLayoutPanel fileButtonsPanel;
        private System.Windows.Forms.CheckBox subsetFontsCheckBox;
        private System.Windows.Forms.CheckBox removeThumbnailsCheckBox;
        private System.Windows.Forms.CheckBox removeEmbeddedFilesCheckBox;
        private System.Windows.Forms.CheckBox removeDocumentInformationCheckBox;
        private System.Windows.Forms.CheckBox removeBookmarksCheckBox;
        private System.Windows.Forms.CheckBox removeInvalidBookmarksCheckBox;
        private System.Windows.Forms.CheckBox removeAnnotationsCheckBox;
        private System.Windows.Forms.CheckBox removeInvalidLinksCheckBox;
        private System.Windows.Forms.CheckBox removeUnusedPagesCheckBox;
        private System.Windows.Forms.CheckBox removeUnusedNamesCheckBox;
        private System.Windows.Forms.CheckBox removeUnusedNamedResourcesCheckBox;
        private System.Windows.Forms.CheckBox removeDuplicateResourcesCheckBox;
        private System.Windows.Forms.CheckBox cleanupContentStreamsCheckBox;
        private System.Windows.Forms.CheckBox removeInteractiveFormCheckBox;
        private System.Windows.Forms.CheckBox removeStructureTreeCheckBox;
        private System.Windows.Forms.CheckBox detectBlackWhiteCheckBox;
        private System.Windows.Forms.CheckBox detectGrayscaleCheckBox;
        private System.Windows.Forms.CheckBox detectBitonalCheckBox;
        private System.Windows.Forms.CheckBox detectIndexed8CheckBox;
        private System.Windows.Forms.CheckBox recompressFlateCheckBox;
        private System.Windows.Forms.CheckBox flateInsteadLzwCheckBox;
        private System.Windows.Forms.CheckBox flateInsteadNoneCheckBox;
        private System.Windows.Forms.Button addFoldersButton;
        private System.Windows.Forms.Button folderTreeButton;
        private System.Windows.Forms.Button removeFileButton;
        private System.Windows.Forms.Button clearFilesButton;
        private System.Windows.Forms.Button openOutputFolderButton;
        private DevExpress.XtraLayout.LayoutControlItem spareProgressBarLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem spareMainProcessLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem startProcessLayoutItem;
    }
}
