using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDFSizeReduction.Data;

namespace PDFSizeReduction.Etc_1.Folder_Browser
{
    /// <summary>
    /// A folder tree with check boxes: the PDFs of the checked folders join the main form's list.
    /// The checked folders are kept in the data folder and checked again the next time.
    /// </summary>
    public class frmFolder_Browser_Checked : Form
    {
        private readonly MainForm main_form;
        private readonly FolderTree folderTree;
        private readonly Button btnAdd;
        private readonly Button btnCancel;

        public frmFolder_Browser_Checked(MainForm main_form)
        {
            this.main_form = main_form;
            Text = "Folder Tree";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 450);
            folderTree = new FolderTree();
            btnAdd = new Button { Text = "Add", DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnAdd);
            Controls.Add(folderTree);
            Controls.Add(buttons);
            AcceptButton = btnAdd;
            CancelButton = btnCancel;
            btnAdd.Click += btnAdd_Click;
            Load += Form_Load;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            string saved = Program_Settings._Temp_SelectedFolder_PathFilename;
            if (saved != null && File.Exists(saved))
            {
                folderTree.CheckPaths(File.ReadAllLines(saved));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Add_CheckedFolders();
        }

        /// <summary>Adds the PDFs directly inside each checked folder to the main form's list.</summary>
        public void Add_CheckedFolders()
        {
            string[] folders = folderTree.CheckedPaths.ToArray();
            foreach (string folder in folders)
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    if (main_form.Is_TransformableFile(file))
                    {
                        main_form._SrcPDF_PathFilename.Add(file);
                    }
                }
            }
            main_form.Output_SrcPDF_PathFilename_ToListbox();
            string saved = Program_Settings._Temp_SelectedFolder_PathFilename;
            if (saved != null && Directory.Exists(Path.GetDirectoryName(saved)))
            {
                File.WriteAllLines(saved, folders);
            }
        }
    }
}
