using System;
using System.IO;
using System.Windows.Forms;
using PDFSizeReduction.Data;

namespace PDFSizeReduction.Data
{
    public class Program_Setting_IO
    {
        public void Process_FolderFile()
        {
            // Order matters: the data folder path must be chosen before the temp file path is
            // built from it, or that path would be built on an unset or stale folder.
            Decision_BasicDataFolder_OnlyOne_Path();
            // The decision wipes every candidate folder, the chosen one included, so it is made again.
            Create_OneFolder(Program_Settings.Basic_DataFolder_Path);
            Determine_EtcFolderFile_Path();
        }

        /// <summary>
        /// 프로그램 기본 path(폴더+파일) 지정
        /// </summary>
        public void Determine_EtcFolderFile_Path()
        {
            // Lives inside the chosen data folder, so it is only valid after the folder has been
            // decided and recreated.
            Program_Settings._Temp_SelectedFolder_PathFilename = Program_Settings.Basic_DataFolder_Path + "\\SelectedFolder_Temp.dat";
        }

        /// <summary>
        /// 폴더가 존재하지 않으면 생성하기
        /// </summary>
        /// <param name="creating_folder_path"></param>
        public void Create_OneFolder(string creating_folder_path)
        {
            // Failure to create is shown to the user and then ignored; callers get no result
            // telling them whether the folder now exists.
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
        /// 쓰기 가능한 폴더 판단하기 위한 테스트 폴더, 파일을 삭제하여, 폴더 생성 및 파일 쓰기 가능하도록 수정
        /// </summary>
        public void Delete_WritbleTest_FolderFile()
        {
            // Every candidate folder is removed, including the one just chosen as the data folder,
            // so after this call none of the four PDFSizeReduction folders exist until something
            // creates one again.
            string del_test_folder_filename = "";

            // 공통영역 > 로컬 > ... > PDFSizeReduction
            del_test_folder_filename = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PDFSizeReduction";
            if (Directory.Exists(del_test_folder_filename))
            {
                // 폴더 먼저 삭제
                try
                {
                    // Recursive delete: anything stored under this folder is lost. Failures such
                    // as locked files are swallowed and the next candidate is still tried.
                    Directory.Delete(del_test_folder_filename, true);
                }
                catch { }
            }

            // 개인 문서 > ... > PDFSizeReduction
            del_test_folder_filename = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PDFSizeReduction";
            if (Directory.Exists(del_test_folder_filename))
            {
                // 폴더 먼저 삭제
                try
                {
                    Directory.Delete(del_test_folder_filename, true);
                }
                catch { }
            }

            // C: > ... > PDFSizeReduction
            del_test_folder_filename = "C:\\PDFSizeReduction";
            if (Directory.Exists(del_test_folder_filename))
            {
                // 폴더 먼저 삭제
                try
                {
                    Directory.Delete(del_test_folder_filename, true);
                }
                catch { }
            }

            // D: > ... > PDFSizeReduction
            del_test_folder_filename = "D:\\PDFSizeReduction";
            if (Directory.Exists(del_test_folder_filename))
            {
                // 폴더 먼저 삭제
                try
                {
                    Directory.Delete(del_test_folder_filename, true);
                }
                catch { }
            }
        }

        #region 프로그램 폴더 기본 경로 결정
        
        // 기본 폴더는 단 하나만 존재해야 된다. 
        private void Decision_BasicDataFolder_OnlyOne_Path()
        {
            // All four probes always run, regardless of which one succeeds. Each probe deletes its
            // folder with all contents and recreates it, so every candidate location is wiped on
            // every run.
            bool mode_1 = Process_WritableFolder_DDrive_Forced();
            bool mode_2 = Process_WritableFolder_LocalAppData_Forced();
            bool mode_3 = Process_WritableFolder_MyDocuments_Forced();
            bool mode_4 = Process_WritableFolder_TempDrive_Forced();

            // The D: probe is checked first, and on its success the D: folder is chosen.
            if (mode_1)
            {
                Program_Settings.Basic_DataFolder_Path = "D:\\PDFSizeReduction";
                // Each branch wipes all test folders after choosing, so the chosen data folder is
                // left absent; Process_FolderFile creates it again.
                Delete_WritbleTest_FolderFile();
            }
            else
            {
                if (mode_2)
                {
                    Program_Settings.Basic_DataFolder_Path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PDFSizeReduction";
                    Delete_WritbleTest_FolderFile();
                }
                else
                {
                    if (mode_3)
                    {
                        Program_Settings.Basic_DataFolder_Path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PDFSizeReduction";
                        Delete_WritbleTest_FolderFile();
                    }
                    else
                    {
                        if (mode_4)
                        {
                            // The C: probe and the fallback below both pick folders without
                            // re-checking them; the fallback uses Documents even when its probe
                            // failed.
                            Program_Settings.Basic_DataFolder_Path = "C:\\PDFSizeReduction";
                            Delete_WritbleTest_FolderFile();
                        }
                        else
                        {
                            // Reached when no probe passed, so writes to this folder may fail
                            // later.
                            Program_Settings.Basic_DataFolder_Path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PDFSizeReduction";
                            Delete_WritbleTest_FolderFile();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 권장 폴더인  개인문서 폴더가 쓰기 가능한지 테스트하여, 쓰기 불가능하면 false 반환
        /// </summary>
        private bool Process_WritableFolder_MyDocuments_Forced()
        {
            // Probe: the folder counts as writable only if it can be deleted or created (step_1)
            // and a file can be written in it (step_2); both must hold for true.
            string folder1_absolute_path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PDFSizeReduction";

            bool step_1 = false; // 폴더 쓰기 가능(2가지)
            bool step_2 = false; // 파일 쓰기 가능(1가지)

            // 1)
            // 폴더가 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (Directory.Exists(folder1_absolute_path))
            {
                // 폴더 먼저 삭제
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_absolute_path);
                    // An existing folder is deleted with all its contents before being recreated,
                    // so deleting it is part of the test and any stored data in it is lost.
                    di.Delete(true);

                    // 폴더 생성
                    Directory.CreateDirectory(folder1_absolute_path);

                    // 폴더 생성 또는 폴더 수정 상태 설정
                    step_1 = true;
                }
                catch
                {
                    step_1 = false;
                }
            }
            else // 2)
            {
                // Always true in this branch because the outer check already failed.
                if (!Directory.Exists(folder1_absolute_path))
                {
                    // 폴더 생성
                    try
                    {
                        Directory.CreateDirectory(folder1_absolute_path);
                        // 폴더 생성 또는 폴더 수정 상태 설정
                        step_1 = true;
                    }
                    catch
                    {
                        // 폴더 생성 불가
                        step_1 = false;
                    }
                }
            }

            // 파일 생성
            string file_path = folder1_absolute_path + "\\new.txt";

            // 1)
            // 파일이 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (File.Exists(file_path))
            {
                // After the folder was just recreated, the file normally does not exist; this
                // branch covers a folder that could not be recreated.
                try
                {
                    // 기존 파일 존재 => 지우기
                    FileInfo fi = new FileInfo(file_path);
                    // Repeats File.Exists; the file may be removed between the two checks.
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성 => 쓰기 => 닫기
                    using (StreamWriter sw = new StreamWriter(file_path))
                    {
                        // The content is irrelevant; only that the write and close succeed counts.
                        sw.WriteLine("1");
                    }
                    step_2 = true;
                }
                catch
                {
                    step_2 = false;
                }
            }
            else // 2)
            {
                // 파일이 존재하지 않은 경우 => 파일 새로 생성 후, 쓰기 가능여부 점검
                if (!File.Exists(file_path))
                {
                    try
                    {
                        // 파일 생성 => 쓰기 => 닫기
                        using (StreamWriter sw = new StreamWriter(file_path))
                        {
                            sw.WriteLine("1");
                        }
                        step_2 = true;
                    }
                    catch
                    {
                        step_2 = false;
                    }
                }
            }

            // Returns false if either step failed; a failed folder step with a successful file
            // write still yields false.
            if (step_1)
            {
                if (step_2)
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// 폴더 생성 가능한 공통영역 C:\\로 경로 변경하여도 무관
        /// </summary>
        private bool Process_WritableFolder_TempDrive_Forced()
        {
            // Same probe as the Documents one, for a fixed path on drive C:.
            string folder1_absolute_path = "C:\\PDFSizeReduction";

            bool step_1 = false; // 폴더 쓰기 가능(2가지)
            bool step_2 = false; // 파일 쓰기 가능(1가지)

            // 1)
            // 폴더가 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (Directory.Exists(folder1_absolute_path))
            {
                // 폴더 먼저 삭제
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_absolute_path);
                    di.Delete(true);

                    // 폴더 생성
                    Directory.CreateDirectory(folder1_absolute_path);

                    // 폴더 생성 또는 폴더 수정 상태 설정
                    step_1 = true;
                }
                catch
                {
                    step_1 = false;
                }
            }
            else // 2)
            {
                if (!Directory.Exists(folder1_absolute_path))
                {
                    // 폴더 생성
                    try
                    {
                        Directory.CreateDirectory(folder1_absolute_path);
                        // 폴더 생성 또는 폴더 수정 상태 설정
                        step_1 = true;
                    }
                    catch
                    {
                        // 폴더 생성 불가
                        step_1 = false;
                    }
                }
            }

            // 파일 생성
            string file_path = folder1_absolute_path + "\\new.txt";

            // 1)
            // 파일이 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (File.Exists(file_path))
            {
                try
                {
                    // 기존 파일 존재 => 지우기
                    FileInfo fi = new FileInfo(file_path);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성 => 쓰기 => 닫기
                    using (StreamWriter sw = new StreamWriter(file_path))
                    {
                        sw.WriteLine("1");
                    }
                    step_2 = true;
                }
                catch
                {
                    step_2 = false;
                }
            }
            else // 2)
            {
                // 파일이 존재하지 않은 경우 => 파일 새로 생성 후, 쓰기 가능여부 점검
                if (!File.Exists(file_path))
                {
                    try
                    {
                        // 파일 생성 => 쓰기 => 닫기
                        using (StreamWriter sw = new StreamWriter(file_path))
                        {
                            sw.WriteLine("1");
                        }
                        step_2 = true;
                    }
                    catch
                    {
                        step_2 = false;
                    }
                }
            }

            if (step_1)
            {
                if (step_2)
                {
                    return true;
                }
            }

            return false;
        }




        /// <summary>
        /// 로컬 애플리케이션 데이터 폴더가 쓰기 가능한지 테스트하여, 쓰기 불가능하면 false 반환
        /// </summary>
        private bool Process_WritableFolder_LocalAppData_Forced()
        {
            // Same probe as the Documents one, for the per-user local application data folder.
            string folder1_absolute_path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PDFSizeReduction";

            bool step_1 = false; // 폴더 쓰기 가능(2가지)
            bool step_2 = false; // 파일 쓰기 가능(1가지)

            // 1)
            // 폴더가 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (Directory.Exists(folder1_absolute_path))
            {
                // 폴더 먼저 삭제
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_absolute_path);
                    di.Delete(true);

                    // 폴더 생성
                    Directory.CreateDirectory(folder1_absolute_path);

                    // 폴더 생성 또는 폴더 수정 상태 설정
                    step_1 = true;
                }
                catch
                {
                    step_1 = false;
                }
            }
            else // 2)
            {
                if (!Directory.Exists(folder1_absolute_path))
                {
                    // 폴더 생성
                    try
                    {
                        Directory.CreateDirectory(folder1_absolute_path);
                        // 폴더 생성 또는 폴더 수정 상태 설정
                        step_1 = true;
                    }
                    catch
                    {
                        // 폴더 생성 불가
                        step_1 = false;
                    }
                }
            }

            // 파일 생성
            string file_path = folder1_absolute_path + "\\new.txt";

            // 1)
            // 파일이 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (File.Exists(file_path))
            {
                try
                {
                    // 기존 파일 존재 => 지우기
                    FileInfo fi = new FileInfo(file_path);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성 => 쓰기 => 닫기
                    using (StreamWriter sw = new StreamWriter(file_path))
                    {
                        sw.WriteLine("1");
                    }
                    step_2 = true;
                }
                catch
                {
                    step_2 = false;
                }
            }
            else // 2)
            {
                // 파일이 존재하지 않은 경우 => 파일 새로 생성 후, 쓰기 가능여부 점검
                if (!File.Exists(file_path))
                {
                    try
                    {
                        // 파일 생성 => 쓰기 => 닫기
                        using (StreamWriter sw = new StreamWriter(file_path))
                        {
                            sw.WriteLine("1");
                        }
                        step_2 = true;
                    }
                    catch
                    {
                        step_2 = false;
                    }
                }
            }

            if (step_1)
            {
                if (step_2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// D: 드라이브 폴더가 쓰기 가능한지 테스트하여, 쓰기 불가능하면 false 반환
        /// </summary>
        private bool Process_WritableFolder_DDrive_Forced()
        {
            // Same probe as the Documents one, for a fixed path on drive D:; it fails when there
            // is no D: drive.
            string folder1_absolute_path = "D:\\PDFSizeReduction";

            bool step_1 = false; // 폴더 쓰기 가능(2가지)
            bool step_2 = false; // 파일 쓰기 가능(1가지)

            // 1)
            // 폴더가 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (Directory.Exists(folder1_absolute_path))
            {
                // 폴더 먼저 삭제
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folder1_absolute_path);
                    di.Delete(true);

                    // 폴더 생성
                    Directory.CreateDirectory(folder1_absolute_path);

                    // 폴더 생성 또는 폴더 수정 상태 설정
                    step_1 = true;
                }
                catch
                {
                    step_1 = false;
                }
            }
            else // 2)
            {
                if (!Directory.Exists(folder1_absolute_path))
                {
                    // 폴더 생성
                    try
                    {
                        Directory.CreateDirectory(folder1_absolute_path);
                        // 폴더 생성 또는 폴더 수정 상태 설정
                        step_1 = true;
                    }
                    catch
                    {
                        // 폴더 생성 불가
                        step_1 = false;
                    }
                }
            }

            // 파일 생성
            string file_path = folder1_absolute_path + "\\new.txt";

            // 1)
            // 파일이 정상으로 존재하는 경우 => 다시 지우면서 쓰기 가능여부를 재점검
            if (File.Exists(file_path))
            {
                try
                {
                    // 기존 파일 존재 => 지우기
                    FileInfo fi = new FileInfo(file_path);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성 => 쓰기 => 닫기
                    using (StreamWriter sw = new StreamWriter(file_path))
                    {
                        sw.WriteLine("1");
                    }
                    step_2 = true;
                }
                catch
                {
                    step_2 = false;
                }
            }
            else // 2)
            {
                // 파일이 존재하지 않은 경우 => 파일 새로 생성 후, 쓰기 가능여부 점검
                if (!File.Exists(file_path))
                {
                    try
                    {
                        // 파일 생성 => 쓰기 => 닫기
                        using (StreamWriter sw = new StreamWriter(file_path))
                        {
                            sw.WriteLine("1");
                        }
                        step_2 = true;
                    }
                    catch
                    {
                        step_2 = false;
                    }
                }
            }

            if (step_1)
            {
                if (step_2)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

    }
}
