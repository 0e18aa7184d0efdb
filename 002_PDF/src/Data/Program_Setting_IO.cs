/*
 * Picks a writable base folder for the program's data files at startup and derives the paths of
 * other data files from it. Process_FolderFile runs the steps in a fixed order. First it probes
 * four candidate roots for write access, which sets the static
 * Program_Setting.Basic_DataFolder_Path. Then it creates that folder and builds the other paths by
 * appending Global names to it, so every derived path depends on the first step. Each probe
 * creates a test folder and writes a test file under its root and reports success only if both
 * work; the test folders are removed afterwards under all four roots.
 */
using System;
using System.IO;
using System.Windows;

namespace 스마트PDF뷰어.Data
{
    public class Program_Setting_IO
    {
        /// <summary>
        /// Order matters: Determine_EtcFolderFile_Path concatenates onto Basic_DataFolder_Path, so
        /// it must run after Check_PermitAuthority_Folder has set that path.
        /// </summary>
        public void Process_FolderFile(MainWindow main_window)
        {
            Check_PermitAuthority_Folder();

            // If creation fails, the error is only shown, and the paths below are still derived
            // from this folder.
            Create_OneFolder(Program_Setting.Basic_DataFolder_Path);

            Determine_EtcFolderFile_Path(main_window);
        }

        /// <summary>
        /// Paths are joined by plain string concatenation, not Path.Combine, so any separator has
        /// to come from the Global names. Besides the static Program_Setting fields, it writes two
        /// fields of the main window's __Check_Eyecover member, so that member must already exist
        /// when this runs.
        /// </summary>
        public void Determine_EtcFolderFile_Path(MainWindow main_window)
        {
            Program_Setting._Last_UpdateTime_PathFilename = Program_Setting.Basic_DataFolder_Path + Global.WATCH_DIFF_EXPORT_FILENAME;

            Program_Setting._No_UpdateAlarm_PathFilename = Program_Setting.Basic_DataFolder_Path + Global.No_Update_Alarm;

            Program_Setting._PreviewPDF_PathFilename = Program_Setting.Basic_DataFolder_Path + Global.Temporary_Preview_PDF;

            main_window.__Check_Eyecover._Adv_Folder = Program_Setting.Basic_DataFolder_Path + Global.Advertisement_Folder;

            main_window.__Check_Eyecover._Last_AdvTime_PathFilename = Program_Setting.Basic_DataFolder_Path + Global.AdvTime_PathFilename;
        }

