/*
 * Recompresses PDFs whose first compression saved too little. Detect_Files_ForVerifyCompress
 * compares each original with its output and stores the weak ones in VerifyCompress_PathFilename,
 * which Do_VerifyCompress then reads, so detection must run first. Each stored file is reloaded
 * with image, font and page-content optimization at the best compression level. It is saved to the
 * form's destination path while the form's progress bar advances.
 */
using Syncfusion.Pdf.Parsing;
using System;
using System.IO;
using System.Windows.Forms;

using PDFSizeReduction;
using System.Collections.Generic;
using Syncfusion.Pdf;


namespace PDFSizeReduction.Compress
{
    public class Compress_Verfy
    {
        /// <summary>
        /// Originals whose size dropped by 10% or less, rebuilt on each detection call.
        /// </summary>
        public List<string> VerifyCompress_PathFilename;

        public Compress_Verfy()
        {
            VerifyCompress_PathFilename = new List<string>();
        }

        /// <summary>
        /// Files are paired by index, so dest_pdf_pathfilename needs at least as many entries as
        /// the originals, and each output file must exist for its length to be read.
        /// </summary>
        public void Detect_Files_ForVerifyCompress(List<string> ori_pdf_pathfilename, List<string> dest_pdf_pathfilename)
        {
            string input_file = "";
            string output_file = "";
            long fileSize_Of_ori;
            long fileSize_Of_dest;
            float reduced_rate = 0.0f;

            // Clearing first keeps entries from an earlier run from being compressed again.
            VerifyCompress_PathFilename.Clear();

            for (int i = 0; i < ori_pdf_pathfilename.Count; i++)
            {
                input_file = ori_pdf_pathfilename[i];
                output_file = dest_pdf_pathfilename[i];

                fileSize_Of_ori = AccessFileSize(input_file);
                fileSize_Of_dest = AccessFileSize(output_file);

                reduced_rate = Calculate_ReducedRate_Value(fileSize_Of_ori, fileSize_Of_dest);
                // For example, 1000 to 950 bytes gives 5.0 and is kept, while 1000 to 800 gives
                // 20.0 and is skipped; an output larger than its original gives a negative rate
                // and is kept.
                if (reduced_rate <= 10.0f)
                {
                    VerifyCompress_PathFilename.Add(input_file);
                }
            }
        }

        /// <summary>
        /// 압축 미흡한 pdf 파일 대상으로 추가 압축 처리 수행
        /// </summary>
        public void Do_VerifyCompress(MainForm main_form)
        {
            string output_file = "";
            main_form.progressBarControl1.EditValue = 0;
            main_form.progressBarControl1.Properties.Step = 1;
            main_form.progressBarControl1.Properties.PercentView = true;
            // One step per file, so the bar reaches its maximum after the last file.
            main_form.progressBarControl1.Properties.Maximum = VerifyCompress_PathFilename.Count;
            main_form.progressBarControl1.Properties.Minimum = 0;
            main_form.lblProgress_Message.Text = "str_compress_msg_21";

            for (int i = 0; i < VerifyCompress_PathFilename.Count; i++)
            {
                // Each file has its own try, so a file that fails to load or save is skipped
                // silently and the loop goes on.
                try
                {
                    // 저장할 파일의 full pathfilename 결정
                    output_file = main_form.Determine_SavingPathFilename_OfPDF(VerifyCompress_PathFilename[i], main_form._DestPDF_Path);

                    // PDF 문서 열기
                    using (PdfLoadedDocument document = new PdfLoadedDocument(VerifyCompress_PathFilename[i]))
                    {
                        // PDF 압축 설정
                        PdfCompressionOptions options = new PdfCompressionOptions();
                        options_CompressImages(options);
                        options_OptimizeFont(options);
                        options_OptimizePageContents(options);
                        // The level is set on the document itself, unlike the other settings,
                        // which go into options.
                        doc_PdfCompressionLevel(document);
                        // The metadata choice follows the user's checkbox on the form.
                        check_RemoveMetadata(options, main_form.removeMetadataCheckBox);

                        // PDF 압축 적용
                        document.CompressionOptions = options;

                        // PDF 파일 저장하기
                        document.Save(output_file);
                        document.Close(true);
                    }
                }
                catch
                {

                }
                // Stepping sits outside the try, so failed files still advance the bar.
                main_form.progressBarControl1.PerformStep();
                main_form.progressBarControl1.Update();
            }
        }

        private long AccessFileSize(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            return fi.Length;
        }

        private float Calculate_ReducedRate_Value(double fileSize_Of_ori, double fileSize_Of_dest)
        {
            // Percent saved, rounded to one decimal: 2048 to 1536 bytes gives 100 - 75 = 25.0.
            return (float)Math.Round((100.0 - (fileSize_Of_dest / fileSize_Of_ori * 100.0)), 1);
        }


        #region 압축 옵션과 관련된 메소드
        private void options_CompressImages(PdfCompressionOptions options)
        {
            options.CompressImages = true;

            //change image quality to 70%. Its value ranges from 1 to 100.
            options.ImageQuality = 70;
        }

        //enable option to minimize the font size by removing unused glyphs
        private void options_OptimizeFont(PdfCompressionOptions options)
        {
            options.OptimizeFont = true;
        }

        //enable option to compress the content of pages.
        private void options_OptimizePageContents(PdfCompressionOptions options)
        {
            options.OptimizePageContents = true;
        }
        #endregion

        #region PDF 파일 압축 수준 결정
        private void doc_PdfCompressionLevel(PdfLoadedDocument document)
        {
            document.Compression = PdfCompressionLevel.Best;
        }
        #endregion

        #region PDF 파일 메타데이터 포함 여부 결정
        private void check_RemoveMetadata(PdfCompressionOptions options, CheckBox remove_metadata_checkbox)
        {
            // An indeterminate checkbox matches neither branch and leaves RemoveMetadata at its
            // default.
            if (remove_metadata_checkbox.CheckState == CheckState.Checked) { options.RemoveMetadata = true;  }
            else if (remove_metadata_checkbox.CheckState == CheckState.Unchecked) { options.RemoveMetadata = false; }
        }
        #endregion
    }
}
