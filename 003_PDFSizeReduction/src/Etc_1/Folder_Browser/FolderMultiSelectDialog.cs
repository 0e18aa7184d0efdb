using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDFSizeReduction.Etc_1.Folder_Browser
{
    /// <summary>A folder dialog that can select several folders at once.</summary>
    public class FolderMultiSelectDialog : IDisposable
    {
        public FolderMultiSelectDialog()
        {
            SelectedPaths = new string[0];
        }

        public string Title { get; set; }

        /// <summary>Whether several folders may be checked; otherwise the selected folder is taken.</summary>
        public bool Multiselect { get; set; }

        public string[] SelectedPaths { get; private set; }

        public DialogResult ShowDialog()
        {
            using (Form form = new Form())
            using (FolderTree tree = new FolderTree())
            {
                form.Text = Title;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(400, 450);
                tree.CheckBoxes = Multiselect;
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(tree);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (Multiselect)
                    {
                        SelectedPaths = tree.CheckedPaths.ToArray();
                    }
                    else
                    {
                        SelectedPaths = tree.SelectedNode != null && tree.SelectedNode.Tag != null
                            ? new[] { (string)tree.SelectedNode.Tag } : new string[0];
                    }
                }
                return result;
            }
        }

        public void Dispose()
        {
        }
    }
}
