using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PDFSizeReduction.Etc_1.Folder_Browser
{
    /// <summary>A folder tree with check boxes whose children are read when a folder is expanded.</summary>
    public class FolderTree : TreeView
    {
        public FolderTree()
        {
            CheckBoxes = true;
            Dock = DockStyle.Fill;
            foreach (string drive in Directory.GetLogicalDrives())
            {
                Nodes.Add(CreateNode(drive, drive));
            }
        }

        /// <summary>The paths of the checked folders.</summary>
        public List<string> CheckedPaths
        {
            get
            {
                List<string> paths = new List<string>();
                Collect(Nodes, paths);
                return paths;
            }
        }

        /// <summary>Expands the tree down to each path and checks it.</summary>
        public void CheckPaths(IEnumerable<string> paths)
        {
            foreach (string path in paths.Where(Directory.Exists))
            {
                TreeNodeCollection level = Nodes;
                TreeNode found = null;
                foreach (TreeNode node in level.Cast<TreeNode>().Where(n => path.StartsWith((string)n.Tag, StringComparison.Ordinal)))
                {
                    found = Find(node, path);
                    if (found != null)
                    {
                        break;
                    }
                }
                if (found != null)
                {
                    found.Checked = true;
                }
            }
        }

        private TreeNode Find(TreeNode node, string path)
        {
            if (string.Equals(((string)node.Tag).TrimEnd(Path.DirectorySeparatorChar), path.TrimEnd(Path.DirectorySeparatorChar), StringComparison.Ordinal))
            {
                return node;
            }
            node.Expand();
            foreach (TreeNode child in node.Nodes)
            {
                string childPath = (string)child.Tag;
                if (childPath != null && path.StartsWith(childPath, StringComparison.Ordinal))
                {
                    TreeNode found = Find(child, path);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        private static void Collect(TreeNodeCollection nodes, List<string> paths)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node.Tag != null)
                {
                    paths.Add((string)node.Tag);
                }
                Collect(node.Nodes, paths);
            }
        }

        private static TreeNode CreateNode(string text, string path)
        {
            TreeNode node = new TreeNode(text) { Tag = path };
            // A placeholder child shows the expand mark until the folder is read.
            node.Nodes.Add(new TreeNode());
            return node;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            TreeNode node = e.Node;
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
            {
                node.Nodes.Clear();
                try
                {
                    foreach (string folder in Directory.GetDirectories((string)node.Tag).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    {
                        node.Nodes.Add(CreateNode(Path.GetFileName(folder), folder));
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
