/*
 * Converts PDF files into one image file per page: paths arrive from a file dialog, a folder scan
 * or drag and drop, and go into mSrcPDF_Files, which Disp_My_mSrcPDF_Files copies into lbSrcPDF in
 * the same order, so list indices match. The radio handlers set mImageType, and the folder button
 * sets both mFolder and the destination text box. Btn_Click_Convert loads each file into one
 * shared PdfViewerControl and exports every page as a BitmapSource. It then hands the array to the
 * Save_* method that matches mImageType, reports progress per file, and lists each result as
 * converted or failed.
 */
using Syncfusion.Licensing;
using Syncfusion.Pdf.Parsing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Syncfusion.Windows.PdfViewer;
using System.Windows.Threading;
using System.Drawing.Imaging;
using System.Drawing;
using PdfiumViewer;

namespace 스마트PDF뷰어.Conversion.PDF_to_Image
{
	/// <summary>
	/// Interaction logic for wndPDFtoImage.xaml
	/// </summary>
	public partial class wndPDFtoImage : Window
	{
		MainWindow parent;

		public wndPDFtoImage(MainWindow main_window)
		{
			InitializeComponent();
			parent = main_window;
		}

		enum OutputFormat
		{
			JPG, PNG, BMP, TIF
		};

		private delegate void SetValueDelegate(DependencyProperty dp, object value);

		/// <summary>
		/// Defaults to JPG, the enum's first member, which agrees with the JPG radio button that
		/// the Loaded handler checks.
		/// </summary>
		OutputFormat mImageType;

		string mFolder = "";
		List<String> mSrcPDF_Files = new List<String>();
		List<System.Drawing.Image> mImages = new List<System.Drawing.Image>();

		System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();

		System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

		void OnWndPDFtoImage_Loaded(object sender, RoutedEventArgs e)
		{
			Drag_and_Drop_Files();

			// The dialog also accepts non-PDF files, and Btn_Click_Add_File adds them without
			// Is_PDF_File; such files fail later during conversion.
			ofd.Filter = "모든파일(*.*)|*.*|PDF파일|*.pdf";
			ofd.FileName = "PDF_File_Name.pdf";
			ofd.Multiselect = true;// 다중파일 선택가능

			btDestTxt_Path.Focus();

			rbJpg.IsChecked = true;
		}

		private void MenuItem_Click(object sender, RoutedEventArgs e)
		{
			if (txtDestPDF_Path.Text != "")
			{
				// Starting a process on a folder path with a trailing backslash opens that folder
				// in the shell.
				Process.Start(txtDestPDF_Path.Text + "\\");
				return;
			}

			if (txtDestPDF_Path.Text == "")
				MessageBox.Show("Please select the destination folder first.", "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
		}

		private void PDFViewer_ContentRendered(object sender, EventArgs e)
		{
		}

		private void Txt_Path_Search_Click(object sender, RoutedEventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// 폴더 경로 가져오기		
				mFolder = folderBrowserDialog.SelectedPath;

				txtDestPDF_Path.Text = mFolder;
			}
		}

		private void Btn_Click_Add_File(object sender, RoutedEventArgs e)
		{
			if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				for (int i = 0; i < ofd.FileNames.Length; i++)
				{
					mSrcPDF_Files.Add(ofd.FileNames[i]);
				}

				Disp_My_mSrcPDF_Files();
			}
		}

