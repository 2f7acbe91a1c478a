using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Domino;
using vsoftware_comman_api;

namespace melneBex
{
    /// <summary>
    /// The main window: a tree with one root per source database and its folders below it, all
    /// checked, and a button that opens the merge dialog on them.
    /// </summary>
    public class melneBex : Form
    {
        private readonly NotesSession notesSession = new NotesSession();
        private readonly List<sourceFileList> sourceFileListData = new List<sourceFileList>();
        private readonly Product product = new Product { pd_title = "melneBex" };
        private readonly TreeView treeView = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
        private readonly Button buttonMerge = new Button { Text = "Merge NSF Files", Dock = DockStyle.Bottom, Height = 34 };

        public melneBex(string[] nsfFiles)
        {
            Text = product.pd_title;
            ClientSize = new System.Drawing.Size(480, 420);
            Controls.Add(treeView);
            Controls.Add(buttonMerge);
            buttonMerge.Click += (s, e) => CreateMergeOptions().ShowDialog(this);

            foreach (string nsfFile in nsfFiles)
            {
                NotesDatabase database = notesSession.GetDatabase("", nsfFile, false);
                TreeNode root = treeView.Nodes.Add(nsfFile);
                root.Checked = true;
                var source = new sourceFileList { FilePath = nsfFile, notesDatabase = database, exporter = new NotesDXLExporter(), FolderList = new List<clsFolderList>() };
                foreach (NotesView view in ((object[])database.Views).Cast<NotesView>())
                {
                    TreeNode node = root.Nodes.Add(view.Name);
                    node.Checked = true;
                    source.FolderList.Add(new clsFolderList { TreeNode = node, FullPath = view.Name });
                }
                sourceFileListData.Add(source);
            }
            treeView.ExpandAll();
        }

        /// <summary>The merge dialog with its inputs set, as the button opens it.</summary>
        public MergeOptions CreateMergeOptions()
        {
            return new MergeOptions
            {
                treeView = treeView,
                sourceFileListData = sourceFileListData,
                currentNotesSession = notesSession,
                pd = product,
                tempPath = Path.GetTempPath(),
                MailBoxRecovery = this
            };
        }
    }
}
