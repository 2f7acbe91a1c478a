using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Domino;
using vsoftware_comman_api;
using Xunit;

namespace melneBex.Tests
{
    public class PublicCallsTests
    {
        [Fact]
        public void GetNSFPathNamesByModeAndNeverOverwrites()
        {
            Ui.Run(() =>
            {
                var s = new Session("A.nsf");
                s.Set("destinationPath", s.Destination);
                string path = s.Dialog.getNSFPath("merge");
                Assert.Equal(s.Destination + "\\merge.nsf", path);
                File.WriteAllText(path, "");
                string second = s.Dialog.getNSFPath("merge");
                Assert.StartsWith(s.Destination + "\\merge", second);
                Assert.NotEqual(path, second);
                s.Set("export_mode", "emailid");
                s.Set("pst_store_file_name", "a@b.com");
                Assert.Equal(s.Destination + "\\merge_ (a@b.com).nsf", s.Dialog.getNSFPath("merge"));
            });
        }

        [Fact]
        public void BuildTreeNodeListAddsDescendantsDepthFirst()
        {
            Ui.Run(() =>
            {
                var root = new TreeNode("root");
                root.Nodes.Add("a").Nodes.Add("a1");
                root.Nodes.Add("b");
                var nodes = new List<TreeNode>();
                var dialog = new MergeOptions();
                Ui.Forms.Add(dialog);
                dialog.BuildTreeNodeList(nodes, root);
                Assert.Equal(new[] { "a", "a1", "b" }, nodes.Select(n => n.Text));
            });
        }

        [Fact]
        public void RecursiveDeleteAndByteArrayToFile()
        {
            Ui.Run(() =>
            {
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(dir, "sub"));
                var dialog = new MergeOptions();
                Ui.Forms.Add(dialog);
                string file = Path.Combine(dir, "sub", "f.bin");
                Assert.True(dialog.ByteArrayToFile(file, new byte[] { 1, 2, 3 }));
                Assert.True(dialog.ByteArrayToFile(file, new byte[] { 9 }));
                Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(file));
                Assert.False(dialog.ByteArrayToFile(Path.Combine(dir, "missing", "f.bin"), new byte[] { 1 }));
                MergeOptions.RecursiveDelete(new DirectoryInfo(dir));
                Assert.False(Directory.Exists(dir));
            });
        }

        [Fact]
        public void CreateMapiMessageMapsTheDocumentItems()
        {
            NotesDatabase database = new NotesSession().GetDatabase("", Path.Combine(Session.Data, "A.nsf"), false);
            NotesViewEntryCollection sent = database.GetView("Sent").AllEntries;
            var items = new NotesMailItems { notesDatabase = database };

            MapiMessage first = items.CreateMapiMessage(sent.GetNthEntry(1));
            Assert.Equal("Sent 1", first.Subject);
            Assert.Equal("Ann Ash", first.SenderName);
            Assert.Equal("ann@example.com", first.SenderEmailAddress);
            Assert.Equal("Office", first.SentRepresentingName);
            Assert.Equal("office@example.com", first.SentRepresentingEmailAddress);
            Assert.Equal(new[] { "bob@example.com bob@example.com MAPI_TO", "carl@example.com Carl C MAPI_TO", "dora@example.com Dora D MAPI_CC", "eve@example.com eve@example.com MAPI_BCC" },
                first.Recipients.Select(r => r.EmailAddress + " " + r.DisplayName + " " + r.RecipientType));
            Assert.Equal(new DateTime(2019, 6, 1, 8, 0, 0), first.ClientSubmitTime);
            Assert.Equal(first.ClientSubmitTime, first.DeliveryTime);

            MapiMessage second = items.CreateMapiMessage(sent.GetNthEntry(2));
            Assert.Equal("ann@example.com", second.SentRepresentingEmailAddress);
            Assert.Equal(new DateTime(2020, 12, 31, 23, 0, 0), second.ClientSubmitTime);
            Assert.Equal(new DateTime(2021, 1, 1, 1, 0, 0), second.DeliveryTime);
        }
    }
}
