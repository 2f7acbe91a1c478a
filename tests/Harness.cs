using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace melneBex.Tests
{
    /// <summary>Runs a test on its own UI thread, closes the message boxes it opens and records their text.</summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>What the folder dialog answers: the path picked, or null to cancel it.</summary>
        public static string FolderToPick;

        /// <summary>The forms the running test created; they are disposed when it ends.</summary>
        public static readonly List<Form> Forms = new List<Form>();

        public static void Run(Action body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                lock (Messages) Messages.Clear();
                var timer = new System.Threading.Timer(_ => CloseMessageBoxes(), null, 100, 100);
                try { body(); }
                catch (Exception e) { failure = e; }
                finally { End(timer); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Stops the timer, disposes the forms the test opened and runs the finalizers they left while no
        /// other thread draws, so that no font of a finished test is deleted in libgdiplus during a later
        /// test or the runner's exit.
        /// </summary>
        private static void End(System.Threading.Timer timer)
        {
            using (var stopped = new ManualResetEvent(false))
            {
                timer.Dispose(stopped);
                stopped.WaitOne();
            }
            for (int i = Forms.Count - 1; i >= 0; i--)
                Forms[i].Dispose();
            Forms.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private static void CloseMessageBoxes()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form form in forms.Where(f => f.GetType().Name == "DialogForm" && f.Visible))
            {
                form.BeginInvoke(new MethodInvoker(() =>
                {
                    var dialog = (FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    dialog.SelectedPath = FolderToPick;
                    typeof(FolderBrowserDialog).GetMethod("OnClickOKButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }));
            }
            foreach (Form form in forms.Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible))
            {
                form.BeginInvoke(new MethodInvoker(() =>
                {
                    if (form.IsDisposed) return;
                    lock (Messages) Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }));
            }
        }

        /// <summary>Pumps the message loop until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>The main window on the sample databases and its merge dialog, as the start wires them.</summary>
    public class Session
    {
        public static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        public readonly melneBex Main;
        public readonly MergeOptions Dialog;
        public readonly string Destination = Path.Combine(Path.GetTempPath(), "melneBex-" + Guid.NewGuid().ToString("N"));

        public Session(params string[] databases)
        {
            Directory.CreateDirectory(Destination);
            Main = new melneBex(databases.Select(d => Path.Combine(Data, d)).ToArray());
            Dialog = Main.CreateMergeOptions();
            Ui.Forms.Add(Main);
            Ui.Forms.Add(Dialog);
            Dialog.Show();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MergeOptions).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog);
        }

        public void Set(string name, object value)
        {
            typeof(MergeOptions).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Dialog, value);
        }

        public BrightIdeasSoftware.FastObjectListView Options { get { return Get<BrightIdeasSoftware.FastObjectListView>("objectListView1"); } }

        /// <summary>Picks an option as a click on its row does.</summary>
        public void PickRow(int index)
        {
            Options.SelectedIndices.Clear();
            Options.SelectedIndices.Add(index);
        }

        /// <summary>Each folder of a database file and the subjects of the documents filed in it.</summary>
        public static Dictionary<string, string[]> Folders(string file)
        {
            var xml = System.Xml.Linq.XDocument.Load(file);
            var subjects = xml.Root.Elements("document").ToDictionary(d => (string)d.Attribute("id"),
                d => d.Elements("item").Single(i => (string)i.Attribute("name") == "Subject").Value);
            return xml.Root.Elements("folder").ToDictionary(f => (string)f.Attribute("name"),
                f => ((string)f.Attribute("documents")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(id => subjects[id]).ToArray());
        }

        public string[] OutputFiles()
        {
            return Directory.GetFiles(Destination).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        /// <summary>Starts the merge and waits until the run is over.</summary>
        public void Merge()
        {
            Get<Button>("SaveMailboxBtn").PerformClick();
            Ui.WaitFor(() => Get<Label>("toolStripStatusL1").Text != "Please wait... Saving process in progress"
                && Get<Button>("buttonCanel").Text == "Exit" && Get<Button>("SaveMailboxBtn").Enabled);
        }
    }
}