        /// <summary>
        /// Does nothing when the folder already exists. A creation failure is reported in a message
        /// box with the full exception text and is not rethrown, so callers carry on either way.
        /// </summary>
        public void Create_OneFolder(string creating_folder_path)
        {
            if (!Directory.Exists(creating_folder_path))
            {
                try
                {
                    Directory.CreateDirectory(creating_folder_path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Removes the probe folder named by Global.Program_Setting_ParentFoldername, recursively,
        /// under each of the four candidate roots, whether or not that root passed its probe. Each
        /// delete failure is swallowed, so one locked or forbidden root does not stop the others
        /// from being cleaned.
        /// </summary>
        public void Delete_WritbleTest_FolderFile()
        {
            string temp_folderPathFilename = "";

            temp_folderPathFilename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Global.Program_Setting_ParentFoldername;
            
            if (Directory.Exists(temp_folderPathFilename))
            {
                try
                {
                    Directory.Delete(temp_folderPathFilename, true);
                }
                catch
                {
                }
            }

            temp_folderPathFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Global.Program_Setting_ParentFoldername;
            
            if (Directory.Exists(temp_folderPathFilename))
            {
                try
                {
                    Directory.Delete(temp_folderPathFilename, true);
                }
                catch
                {
                }
            }

            temp_folderPathFilename = Global.PublicDocument_Drive + Global.Program_Setting_ParentFoldername;
            
            if (Directory.Exists(temp_folderPathFilename))
            {
                try
                {
                    Directory.Delete(temp_folderPathFilename, true);
                }
                catch
                {
                }
            }
            
            temp_folderPathFilename = Global.ProgramFolder_Drive + Global.Program_Setting_ParentFoldername;
            
            if (Directory.Exists(temp_folderPathFilename))
            {
                try
                {
                    Directory.Delete(temp_folderPathFilename, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// All four probes run before any decision is made, so each one writes its test folder and
        /// file even when an earlier root will win.
        /// </summary>
        private void Check_PermitAuthority_Folder()
        {
            bool check_programF = Flag_StartDrive_WeCan_WriteFile();

            bool check_localappdata = Flag_LocalAppData_WeCan_WriteFile();

            bool check_Mydocu = Flag_MyDocument_WeCan_WriteFile();

            bool check_d_drive = Flag_D_PublicDocuments_Folder();

            // Roots are taken in fixed priority: program drive, local application data, Documents,
            // then the public documents drive. For example, if only Documents and the public drive
            // pass, Documents is chosen. Each branch cleans up the probe folders before returning.
            if (check_programF == true)
            {
                Program_Setting.Basic_DataFolder_Path = Global.ProgramFolder_Drive + Global.pdf_xml_EnvSetting_FoldrName;

                Delete_WritbleTest_FolderFile();

                return;
            }

            if (check_localappdata == true)
            {
                Program_Setting.Basic_DataFolder_Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) 
                    + Global.pdf_xml_EnvSetting_FoldrName;

                Delete_WritbleTest_FolderFile();

                return;
            }

            if (check_Mydocu == true)
            {
                Program_Setting.Basic_DataFolder_Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) 
                    + Global.pdf_xml_EnvSetting_FoldrName;

                Delete_WritbleTest_FolderFile();

                return;
            }

            if (check_d_drive == true)
            {
                // The chosen root always gets Global.pdf_xml_EnvSetting_FoldrName appended, not
                // the probe folder name, so the data folder and the test folder are different
                // paths.
                Program_Setting.Basic_DataFolder_Path = Global.PublicDocument_Drive + Global.pdf_xml_EnvSetting_FoldrName;

                Delete_WritbleTest_FolderFile();

                return;
            }

            // When no probe passes, the public documents root is used anyway, so
            // Basic_DataFolder_Path is always set; later writes there may still fail.
            Program_Setting.Basic_DataFolder_Path = Global.PublicDocument_Drive + Global.pdf_xml_EnvSetting_FoldrName;

            Delete_WritbleTest_FolderFile();
        }

        /// <summary>
        /// Probes the user's Documents folder in two independent steps, folder then file, and
        /// returns true only when both succeed. The test folder sits at the root plus
        /// Program_Setting_ParentFoldername, and the test file sits at the root plus
        /// write_check_testtxt_Filename. Neither step undoes its work;
        /// Delete_WritbleTest_FolderFile removes the folders later.
        /// </summary>
        private bool Flag_MyDocument_WeCan_WriteFile()
        {
            string folder1_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Global.Program_Setting_ParentFoldername;

            string writting_file_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Global.write_check_testtxt_Filename;

            bool flag_create_folder = false;

            bool flag_create_file = false;

            //폴더 처리부분
            if (Directory.Exists(folder1_path))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_path);

                    // The folder is deleted recursively and then recreated, so a failure of either
                    // the delete or the create marks the folder step as failed.
                    di.Delete(true);
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }
            else if (!Directory.Exists(folder1_path))
            {
                // A missing folder only needs a successful create to pass.
                try
                {
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }

            //파일 처리부분
            if (File.Exists(writting_file_path))
            {
                try
                {
                    FileInfo info = new FileInfo(writting_file_path);

                    if (info.Exists)
                    {
                        // The existing test file is deleted first, so a failed delete also marks
                        // the file step as failed.
                        info.Delete();
                    }

                    // With append set to false, StreamWriter creates the file or truncates it, and
                    // writes one line of Global.write_check_txt_content.
                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }
            else if (!File.Exists(writting_file_path))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }
            
            // Both flags must be true. For example, if the folder is created but the file write
            // throws, the result is false.
            if (flag_create_folder == true)
            {
                if (flag_create_file == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the same two-step probe as Flag_MyDocument_WeCan_WriteFile against the local
        /// application data folder; its result has second priority in Check_PermitAuthority_Folder.
        /// </summary>
        private bool Flag_LocalAppData_WeCan_WriteFile()
        {
            string folder1_path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Global.Program_Setting_ParentFoldername;

            string writting_file_path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Global.write_check_testtxt_Filename;

            bool flag_create_folder = false;

            bool flag_create_file = false;

            //폴더 처리부분
            if (Directory.Exists(folder1_path))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_path);

                    // Delete then recreate, as in the Documents probe, so both rights are
                    // exercised on this root.
                    di.Delete(true);
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }
            else if (!Directory.Exists(folder1_path))
            {
                try
                {
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }

            //파일 처리부분
            if (File.Exists(writting_file_path))
            {
                try
                {
                    FileInfo info = new FileInfo(writting_file_path);

                    if (info.Exists)
                    {
                        info.Delete();
                    }

                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }
            else if (!File.Exists(writting_file_path))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }

            // True only when the folder step and the file step both succeeded on the local
            // application data root.
            if (flag_create_folder == true)
            {
                if (flag_create_file == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the same two-step probe against Global.PublicDocument_Drive. Its result has fourth
        /// priority, and the same root is used as the fallback when every probe fails.
        /// </summary>
        private bool Flag_D_PublicDocuments_Folder()
        {
            string folder1_path = Global.PublicDocument_Drive + Global.Program_Setting_ParentFoldername;

            string writting_file_path = Global.PublicDocument_Drive + Global.write_check_testtxt_Filename;

            bool flag_create_folder = false;

            bool flag_create_file = false;

            //폴더 처리부분
            if (Directory.Exists(folder1_path))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_path);

                    // Any earlier probe folder on this drive is wiped and recreated here; an
                    // exception from either call sets the folder flag to false.
                    di.Delete(true);
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }
            else if (!Directory.Exists(folder1_path))
            {
                try
                {
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }

            //파일 처리부분
            if (File.Exists(writting_file_path))
            {
                try
                {
                    FileInfo info = new FileInfo(writting_file_path);

                    if (info.Exists)
                    {
                        info.Delete();
                    }

                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }
            else if (!File.Exists(writting_file_path))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }

            // True only when both steps succeeded on the public documents root.
            if (flag_create_folder == true)
            {
                if (flag_create_file == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the same two-step probe against Global.ProgramFolder_Drive. Its result has first
        /// priority, so when it passes the other three results are ignored.
        /// </summary>
        private bool Flag_StartDrive_WeCan_WriteFile()
        {
            string folder1_path = Global.ProgramFolder_Drive + Global.Program_Setting_ParentFoldername;

            string writting_file_path = Global.ProgramFolder_Drive + Global.write_check_testtxt_Filename;

            bool flag_create_folder = false;

            bool flag_create_file = false;

            //폴더 처리부분
            if (Directory.Exists(folder1_path))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_path);

                    // Removing and recreating the folder tests delete and create rights on the
                    // program drive in one step.
                    di.Delete(true);
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }
            else if (!Directory.Exists(folder1_path))
            {
                try
                {
                    Directory.CreateDirectory(folder1_path);

                    flag_create_folder = true;
                }
                catch
                {
                    flag_create_folder = false;
                }
            }

            //파일 처리부분
            if (File.Exists(writting_file_path))
            {
                try
                {
                    FileInfo info = new FileInfo(writting_file_path);

                    if (info.Exists)
                    {
                        info.Delete();
                    }

                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }
            else if (!File.Exists(writting_file_path))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(writting_file_path, false))
                    {
                        sw.WriteLine(Global.write_check_txt_content);
                    }

                    flag_create_file = true;
                }
                catch
                {
                    flag_create_file = false;
                }
            }

            // True only when the folder step and the file step both succeeded on the program
            // drive.
            if (flag_create_folder == true)
            {
                if (flag_create_file == true)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
