using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace melneBex.Tests
{
    public class MergeRunTests
    {
        private static string[] Inbox(int from, int to, int step)
        {
            return Enumerable.Range(0, (to - from) / step + 1).Select(i => "Inbox " + (from + i * step)).ToArray();
        }

        private static Session Ready(int option, string text = "")
        {
            var s = new Session("A.nsf", "B.nsf");
            s.Set("destinationPath", s.Destination);
            s.PickRow(option);
            s.Get<TextBox>("textBox2").Text = text;
            return s;
        }

        [Fact]
        public void MergeAllCopiesCheckedFoldersWithTheTrialLimit()
        {
            Ui.Run(() =>
            {
                var s = Ready(0);
                s.Dialog.treeView.Nodes[1].Nodes[1].Checked = false;
                s.Merge();
                Assert.Equal("This is trail version of software, trail version export the only 30 emails from each folders", Ui.Messages.Single());
                var folders = Session.Folders(Path.Combine(s.Destination, "merge-single-nsf-file.nsf"));
                Assert.Equal(Inbox(1, 30, 1).Concat(new[] { "Hello Dora", "Old news", "Minutes" }), folders["Inbox"]);
                Assert.Equal(new[] { "Sent 1", "Sent 2", "Sent 3" }, folders["Sent"]);
                Assert.False(folders.ContainsKey("Archive"));
                var log = s.Get<BrightIdeasSoftware.FastObjectListView>("fastObjectListView1").Objects.Cast<vsoftware_comman_api.savingLogProgress>();
                Assert.Equal(new[] { "Inbox 35", "Sent 3", "Inbox 3" }, log.Select(l => l.folder_path + " " + l.loaded_message_count));
            });
        }

        [Fact]
        public void DateRangeKeepsDocumentsPostedOrDeliveredInRange()
        {
            Ui.Run(() =>
            {
                var s = Ready(1);
                s.Get<DateTimePicker>("dateTimePickerStart").Value = new DateTime(2021, 1, 1);
                // A picked day counts whole: Inbox 10 and 22 come at 09:00 on it.
                s.Get<DateTimePicker>("dateTimePickerEnd").Value = new DateTime(2021, 11, 10);
                s.Merge();
                string file = s.OutputFiles().Single();
                Assert.StartsWith("merge-single-nsf-file(", file);
                var folders = Session.Folders(Path.Combine(s.Destination, file));
                Assert.Equal(Inbox(2, 30, 2).Concat(new[] { "Hello Dora" }), folders["Inbox"]);
                Assert.Equal(new[] { "Sent 2", "Sent 3" }, folders["Sent"]);
                Assert.Equal(new[] { "Archived budget" }, folders["Archive"]);
            });
        }

        [Fact]
        public void YearsGivesOneFilePerListedYearByDeliveryDate()
        {
            Ui.Run(() =>
            {
                var s = Ready(2, "2020, 2021");
                s.Merge();
                Assert.Equal(new[] { "merge-single-nsf-file(2020).nsf", "merge-single-nsf-file(2021).nsf" }, s.OutputFiles());
                var y2020 = Session.Folders(Path.Combine(s.Destination, "merge-single-nsf-file(2020).nsf"));
                Assert.Equal(Inbox(1, 29, 2).Concat(new[] { "Minutes" }), y2020["Inbox"]);
                Assert.Empty(y2020["Sent"]);
                Assert.Equal(new[] { "Archived plan" }, y2020["Archive"]);
                var y2021 = Session.Folders(Path.Combine(s.Destination, "merge-single-nsf-file(2021).nsf"));
                Assert.Equal(Inbox(2, 30, 2).Concat(new[] { "Hello Dora" }), y2021["Inbox"]);
                Assert.Equal(new[] { "Sent 2", "Sent 3" }, y2021["Sent"]);
            });
        }

        [Fact]
        public void EmptyYearsGivesOneFilePerYearFound()
        {
            Ui.Run(() =>
            {
                var s = Ready(2);
                s.Merge();
                Assert.Equal(new[] { "2019", "2020", "2021" }.Select(y => "merge-single-nsf-file(" + y + ").nsf"), s.OutputFiles());
                var y2019 = Session.Folders(Path.Combine(s.Destination, "merge-single-nsf-file(2019).nsf"));
                Assert.Equal(new[] { "Old news" }, y2019["Inbox"]);
                Assert.Equal(new[] { "Sent 1" }, y2019["Sent"]);
            });
        }

        [Fact]
        public void EmailIdKeepsDocumentsWhereTheAddressIsSenderOrRecipient()
        {
            Ui.Run(() =>
            {
                var s = Ready(3, "Dora@EXAMPLE.com");
                s.Merge();
                Assert.Equal("merge-single-nsf-file_ (dora@example.com).nsf", s.OutputFiles().Single());
                var folders = Session.Folders(Path.Combine(s.Destination, s.OutputFiles().Single()));
                Assert.Equal(new[] { "Hello Dora", "Old news", "Minutes" }, folders["Inbox"]);
                Assert.Equal(new[] { "Sent 1", "Sent 3" }, folders["Sent"]);
                Assert.Equal(new[] { "Archived plan", "Archived budget" }, folders["Archive"]);
            });
        }

        [Theory]
        [InlineData(3, "", "Please Enter Email id")]
        [InlineData(3, "dora at example", "Please Enter Valid Email id")]
        [InlineData(0, null, "Please select destination path where you want to save mailbox")]
        public void InvalidInputShowsMessageAndStartsNothing(int option, string text, string message)
        {
            Ui.Run(() =>
            {
                var s = Ready(option, text ?? "");
                if (text == null)
                    s.Set("destinationPath", "");
                s.Get<Button>("SaveMailboxBtn").PerformClick();
                Ui.WaitFor(() => Ui.Messages.Count > 0);
                Assert.Equal(message, Ui.Messages.Single());
                Assert.Equal("Exit", s.Get<Button>("buttonCanel").Text);
                Assert.Empty(s.OutputFiles());
            });
        }

        [Fact]
        public void CancelStopsTheRun()
        {
            Ui.Run(() =>
            {
                var s = Ready(0);
                var cancel = s.Get<Button>("buttonCanel");
                bool pressed = false;
                // The worker sets "Cancel" through Invoke, so the press lands before it reads the flag.
                cancel.TextChanged += (sender, e) =>
                {
                    if (cancel.Text != "Cancel") return;
                    pressed = true;
                    cancel.PerformClick();
                };
                s.Get<Button>("SaveMailboxBtn").PerformClick();
                Ui.WaitFor(() => pressed && cancel.Text == "Exit" && s.Get<Button>("SaveMailboxBtn").Enabled);
                var folders = Session.Folders(Path.Combine(s.Destination, "merge-single-nsf-file.nsf"));
                Assert.Empty(folders.Values.SelectMany(f => f));
            });
        }

        [Fact]
        public void NoMailTemplateShowsMessageAndWritesNoFile()
        {
            string empty = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            Environment.SetEnvironmentVariable("NOTES_DATA_DIR", empty);
            try
            {
                Ui.Run(() =>
                {
                    var s = Ready(0);
                    s.Merge();
                    Assert.Contains("Lotus Notes is not properly configured or installed !!", Ui.Messages);
                    Assert.Empty(s.OutputFiles());
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("NOTES_DATA_DIR", null);
            }
        }

        [Fact]
        public void SecondRunWritesANewTimeStampedFile()
        {
            Ui.Run(() =>
            {
                var s = Ready(0);
                s.Dialog.treeView.Nodes[0].Nodes[0].Checked = false;
                s.Merge();
                s.Merge();
                string[] files = s.OutputFiles();
                Assert.Equal(2, files.Length);
                Assert.Contains("merge-single-nsf-file.nsf", files);
                Assert.All(files, f => Assert.Equal(8, Session.Folders(Path.Combine(s.Destination, f)).Values.Sum(d => d.Length)));
            });
        }
    }
}
