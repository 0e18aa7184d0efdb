/*
 * Shows a report dialog listing each original file beside its reduced copy, with both sizes and
 * the percentage saved. The constructor stores the two path lists, and Load builds one row per
 * index pair and binds those rows to the grid. Shown then spreads the grid width over the five
 * columns. The buttons open the reduced files' folder, show a print preview or close the dialog
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace PDFSizeReduction.Report
{
	public class frmReport_SizeReduction : Form
	{
		private BindingList<Data_SizeReduction> reportRows;

		private List<string> originalFiles;

		private List<string> reducedFiles;

		private List<double> originalSizes;

		private List<double> reducedSizes;

		private IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl;

		private DevExpress.XtraGrid.GridControl gridControl;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView;

		private DevExpress.XtraGrid.Columns.GridColumn colOriginalFile;

		private DevExpress.XtraGrid.Columns.GridColumn colReducedFile;

		private DevExpress.XtraGrid.Columns.GridColumn colOriginalSize;

		private DevExpress.XtraGrid.Columns.GridColumn colReducedSize;

		private DevExpress.XtraGrid.Columns.GridColumn colReduction;

		private DevExpress.XtraLayout.LayoutControlGroup layoutRootGroup;

		private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;

		private DevExpress.XtraEditors.LabelControl labelSummary;

		private DevExpress.XtraLayout.LayoutControlItem layoutItemLabel;

		private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabel;

		private DevExpress.XtraEditors.SimpleButton btnPrint;

		private DevExpress.XtraEditors.SimpleButton btnOk;

		private DevExpress.XtraEditors.SimpleButton btnOpenFolder;

		/// <summary>
		/// The two lists are kept by reference and read only in Load and the folder button, so
		/// entry i of each list must be the same file before and after reduction.
		/// </summary>
		public frmReport_SizeReduction(List<string> ori_pdf_pathfilename, List<string> dest_pdf_pathfilename)
		{
			reportRows = new BindingList<Data_SizeReduction>();
			originalSizes = new List<double>();
			reducedSizes = new List<double>();
			InitializeComponent();
			originalFiles = ori_pdf_pathfilename;
			reducedFiles = dest_pdf_pathfilename;
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// Rows are built before binding, so the grid receives a filled list.
			LoadReport();
			gridControl.DataSource = reportRows;
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			ResizeColumns();
		}

		private void btnOpenFolder_Click(object sender, EventArgs e)
		{
			// Uses the folder of the first reduced file, so it throws if that list is empty.
			Process.Start(Path.GetDirectoryName(reducedFiles[0]) + StringTable.Lookup.hsXfo2dyj5(8156));
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (gridControl.IsPrintingAvailable)
			{
				gridControl.ShowRibbonPrintPreview();
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
		}

		private void hyperlinkLabel_Click(object sender, EventArgs e)
		{
			Process.Start(StringTable.Lookup.hsXfo2dyj5(18218));
		}

		private void LoadReport()
		{
			// Loops over the original list and indexes the reduced list with the same i, so the
			// reduced list needs at least as many entries. FileInfo.Length throws for a missing
			// file, which stops the load.
			for (int i = 0; i < originalFiles.Count; i++)
			{
				string originalPath = originalFiles[i];
				string reducedPath = reducedFiles[i];
				long originalSize = GetFileSize(originalPath);
				string originalSizeText = FormatFileSize(originalSize);
				long reducedSize = GetFileSize(reducedPath);
				string reducedSizeText = FormatFileSize(reducedSize);
				string reduction = GetReductionPercent(originalSize, reducedSize) + StringTable.Lookup.hsXfo2dyj5(18540);
				Data_SizeReduction item = new Data_SizeReduction(originalPath, reducedPath, originalSizeText, reducedSizeText, reduction);
				reportRows.Add(item);
			}
		}

		private void ResizeColumns()
		{
			// The five percentages add up to 100.
			SetColumnWidth(gridView, 0, 30);
			SetColumnWidth(gridView, 1, 30);
			SetColumnWidth(gridView, 2, 13);
			SetColumnWidth(gridView, 3, 13);
			SetColumnWidth(gridView, 4, 14);
		}

		private void SetColumnWidth(DevExpress.XtraGrid.Views.Grid.GridView view, int columnIndex, int percent)
		{
			// The total is summed again on every call, so it includes widths set by earlier calls.
			// With a total of 960 and percent 30, the column gets (int)(28800)/100 = 288.
			float totalWidth = 0f;
			foreach (DevExpress.XtraGrid.Columns.GridColumn visibleColumn in view.VisibleColumns)
			{
				totalWidth += visibleColumn.VisibleWidth;
			}
			view.VisibleColumns[columnIndex].Width = (int)(totalWidth * percent) / 100;
		}

		private long GetFileSize(string path)
		{
			FileInfo fileInfo = new FileInfo(path);
			return fileInfo.Length;
		}

		private string FormatFileSize(double bytes)
		{
			string result = StringTable.Lookup.hsXfo2dyj5(18546);
			// Thresholds are 1024³, 1024² and 1024. For example, 1,572,864 bytes reaches the
			// second tier and gives 1.5 with that tier's suffix. Zero or negative sizes keep the
			// starting text.
			if (bytes >= 1073741824.0)
			{
				result = string.Format(StringTable.Lookup.hsXfo2dyj5(18564), Math.Round(bytes / 1073741824.0, 1)) + StringTable.Lookup.hsXfo2dyj5(18586);
			}
			else if (bytes >= 1048576.0)
			{
				result = string.Format(StringTable.Lookup.hsXfo2dyj5(18564), Math.Round(bytes / 1048576.0, 1)) + StringTable.Lookup.hsXfo2dyj5(18596);
			}
			else if (bytes >= 1024.0)
			{
				result = string.Format(StringTable.Lookup.hsXfo2dyj5(18564), Math.Round(bytes / 1024.0, 1)) + StringTable.Lookup.hsXfo2dyj5(18606);
			}
			else if (bytes > 0.0 && bytes < 1024.0)
			{
				result = bytes.ToString() + StringTable.Lookup.hsXfo2dyj5(18616);
			}
			return result;
		}

		private float GetReductionPercent(double size_ori, double size)
		{
			// Size 400 from 1000 gives 100 − 40 = 60.0. A zero original size gives an infinite or
			// NaN result, not an exception, because the math is done in double.
			return (float)Math.Round(100.0 - size / size_ori * 100.0, 1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_SizeReduction));
			layoutControl = new DevExpress.XtraLayout.LayoutControl();
			labelSummary = new DevExpress.XtraEditors.LabelControl();
			gridControl = new DevExpress.XtraGrid.GridControl();
			gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			colOriginalFile = new DevExpress.XtraGrid.Columns.GridColumn();
			colReducedFile = new DevExpress.XtraGrid.Columns.GridColumn();
			colOriginalSize = new DevExpress.XtraGrid.Columns.GridColumn();
			colReducedSize = new DevExpress.XtraGrid.Columns.GridColumn();
			colReduction = new DevExpress.XtraGrid.Columns.GridColumn();
			layoutRootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
			layoutItemLabel = new DevExpress.XtraLayout.LayoutControlItem();
			hyperlinkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
			btnPrint = new DevExpress.XtraEditors.SimpleButton();
			btnOk = new DevExpress.XtraEditors.SimpleButton();
			btnOpenFolder = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView)
				.BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutRootGroup).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutItemGrid).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutItemLabel).BeginInit();
			SuspendLayout();
			layoutControl.Controls.Add(labelSummary);
			layoutControl.Controls.Add(gridControl);
			layoutControl.Dock = System.Windows.Forms.DockStyle.Top;
			layoutControl.Location = new System.Drawing.Point(0, 0);
			layoutControl.Name = StringTable.Lookup.hsXfo2dyj5(13586);
			layoutControl.Root = layoutRootGroup;
			layoutControl.Size = new System.Drawing.Size(984, 392);
			layoutControl.TabIndex = 0;
			layoutControl.Text = StringTable.Lookup.hsXfo2dyj5(13586);
			labelSummary.Location = new System.Drawing.Point(12, 366);
			labelSummary.Name = StringTable.Lookup.hsXfo2dyj5(18632);
			labelSummary.Size = new System.Drawing.Size(294, 14);
			labelSummary.StyleController = layoutControl;
			labelSummary.TabIndex = 5;
			labelSummary.Text = StringTable.Lookup.hsXfo2dyj5(18662);
			gridControl.Location = new System.Drawing.Point(12, 12);
			gridControl.MainView = gridView;
			gridControl.Name = StringTable.Lookup.hsXfo2dyj5(18736);
			gridControl.Size = new System.Drawing.Size(960, 350);
			gridControl.TabIndex = 4;
			gridControl.ViewCollection.AddRange(
				new DevExpress.XtraGrid.Views.Base.BaseView[1]
				{
					gridView
				});
			gridView.Columns.AddRange(
				new DevExpress.XtraGrid.Columns.GridColumn[5]
				{
					colOriginalFile,
					colReducedFile,
					colOriginalSize,
					colReducedSize,
					colReduction
				});
			gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
			gridView.GridControl = gridControl;
			gridView.GroupPanelText = StringTable.Lookup.hsXfo2dyj5(18764);
			gridView.Name = StringTable.Lookup.hsXfo2dyj5(18772);
			gridView.OptionsBehavior.Editable = false;
			gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			colOriginalFile.Caption = StringTable.Lookup.hsXfo2dyj5(18794);
			colOriginalFile.FieldName = StringTable.Lookup.hsXfo2dyj5(18816);
			colOriginalFile.Name = StringTable.Lookup.hsXfo2dyj5(18858);
			colOriginalFile.Visible = true;
			colOriginalFile.VisibleIndex = 0;
			colReducedFile.Caption = StringTable.Lookup.hsXfo2dyj5(18884);
			colReducedFile.FieldName = StringTable.Lookup.hsXfo2dyj5(18912);
			colReducedFile.Name = StringTable.Lookup.hsXfo2dyj5(18958);
			colReducedFile.Visible = true;
			colReducedFile.VisibleIndex = 1;
			colOriginalSize.Caption = StringTable.Lookup.hsXfo2dyj5(18984);
			colOriginalSize.FieldName = StringTable.Lookup.hsXfo2dyj5(19006);
			colOriginalSize.Name = StringTable.Lookup.hsXfo2dyj5(19034);
			colOriginalSize.Visible = true;
			colOriginalSize.VisibleIndex = 2;
			colReducedSize.Caption = StringTable.Lookup.hsXfo2dyj5(19060);
			colReducedSize.FieldName = StringTable.Lookup.hsXfo2dyj5(19088);
			colReducedSize.Name = StringTable.Lookup.hsXfo2dyj5(19118);
			colReducedSize.Visible = true;
			colReducedSize.VisibleIndex = 3;
			colReduction.Caption = StringTable.Lookup.hsXfo2dyj5(19144);
			colReduction.FieldName = StringTable.Lookup.hsXfo2dyj5(19154);
			colReduction.Name = StringTable.Lookup.hsXfo2dyj5(19192);
			colReduction.Visible = true;
			colReduction.VisibleIndex = 4;
			layoutRootGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutRootGroup.GroupBordersVisible = false;
			layoutRootGroup.Items.AddRange(
				new DevExpress.XtraLayout.BaseLayoutItem[2]
				{
					layoutItemGrid,
					layoutItemLabel
				});
			layoutRootGroup.Name = StringTable.Lookup.hsXfo2dyj5(14618);
			layoutRootGroup.Size = new System.Drawing.Size(984, 392);
			layoutRootGroup.TextVisible = false;
			layoutItemGrid.Control = gridControl;
			layoutItemGrid.Location = new System.Drawing.Point(0, 0);
			layoutItemGrid.Name = StringTable.Lookup.hsXfo2dyj5(14660);
			layoutItemGrid.Size = new System.Drawing.Size(964, 354);
			layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
			layoutItemGrid.TextVisible = false;
			layoutItemLabel.Control = labelSummary;
			layoutItemLabel.Location = new System.Drawing.Point(0, 354);
			layoutItemLabel.Name = StringTable.Lookup.hsXfo2dyj5(14764);
			layoutItemLabel.Size = new System.Drawing.Size(964, 18);
			layoutItemLabel.TextSize = new System.Drawing.Size(0, 0);
			layoutItemLabel.TextVisible = false;
			hyperlinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			hyperlinkLabel.Location = new System.Drawing.Point(12, 404);
			hyperlinkLabel.Name = StringTable.Lookup.hsXfo2dyj5(19218);
			hyperlinkLabel.Size = new System.Drawing.Size(64, 14);
			hyperlinkLabel.TabIndex = 5;
			hyperlinkLabel.Text = StringTable.Lookup.hsXfo2dyj5(19266);
			hyperlinkLabel.Click += hyperlinkLabel_Click;
			btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnPrint.Location = new System.Drawing.Point(779, 396);
			btnPrint.Name = StringTable.Lookup.hsXfo2dyj5(19284);
			btnPrint.Size = new System.Drawing.Size(95, 34);
			btnPrint.TabIndex = 8;
			btnPrint.Text = StringTable.Lookup.hsXfo2dyj5(19302);
			btnPrint.Click += btnPrint_Click;
			btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnOk.Location = new System.Drawing.Point(880, 396);
			btnOk.Name = StringTable.Lookup.hsXfo2dyj5(19314);
			btnOk.Size = new System.Drawing.Size(95, 34);
			btnOk.TabIndex = 7;
			btnOk.Text = StringTable.Lookup.hsXfo2dyj5(19344);
			btnOk.Click += btnOk_Click;
			btnOpenFolder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnOpenFolder.Location = new System.Drawing.Point(678, 396);
			btnOpenFolder.Name = StringTable.Lookup.hsXfo2dyj5(19352);
			btnOpenFolder.Size = new System.Drawing.Size(95, 34);
			btnOpenFolder.TabIndex = 6;
			btnOpenFolder.Text = StringTable.Lookup.hsXfo2dyj5(15358);
			btnOpenFolder.Click += btnOpenFolder_Click;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(984, 442);
			Controls.Add(btnPrint);
			Controls.Add(btnOk);
			Controls.Add(btnOpenFolder);
			Controls.Add(hyperlinkLabel);
			Controls.Add(layoutControl);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.Lookup.hsXfo2dyj5(16246));
			base.Name = StringTable.Lookup.hsXfo2dyj5(19382);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = StringTable.Lookup.hsXfo2dyj5(19432);
			base.Load += Form_Load;
			base.Shown += Form_Shown;
			((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
			layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutRootGroup).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutItemGrid).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutItemLabel).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}

}
