using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using vsoftware_comman_api;
using Xunit;

namespace melneBex.Tests
{
    public class MergeDialogTests
    {
        [Fact]
        public void MainWindowListsDatabasesAndFoldersForTheDialog()
        {
            Ui.Run(() =>
            {
                var s = new Session("A.nsf", "B.nsf");
                TreeView tree = s.Dialog.treeView;
                Assert.Equal(new[] { "A.nsf", "B.nsf" }, tree.Nodes.Cast<TreeNode>().Select(n => Path.GetFileName(n.Text)));
                Assert.Equal(new[] { "Inbox", "Sent" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(s.Dialog.sourceFileListData.SelectMany(f => f.FolderList), f => Assert.True(f.TreeNode.Checked));
                Assert.Equal(new[] { "Inbox", "Archive" }, s.Dialog.sourceFileListData[1].FolderList.Select(f => f.FullPath));
                Assert.Same(tree.Nodes[1].Nodes[1], s.Dialog.sourceFileListData[1].FolderList[1].TreeNode);
                Assert.NotNull(s.Dialog.currentNotesSession);
                Assert.Same(s.Main, s.Dialog.MailBoxRecovery);
                Assert.Null(s.Dialog.SoftwareAs);
            });
        }

        [Fact]
        public void DialogOpensWithFourOptionsAllCheckedAndExitCloses()
        {
            Ui.Run(() =>
            {
                var s = new Session("A.nsf");
                var options = s.Options.Objects.Cast<ExportDataOption>().ToArray();
                Assert.Equal(new[] { "All", "DATE-RANGE", "YEARS", "EMAILID" }, options.Select(o => o.ExportOption));
                Assert.All(options, o => Assert.False(string.IsNullOrEmpty(o.ExportDesc)));
                Assert.Equal(new[] { true, false, false, false }, options.Select(o => o.exportcheck));
                Assert.False(s.Get<Panel>("panel_daterange").Enabled);
                Assert.False(s.Get<Panel>("panel_email_id").Enabled);
                Assert.NotNull(s.Dialog.Icon);
                s.Get<Button>("buttonCanel").PerformClick();
                Assert.False(s.Dialog.Visible);
            });
        }

        [Fact]
        public void BrowseShowsPickedFolder()
        {
            Ui.Run(() =>
            {
                var s = new Session("A.nsf");
                Ui.FolderToPick = s.Destination;
                s.Get<Button>("button1").PerformClick();
                Assert.Equal(s.Destination, s.Get<TextBox>("textBox1").Text);
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PickingAnOptionChecksOnlyItAndSetsThePanels(bool byCheckBox)
        {
            Ui.Run(() =>
            {
                var s = new Session("A.nsf");
                foreach (int index in new[] { 1, 2, 3, 0 })
                {
                    if (byCheckBox)
                        s.Options.Items[index].Checked = true;
                    else
                        s.PickRow(index);
                    var options = s.Options.Objects.Cast<ExportDataOption>().ToArray();
                    Assert.Equal(Enumerable.Range(0, 4).Select(i => i == index), options.Select(o => o.exportcheck));
                    Assert.Equal(options[index].ExportOption.ToLower(), s.Get<string>("export_mode"));
                    Assert.Equal(index == 1, s.Get<Panel>("panel_daterange").Enabled);
                    Assert.Equal(index >= 2, s.Get<Panel>("panel_email_id").Enabled);
                    if (index == 1)
                        Assert.Equal(new DateTime(DateTime.Now.Year - 1, 1, 1), s.Get<DateTimePicker>("dateTimePickerStart").Value);
                    if (index >= 2)
                        Assert.Equal(index == 2 ? "Please Enter Years(use , for multiple years)" : "Please Enter Email ID", s.Get<Label>("label10").Text);
                }
            });
        }
    }
}