		private void Btn_Click_Add_Folder(object sender, RoutedEventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Only the top level of the folder is scanned, and only files with a .pdf
				// extension are kept.
				string[] s2 = Directory.GetFiles(folderBrowserDialog.SelectedPath);

				for (int i = 0; i < s2.Length; i++)
				{
					if (Is_PDF_File(s2[i]) == true)
						mSrcPDF_Files.Add(s2[i]);
				}

				Disp_My_mSrcPDF_Files();
			}
		}

		/// <summary>
		/// Relies on each list box index pointing to the same entry in mSrcPDF_Files, since the
		/// list is rebuilt from it in order.
		/// </summary>
		private void Btn_Click_Delete_File(object sender, RoutedEventArgs e)
		{
			if (lbSrcPDF.Items.Count <= 0)
				return;

			int b_index = lbSrcPDF.SelectedIndex;

			if (b_index < 0)
				return;

			mSrcPDF_Files.RemoveAt(b_index);

			Disp_My_mSrcPDF_Files();

			// Keeps a nearby item selected after the list is rebuilt: with 3 items, deleting index
			// 2 leaves 2 items, so index 1 is selected; deleting the last item sets -1, meaning no
			// selection.
			if (b_index >= lbSrcPDF.Items.Count)
				lbSrcPDF.SelectedIndex = lbSrcPDF.Items.Count - 1;
			else
				lbSrcPDF.SelectedIndex = b_index;
		}

		private void Btn_Click_Delete_All(object sender, RoutedEventArgs e)
		{
			mSrcPDF_Files.Clear();

			Disp_My_mSrcPDF_Files();
		}

		private void Btn_Click_Convert(object sender, RoutedEventArgs e)
		{
			// The check reads the text box, but the output path is built from mFolder; the folder
			// button sets both to the same value.
			if (txtDestPDF_Path.Text == "")
			{
				MessageBox.Show("Please select the destination folder.", "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				btDestTxt_Path.Focus();
				return;
			}

			if (lbSrcPDF.Items.Count <= 0)
			{
				MessageBox.Show("Please add the PDF files to convert.", "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				btAdd_File.Focus();
				return;
			}

			string destTxtFile_Path = "";
			bool bSuccessed = false;

			PdfViewerControl pdfViewerControl = new PdfViewerControl();

			lbResult.Items.Clear();

			progressBar1.Minimum = 0;
			// One progress step per source file, not per page.
			progressBar1.Maximum = mSrcPDF_Files.Count;
			progressBar1.Value = 0;

			double pPos = 0;
			// Binds SetValue to progressBar1 so the Dispatcher call below can set ValueProperty
			// through a delegate.
			SetValueDelegate updatePos = new SetValueDelegate(progressBar1.SetValue);

			for (int i = 0; i < mSrcPDF_Files.Count; i++)
			{
				PdfLoadedDocument loadedDocument = null;
				try
				{
					// Gives a folder path plus the PDF name without extension, for example
					// "report.pdf" with folder "D:\out" gives "D:\out\report"; each Save_* method
					// then appends the page index and extension.
					destTxtFile_Path = Get_Dest_Image_File_Path(mSrcPDF_Files[i], mFolder);

					loadedDocument = new PdfLoadedDocument(mSrcPDF_Files[i]);
					pdfViewerControl.Load(loadedDocument);
					// Page indices are zero-based and the range is inclusive, so this exports
					// every page of the loaded document.
					var images = pdfViewerControl.ExportAsImage(0, loadedDocument.Pages.Count - 1);

					if (images != null)
					{
						if(mImageType == OutputFormat.JPG)
						{
							Save_Jpg_Image(images, destTxtFile_Path);
						}
						else if(mImageType == OutputFormat.PNG)
						{
							Save_PNG_Image(images, destTxtFile_Path);
						}
						else if(mImageType == OutputFormat.BMP)
						{
							Save_Bmg_Image(images, destTxtFile_Path);
						}
						else if(mImageType == OutputFormat.TIF)
						{
							Save_TIF_Image(images, destTxtFile_Path);
						}
					}

					loadedDocument.Dispose();
					loadedDocument = null;

					bSuccessed = true;
				}
				catch
				{
					// Any exception while loading or saving marks only this file as failed, and
					// closes it. The loop then continues with the next file.
					bSuccessed = false;
					if (loadedDocument != null) loadedDocument.Dispose();
				}

				pPos = pPos + 1;

				// Calling Invoke at Background priority from the UI thread lets queued work of
				// higher priority, such as rendering, run first, so the bar can redraw while the
				// loop still holds the thread.
				this.Dispatcher.Invoke(updatePos, DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, pPos });

				if (bSuccessed == true)
					lbResult.Items.Add("Converted : " + destTxtFile_Path);

				if (bSuccessed == false)
					lbResult.Items.Add("Fail : " + destTxtFile_Path);
			}

			// Opens the destination folder once, after all files have been processed.
			if (chkOpen_SavingFolder.IsChecked == true)
				Process.Start(txtDestPDF_Path.Text + "\\");
		}

		private void Btn_Click_Close(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult to true lets a caller that used ShowDialog see that the window
			// closed through this button.
			this.DialogResult = true;
			this.Close();
		}

		private void OnWndPDFtoImage_Activated(object sender, EventArgs e)
		{
		}

		private void OnWndPDFtoImage_LocationChanged(object sender, EventArgs e)
		{
		}

		private void OnWndPDFtoImage_SizeChanged(object sender, SizeChangedEventArgs e)
		{
		}

		private void OnWndPDFtoImage_Closing(object sender, CancelEventArgs e)
		{
		}

		private void Rb_JPG(object sender, RoutedEventArgs e)
		{
			mImageType = OutputFormat.JPG;
		}

		private void Rb_PNG(object sender, RoutedEventArgs e)
		{
			mImageType = OutputFormat.PNG;
		}

		private void Rb_BMP(object sender, RoutedEventArgs e)
		{
			mImageType = OutputFormat.BMP;
		}

		private void Rb_Tiff(object sender, RoutedEventArgs e)
		{
			mImageType = OutputFormat.TIF;
		}

		#region Drag & Drop

		private void Drag_and_Drop_Files()
		{
			lbSrcPDF.AllowDrop = true;

			lbSrcPDF.DragEnter += ListBox_DragEnter;
			lbSrcPDF.Drop += ListBox_Drop;
		}

		/// <summary>
		/// Offers a copy effect only when the drag carries files, so other data shows the no-drop
		/// cursor.
		/// </summary>
		private void ListBox_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effects = DragDropEffects.Copy;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		private void ListBox_Drop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Dropped files that are not PDFs are skipped silently. Duplicates are not
				// checked, so the same path can be listed and converted twice.
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

				foreach (string filename in files)
				{
					if (Is_PDF_File(filename) == true)
						mSrcPDF_Files.Add(filename);
				}

				Disp_My_mSrcPDF_Files();
			}
		}

		#endregion // Drag & Drop

		#region Subroutine & Function

		void Disp_My_mSrcPDF_Files()
		{
			lbSrcPDF.Items.Clear();

			for (int i = 0; i < mSrcPDF_Files.Count; i++)
			{
				lbSrcPDF.Items.Add(mSrcPDF_Files[i]);
			}
		}

		/// <summary>
		/// The extension check ignores case: "a.Pdf" passes, while "a.pdf.txt" and a name with no
		/// extension fail.
		/// </summary>
		private bool Is_PDF_File(string FileName)
		{
			bool tIsPDFFile = false;

			string ext = Path.GetExtension(FileName);

			if (string.Equals(ext, ".PDF", StringComparison.OrdinalIgnoreCase))
				tIsPDFFile = true;

			return tIsPDFFile;
		}

		private string Get_Dest_Image_File_Path(string pSrcPDFPAth, string pDestImageFolder)
		{
			string fileNameWithoutExt = Path.GetFileNameWithoutExtension(pSrcPDFPAth);
			// 파일 이름(확장명 제외)만 반환

			return Path.Combine(pDestImageFolder, fileNameWithoutExt);
		}

		#endregion // Subroutine & Function

		/// <summary>
		/// Writes each page to its own file, named from the base path plus the zero-based page
		/// index, for example "D:\out\report0.png" and "D:\out\report1.png". FileMode.Create
		/// overwrites any existing file of that name.
		/// </summary>
		private void Save_PNG_Image(System.Windows.Media.Imaging.BitmapSource[] pImages, string pDestImagFilePath)
		{
			for (int i = 0; i < pImages.Length; i++)
			{
				BitmapEncoder encoder = new PngBitmapEncoder();
				encoder.Frames.Add(BitmapFrame.Create(pImages[i]));

				using (var fileStream = new System.IO.FileStream(pDestImagFilePath + i.ToString() + ".png", System.IO.FileMode.Create))
				{
					encoder.Save(fileStream);
				}
			}
		}

		/// <summary>
		/// Uses the same per-page naming as the PNG saver, with the ".jpg" extension and the
		/// encoder's default quality.
		/// </summary>
		private void Save_Jpg_Image(System.Windows.Media.Imaging.BitmapSource[] pImages, string pDestImagFilePath)
		{
			for (int i = 0; i < pImages.Length; i++)
			{
				BitmapEncoder encoder = new JpegBitmapEncoder();
				encoder.Frames.Add(BitmapFrame.Create(pImages[i]));

				using (var fileStream = new System.IO.FileStream(pDestImagFilePath + i.ToString() + ".jpg", System.IO.FileMode.Create))
				{
					encoder.Save(fileStream);
				}
			}
		}

		private void Save_Bmg_Image(System.Windows.Media.Imaging.BitmapSource[] pImages, string pDestImagFilePath)
		{
			for (int i = 0; i < pImages.Length; i++)
			{
				BitmapEncoder encoder = new BmpBitmapEncoder();
				encoder.Frames.Add(BitmapFrame.Create(pImages[i]));

				using (var fileStream = new System.IO.FileStream(pDestImagFilePath + i.ToString() + ".bmp", System.IO.FileMode.Create))
				{
					encoder.Save(fileStream);
				}
			}
		}

		/// <summary>
		/// Each page becomes a separate single-frame TIFF with Zip compression, not one multi-page
		/// TIFF.
		/// </summary>
		private void Save_TIF_Image(System.Windows.Media.Imaging.BitmapSource[] pImages, string pDestImagFilePath)
		{
			for (int i = 0; i < pImages.Length; i++)
			{
				TiffBitmapEncoder encoder = new TiffBitmapEncoder();
				encoder.Compression = TiffCompressOption.Zip;

				encoder.Frames.Add(BitmapFrame.Create(pImages[i]));

				using (var fileStream = new System.IO.FileStream(pDestImagFilePath + i.ToString() + ".tif", System.IO.FileMode.Create))
				{
					encoder.Save(fileStream);
				}
			}
		}
	}
}
