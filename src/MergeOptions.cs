using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using System.Data.SQLite;
using vsoftware_comman_api;
using Domino;
using LumiSoft.Net.Mime;
using System.Xml;

namespace melneBex
{
    /// <summary>
    /// The caller fills the public properties before showing the form. Load walks treeView, and the
    /// worker reads sourceFileListData, currentNotesSession, pd and SoftwareAs, so each must be set
    /// first or the step that uses it throws.
    /// </summary>
    public class MergeOptions : Form
    {
        /// <summary>
        /// Must be set before the form loads, since Load iterates its nodes; the check state the
        /// user leaves in this tree decides which folders the worker copies.
        /// </summary>
        public TreeView treeView { get; set; }
        /// <summary>
        /// Any value other than "Full" shows a trial notice at start and makes every copy loop stop
        /// once its entry index passes 30.
        /// </summary>
        public string SoftwareAs { get; set; }
        /// <summary>
        /// The worker overwrites this with "merge-single-nsf-file" in every mode it creates a
        /// database for, so a caller's value survives only in modes that create none. It names the
        /// output files through getNSFPath, becomes each new database's title and fills the mailbox
        /// column of each log row.
        /// </summary>
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        /// <summary>
        /// Replaced with the current source's folder list at the start of each pass of the worker's
        /// source loop.
        /// </summary>
        public List<clsFolderList> FolderList { get; set; }
        /// <summary>
        /// Handed to every NotesMailItems the worker builds; the CN checkbox handler replaces it
        /// with the dialog's list when that list has entries.
        /// </summary>
        public List<NSSMTPCN> nscnList { get; set; }
        /// <summary>
        /// CreateNSFFile opens mail templates through this session's database directory, so it must
        /// be set before a merge starts; a null session throws outside any catch there.
        /// </summary>
        public NotesSession currentNotesSession { get; set; }
        public SQLData sqldata { get; set; }
        public Product pd { get; set; }
        public List<string> LstSpecialCharaters { get; set; }
        /// <summary>
        /// Passed unchanged to each NotesMailItems the worker creates.
        /// </summary>
        public string tempPath { get; set; }
        /// <summary>
        /// Set from checkBoxCNAddress each time the start button is pressed and copied into each
        /// NotesMailItems.
        /// </summary>
        public bool translate_cn_smtp { get; set; }
        public object ExVeddbSession { get; set; }
        public Hashtable HashListOfTables { get; set; }

        public melneBex MailBoxRecovery { get; set; }
        /// <summary>
        /// AddMail does nothing while this is null; only when it holds a folder is the EML parsed
        /// and the message added.
        /// </summary>
        private FolderInfo currentFolder = null;
        /// <summary>
        /// Empty until the Browse dialog returns OK with a path. The start button refuses to run
        /// while it is empty, and getNSFPath puts every output file directly under it.
        /// </summary>
        private string destinationPath = "";

        /// <summary>
        /// The target database the copy loops write into. CreateNSFFile sets it, and in years mode
        /// get_current_folder swaps it for the database of each message's year, so after that call
        /// it refers to whichever database was chosen last.
        /// </summary>
        private NotesDatabase _current_nsf_db = null;
        /// <summary>
        /// The source being merged; its database, exporter settings and file path feed each
        /// folder's NotesMailItems and the trimming of folder names.
        /// </summary>
        private sourceFileList CurrentSource = null;
        /// <summary>
        /// Rebuilt for every folder so its FolderName matches the folder whose entries it converts.
        /// </summary>
        private NotesMailItems notesMailItems = null;


        private Aspose.Email.Storage.Pst.PersonalStorage personalStorage = null;
        private TreeView szTreeView;
        private long splitsize = 0;

        private long SEQEX_MAILSAUTONO = 0;
        /// <summary>
        /// Set by the Cancel button on the UI thread and polled by the worker before each folder
        /// and each entry. Only Load clears it, so once set it holds for the rest of the run, and
        /// the worker closes the form when it finishes.
        /// </summary>
        private bool cancel_process = false;

        private List<ExMailBoxDetailsClass> savingMailBox = null;
        private List<ExSetColumnNameWithIndex> LinkSetColumn = null;

        private List<savingLogProgress> MessageLog = null;
        private savingLogProgress tempLog;
        /// <summary>
        /// Holds the lowercased ExportOption of the selected row, so the four offered rows give
        /// "all", "date-range", "years" and "emailid"; every later branch compares against these
        /// exact strings.
        /// </summary>
        private string export_mode = "all";

        Aspose.Email.Storage.Mbox.MboxStorageWriter sw = null;

        public bool ispubdb { get; set; }

        string GlobalGuid = string.Empty;
        string sCharSet = string.Empty;
        string sCharSet2 = string.Empty;
        string CodePageValue = string.Empty;
        string CodePageValue2 = string.Empty;
        string HTMLCharSet = string.Empty;
        /// <summary>
        /// Set by getNSFPath to the file name it built, without folder or extension; CreateNSFFile
        /// falls back to it as the title when no store name is passed.
        /// </summary>
        private string storename = "";
        /// <summary>
        /// Flat list of every node below the tree's roots, filled once in Load. The roots
        /// themselves are not in it, so a folder whose path is a root's path never passes
        /// CheckFolderForSave.
        /// </summary>
        List<TreeNode> ListTreeNode = new List<TreeNode>();
        /// <summary>
        /// Only "size" mode reads it: each getNSFPath call in that mode increases it by one before
        /// using it, so the first file gets " (1)", the second " (2)".
        /// </summary>
        private int pstindex = 0;

        /// <summary>
        /// getContentType scans this table; keys are compared with an attachment's extension as
        /// text.
        /// </summary>
        Hashtable ContentType_HashTable = new Hashtable();
        List<ExportDataOption> exportOptionList = new List<ExportDataOption>();
        /// <summary>
        /// startdate and enddate are inclusive bounds for CheckDateRange; SaveMailboxBtn_Click
        /// fills them from the pickers in date-range mode.
        /// </summary>
        DateTime startdate = DateTime.Now;
        DateTime enddate = DateTime.Now;
        string pstpath = "";
        /// <summary>
        /// Suffix that getNSFPath puts in parentheses for date-range, years, category and emailid
        /// modes; callers set it just before each getNSFPath call, since the next call reads
        /// whatever value is left here.
        /// </summary>
        string pst_store_file_name = "";
        /// <summary>
        /// Address that emailid mode matches against, taken from textBox2 when the start button is
        /// pressed.
        /// </summary>
        string search_email_id = "";

        /// <summary>
        /// One entry per year, each with the database that year's documents go into.
        /// SaveMailboxBtn_Click rebuilds it from textBox2, and get_current_folder can add to it
        /// during a run.
        /// </summary>
        private List<SplitbyYears> _splitbyYears = new List<SplitbyYears>();
        private List<SplitbyCategory> _splitbyCategory = new List<SplitbyCategory>();
        /// <summary>
        /// The sources to merge; the worker reads its Count first, so it must be non-null.
        /// </summary>
        public List<sourceFileList> sourceFileListData {get;set;}

        public MergeOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the node list must exist before any merge starts, and the four
        /// option rows are added before select_split_option so the panels match the first row. Only
        /// the first option has exportcheck set, and the list's CheckedAspectName binds that field
        /// to the row checkbox, so "All" starts checked while export_mode starts as "all".
        /// </summary>
        private void MergeOptions_Load(object sender, EventArgs e)
        {
            cancel_process = false;
            export_mode = "all";
            // BuildTreeNodeList adds the children of each root and their subtrees, not the root
            // node itself.
            foreach (TreeNode Node in treeView.Nodes)
            {
                BuildTreeNodeList(ListTreeNode, Node);
            }

           var opt1 = new ExportDataOption();
            opt1.exportcheck = true;
            opt1.ExportOption = "All";
            opt1.ExportDesc = "Merge All MBOX File within Single MBOX Files";
            exportOptionList.Add(opt1);

            var opt2 = new ExportDataOption();
            opt2.ExportOption = "DATE-RANGE";
            opt2.ExportDesc = "Merge Selected Date Range within Single MBOX Files";
            exportOptionList.Add(opt2);

            var opt3 = new ExportDataOption();
            opt3.ExportOption = "YEARS";
            opt3.ExportDesc = "Merge Yearly MBOX Items in MBOX File";
            exportOptionList.Add(opt3);

            var opt4 = new ExportDataOption();
            opt4.ExportOption = "EMAILID";
            opt4.ExportDesc = "Merge Selected Email Address into PST File";
            exportOptionList.Add(opt4);


            // The rows fill the option list through their ExportOption and ExportDesc fields;
            // selecting one later sets export_mode from ExportOption.
            objectListView1.AddObjects(exportOptionList);

            cancel_process = false;
            export_mode = "all";
            // With "all" the else branch of select_split_option disables both the date panel and
            // the text panel.
            select_split_option(export_mode);
        }

        /// <summary>
        /// The button's text carries the run state: the worker sets it to "Cancel" for each source
        /// with a folder list and back to "Exit" at the end. Cancel only raises the flag; the
        /// worker stops copying at its next check and closes the form after resetting the controls.
        /// Any other text does nothing.
        /// </summary>
        private void buttonCanel_Click(object sender, EventArgs e)
        {
            if (this.buttonCanel.Text == "Cancel")
            {
                cancel_process = true;
            }
            else if (this.buttonCanel.Text == "Exit")
            {
                this.Close();
            }
        }

        /// <summary>
        /// Returns the new database and also leaves it in _current_nsf_db, which the copy loops
        /// read. The template names are tried in the listed order and the first that opens is used.
        /// If none opens, an error box is shown and the create step fails on the null template, so
        /// the method returns null. A failure in CreateFromTemplate also returns null and leaves
        /// _current_nsf_db null because it was cleared first.
        /// </summary>
        private NotesDatabase CreateNSFFile(string Path , string PSTStoreName)
        {
            // Every caller runs getNSFPath just before this, so storename already holds the name
            // that call built when the store name is empty.
            if (string.IsNullOrEmpty(PSTStoreName))
            {
                PSTStoreName = storename;
            }
            // Cleared first so a failed create leaves null here rather than the database from an
            // earlier call; the years loop checks for null before writing.
            _current_nsf_db = null;
            NotesDatabase template_db = null;
            NotesDbDirectory directory = this.currentNotesSession.GetDbDirectory("");
            // template_missing stays true until a template opens. Each later block runs only when
            // every earlier name has failed.
            bool template_missing = false;
            try
            {
                template_missing = false;
                template_db = directory.OpenDatabase("mail14.ntf", true);
            }
            catch
            {
                template_missing = true;
            }
            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail13.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail12.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail11.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if(template_missing == true){
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail10.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail9.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail85.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail8.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail7.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }


            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail65.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail6.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail5.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail45.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            if (template_missing == true)
            {
                try
                {
                    template_missing = false;
                    template_db = directory.OpenDatabase("mail4.ntf", true);
                }
                catch
                {
                    template_missing = true;
                }
            }

            // Reached only when every name above failed; execution continues, and the create step
            // below then fails on the null template and returns null.
            if (template_missing == true)
            {
                MessageBox.Show("Lotus Notes is not properly configured or installed !!", pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            try
            {
                // Creates the new database at the path getNSFPath built; when a file already
                // existed there, getNSFPath will have chosen a time-stamped name instead.
                _current_nsf_db = template_db.CreateFromTemplate("", Path, true, 0);
                // The title is the store name, not the file name, so every database made in one
                // run carries the same title even when the files differ by year or suffix.
                _current_nsf_db.Title = PSTStoreName;
                // Gives the Default entry of the new database's access list reader level.
                _current_nsf_db.GrantAccess("Default", ACLLEVEL.ACLLEVEL_READER);
                return _current_nsf_db;
            }
            catch
            {
                return null;
            }
        }

        private void ReleaseStore()
        {

        }

        // Counts the number of checked nodes in the Treeview.
        private int TreeviewCountCheckedNodes(TreeNodeCollection treeNodeCollection)
        {
            int count = 0;

            if (treeNodeCollection != null)
            {
                foreach (TreeNode treeNode in treeNodeCollection)
                {
                    if (treeNode.Nodes.Count == 0)
                    {
                        if (treeNode.Checked)
                        {
                            count = count + 1;
                        }
                    }
                    else if (treeNode.Nodes.Count > 0)
                    {
                        count = count + this.TreeviewCountCheckedNodes(treeNode.Nodes);
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Picks the target database for a message's year and reports through _save_items whether
        /// that year is wanted. With textBox2 empty, the first message of an unseen year creates a
        /// database and adds it to _splitbyYears; with textBox2 filled, only the years listed at
        /// start have databases. The lookup loop writes each entry's database into _current_nsf_db
        /// as it passes, so for an unlisted year the field ends on the last entry's database and
        /// _save_items stays false: with two listed years and a message from a third, the second
        /// year's database comes back and nothing is saved.
        /// </summary>
        private NotesDatabase get_current_folder(string FolderPath , string _current_years,out bool _save_items)
        {
            _save_items = false;
            bool folder_press = false;
            try
            {

                // textBox2 is the same box the year list was parsed from at start, so an empty box
                // here means the year list started empty and years are added as they appear.
                if(string.IsNullOrEmpty(textBox2.Text))
                {
                    // The year list entries are compared exactly against the year written as
                    // digits.
                    foreach (SplitbyYears x in _splitbyYears)
                    {
                        if (x.year == _current_years)
                        {
                            folder_press = true;
                        }
                    }

                    if(!folder_press)
                    {
                        SplitbyYears split_years = new SplitbyYears();
                        split_years.year = _current_years;
                        // The year becomes the file suffix, so getNSFPath in years mode gives
                        // "<store name>(<year>).nsf" under destinationPath.
                        pst_store_file_name = _current_years;
                        pstpath = getNSFPath(DestinationStoreName);
                        // The result is not checked: a failed create stores null for this year,
                        // later lookups return null, and the worker then skips writing that year's
                        // documents.
                        CreateNSFFile(pstpath, DestinationStoreName);
                        split_years._current_nsf_db = _current_nsf_db;
                        _splitbyYears.Add(split_years);

                    }
                }
               
            }
            catch
            {
            }

            foreach (SplitbyYears x in _splitbyYears)
            {
                _current_nsf_db = x._current_nsf_db;
                if (x.year == _current_years)
                {
                    _save_items = true;
                    break;
                }
            }

            return _current_nsf_db;
        }
        /// <summary>
        /// Only an OK result with a non-empty path changes destinationPath; cancelling keeps the
        /// previous choice. textBox1 is disabled, so this dialog is the only way the path gets set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                destinationPath = dlg.SelectedPath;

                if (destinationPath != "")
                {
                    textBox1.Text = destinationPath;
                }
            }
        }

        /// <summary>
        /// Writes two lowercase hex digits per byte in array order, so the bytes 0x0A and 0xFF
        /// become "0aff"; an empty array gives an empty string and null gives null.
        /// </summary>
        internal static string FormatBytesAsHex(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            var hex = new StringBuilder(data.Length * 2);

            for (int i = 0; i < data.Length; i++)
            {
                byte byt = data[i];
                hex.AppendFormat("{0:x2}", byt);
            }

            return hex.ToString();
        }

        /// <summary>
        /// Reads the first eight bytes as a signed 64-bit integer in the machine's byte order and
        /// prefixes "bytearrays#"; extra bytes are ignored. Fewer than eight bytes make
        /// BitConverter throw, and the catch turns that into an empty string, so null comes back
        /// only for null input. On a little-endian machine the bytes 01 00 00 00 00 00 00 00 give
        /// "bytearrays#1".
        /// </summary>
        internal static string FormatBytesAsInt64(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            try
            {
                
                return "bytearrays#" + BitConverter.ToInt64(data, 0).ToString();
            }catch
            {
               
            }
            return "";
        }

        /// <summary>
        /// Decodes the bytes as little-endian UTF-16, two bytes per character, so the bytes 41 00
        /// 42 00 give "AB"; null gives null.
        /// </summary>
        internal static string FormatBytesAsUtf16(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            return System.Text.Encoding.Unicode.GetString(data);
        }

        /// <summary>
        /// Decodes the bytes as UTF-8; null returns null from inside the try, and any exception
        /// from decoding turns into an empty string.
        /// </summary>
        internal static string FormatBytesAsUtf8(byte[] data)
        {
          
            try
            {
                if (data == null)
                {
                    return null;
                }

                return System.Text.Encoding.UTF8.GetString(data);
            }
            catch
            { }

            return "";
        }

        /// <summary>
        /// Returns true for the first needle, in array order, that occurs anywhere in haystack, and
        /// writes that needle to sPresentChar; with no match it returns false and leaves
        /// sPresentChar unchanged. Order follows the needles array, not the text: for "a/b:c" with
        /// needles ":" then "/", the result is ":" even though "/" comes first in the text.
        /// </summary>
        private static bool ContainsAny(string haystack, string[] needles,ref string sPresentChar)
        {
            for(int i = 0; i < needles.Length;i++)
            {
                string _needle = needles[i];
                if (haystack.Contains(_needle))
                {
                    sPresentChar = _needle;
                    return true;
                }
                    
            }

            return false;
        }

        /// <summary>
        /// An address counts as valid when constructing a MailAddress from it does not throw; the
        /// object itself is discarded. SaveMailboxBtn_Click uses this only to reject input in
        /// emailid mode.
        /// </summary>
        private bool IsValid(String email)
        {
            bool b = true;
            try
            {
                new MailAddress(email);
            }
            catch
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Runs on the UI thread and does the mode-specific preparation first, then the destination
        /// check, and only then starts the worker, so a bad address or an empty path stops the
        /// start before any database is made. The date bounds, the year list and search_email_id
        /// that the worker reads are all fixed here.
        /// </summary>
        private void SaveMailboxBtn_Click(object sender, EventArgs e)
        {
            // Read on every start, so each run uses the checkbox as it stands at that moment.
            if (checkBoxCNAddress.Checked)
                this.translate_cn_smtp = true;
            else
                this.translate_cn_smtp = false;

            if (export_mode == "date-range")
            {
                // The pickers show dates only, so the end bound is the last moment of the end
                // picker's day, whatever time of day the picker holds.
                startdate = dateTimePickerStart.Value;
                enddate = dateTimePickerEnd.Value.Date.AddDays(1).AddTicks(-1);
                // The suffix is the two bounds in the current culture's default format joined by
                // "-to-", with backslashes, slashes and colons removed so it can sit in a file
                // name; with a month/day/year culture each bound keeps its digits, spaces and AM
                // or PM marker. getNSFPath then puts it in parentheses after the store name.
                pst_store_file_name = startdate.ToString() + "-to-" + enddate.ToString();
                pst_store_file_name = pst_store_file_name.Replace("\\", "");
                pst_store_file_name =pst_store_file_name.Replace("/", "");
                pst_store_file_name = pst_store_file_name.Replace(":", "");
            }
            else if (export_mode == "emailid")
            {
                // The raw text is kept for matching, spaces included; the worker builds the file
                // suffix separately from the same box in lowercase.
                search_email_id = textBox2.Text;
                if (string.IsNullOrEmpty(search_email_id))
                {
                    MessageBox.Show("Please Enter Email id", pd.pd_title);
                    return;
                }
                if (!IsValid(search_email_id))
                {
                    MessageBox.Show("Please Enter Valid Email id", pd.pd_title);
                    return;
                }
            }
            else if(export_mode == "years")
            {
                // The list is rebuilt on every start, so databases from an earlier run are never
                // reused. Entries come from splitting textBox2 on ',', trimming each piece and
                // skipping empty ones, so "2019,2020" and "2019, 2020" both store "2020".
                _splitbyYears = new List<SplitbyYears>();
                string sy = textBox2.Text;
                if(!string.IsNullOrEmpty(sy))
                {
                    foreach(string _sy in sy.Split(',').Select(y => y.Trim()))
                    {
                        if(!string.IsNullOrEmpty(_sy))
                        {
                            SplitbyYears split_years = new SplitbyYears();
                            split_years.year = _sy;
                            _splitbyYears.Add(split_years);
                        }
                    }
                }
            }
            else if (export_mode == "category")
            {
                _splitbyCategory = new List<SplitbyCategory>();
            }

            // Checked after the mode-specific input, so a missing path is reported only once that
            // input has passed.
            if (destinationPath == "")
            {
                MessageBox.Show("Please select destination path where you want to save mailbox", pd.pd_title);
                return;
            }
            else
            {
                // The worker starts only while the button shows its designer text; during a run
                // the button is disabled rather than relabelled, which is what blocks a second
                // start.
                if (SaveMailboxBtn.Text == "Start Merge Process Now")
                {
                    // The notice only informs; the actual cap is the index check inside each copy
                    // loop.
                    if (SoftwareAs != "Full")
                    {
                        MessageBox.Show("This is trail version of software, trail version export the only 30 emails from each folders", pd.pd_title);
                    }
                    this.toolStripStatusL1.Text = "Please wait... Saving process in progress";
                    // The worker has only a DoWork handler, so progress, the final reset of the
                    // controls and the completion message all come from inside
                    // bw_DoWorkSaveMailbox itself.
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += new DoWorkEventHandler(bw_DoWorkSaveMailbox);
                    bw.RunWorkerAsync();
                }
            }

        }

        /// <summary>
        /// Builds a multipart/mixed MIME message and writes it to emlpath, returning emlpath
        /// whether or not the write happened. Each address argument is a comma-separated list;
        /// every part splits on "&lt;", so "N &lt;m&gt;" gives the name "N " and the address "m "
        /// once "&gt;" turns into a space, while a part without "&lt;" is added as a bare address.
        /// Attachments are a semicolon-separated list of file paths read from disk, and bodypath is
        /// used as the body text itself. Each section swallows its own errors, so a bad list or
        /// date drops only that header.
        /// </summary>
        string createeml(string emlpath, string mimeheader, string bodypath, string bodytype, string attchments, string emlfrom, string emlto, string emlcc, string emlbcc, string emldate, string subject)
        {
            string attchmentname = "";
            try
            {
            Mime _mime = new Mime();
            MimeEntity _entity = _mime.MainEntity;


            // To gets an empty list even when no recipients are given; From, Cc and Bcc get a list
            // only when their argument is non-empty.
            _entity.To = new AddressList();
            //now we can set the message mime attributes (To, cc, bcc, from)


            emlto.Trim();
            // A null To argument throws at the Trim call above; the outer catch takes it and the
            // method returns emlpath without writing a file.
            if (emlto != "")
            {
                try
                {
                    foreach (string strto in System.Text.RegularExpressions.Regex.Split(emlto, ","))
                    {
                        if (strto != "")
                        {
                            string[] _strtoparts = System.Text.RegularExpressions.Regex.Split(strto, "<");

                            // One piece means the entry had no "<", so the whole entry is used as
                            // the address.
                            if (_strtoparts.Length == 1)
                            {
                                _entity.To.Add(new MailboxAddress(strto));
                            }
                            else
                            {
                                string toname = "";
                                string toaddress = "";
                                if (_strtoparts.Length > 1)
                                {
                                    toname = _strtoparts[0];
                                    toaddress = _strtoparts[1];
                                    toaddress = toaddress.Replace(">", " ");
                                }

                                // Name and address are equal only when they match character for
                                // character, trailing space included: for "x <x>" both sides are
                                // "x ", and a single-argument mailbox is added.
                                if (toname == toaddress)
                                {
                                    _entity.To.Add(new MailboxAddress(toname));
                                }
                                else
                                {
                                    _entity.To.Add(new MailboxAddress(toname, toaddress));
                                }
                            }
                        }
                    }
                }
                catch
                { }
            }

            // From, Cc and Bcc follow the same comma and "<" split as To, each inside its own
            // catch.
            if (emlfrom != "")
            {
                try
                {
                    _entity.From = new AddressList();
                    emlfrom.Trim();
                    foreach (string strfrom in System.Text.RegularExpressions.Regex.Split(emlfrom, ","))
                    {
                        if (strfrom != "")
                        {
                            string[] _strfromparts = System.Text.RegularExpressions.Regex.Split(strfrom, "<");

                            if (_strfromparts.Length == 1)
                            { _entity.From.Add(new MailboxAddress(strfrom)); }
                            else
                            {
                                string _fromname = "";
                                string _fromaddress = "";
                                if (_strfromparts.Length > 1)
                                {
                                    _fromname = _strfromparts[0];
                                    _fromaddress = _strfromparts[1];
                                    _fromaddress = _fromaddress.Replace(">", " ");

                                }

                                if (_fromname == _fromaddress)
                                {
                                    _entity.From.Add(new MailboxAddress(_fromname));
                                }
                                else
                                {
                                    _entity.From.Add(new MailboxAddress(_fromname, _fromaddress));
                                }
                            }
                        }
                    }
                }
                catch
                { }
            }

            if (emlcc != "")
            {
                try
                {
                    _entity.Cc = new AddressList();
                    emlcc.Trim();
                    foreach (string strcc in System.Text.RegularExpressions.Regex.Split(emlcc, ","))
                    {
                        if (strcc != "")
                        {
                            string[] _strccparts = System.Text.RegularExpressions.Regex.Split(strcc, "<");

                            if (_strccparts.Length == 1)
                            { _entity.Cc.Add(new MailboxAddress(strcc)); }
                            else
                            {
                                string _ccname = "";
                                string _ccaddress = "";
                                if (_strccparts.Length > 1)
                                {

                                    _ccname = _strccparts[0];
                                    _ccaddress = _strccparts[1];
                                    _ccaddress = _ccaddress.Replace(">", " ");
                                }
                                if (_ccname == _ccaddress)
                                {
                                    _entity.Cc.Add(new MailboxAddress(_ccname));
                                }
                                else
                                {
                                    _entity.Cc.Add(new MailboxAddress(_ccname, _ccaddress));
                                }
                            }
                        }
                    }
                }
                catch
                { }
            }

            if (emlbcc != "")
            {
                try
                {
                    _entity.Bcc = new AddressList();
                    emlbcc.Trim();
                    foreach (string strbcc in System.Text.RegularExpressions.Regex.Split(emlbcc, ","))
                    {
                        if (strbcc != "")
                        {
                            string[] _strbccparts = System.Text.RegularExpressions.Regex.Split(strbcc, "<");

                            if (_strbccparts.Length == 1)
                            { _entity.Bcc.Add(new MailboxAddress(strbcc)); }
                            else
                            {
                                string _bccname = "";
                                string _bccaddress = "";
                                if (_strbccparts.Length > 1)
                                {
                                    _bccname = _strbccparts[0];
                                    _bccaddress = _strbccparts[1];
                                    _bccaddress = _bccaddress.Replace(">", " ");
                                }
                                if (_bccname == _bccaddress)
                                {
                                    _entity.Bcc.Add(new MailboxAddress(_bccname));
                                }
                                else
                                {
                                    _entity.Bcc.Add(new MailboxAddress(_bccname, _bccaddress));
                                }

                            }
                        }
                    }
                }
                catch
                { }

            }

            // The date is parsed with the current culture; text that does not parse leaves the
            // header unset rather than stopping the message.
            if (emldate != null)
            {
                if (emldate != "")
                {
                    try
                    {
                        _entity.Date = DateTime.Parse(emldate);
                    }
                    catch
                    { }
                }
            }
            if (subject != null)
            {
                _entity.Subject = subject;
            }

            try
            {
                // The root is multipart/mixed, with attachment parts added first and the body part
                // last, so the body follows the attachments in the written file.
                _entity.ContentType = MediaType_enum.Multipart_mixed;


                if (attchments != "")
                {
                    // Empty pieces, such as the one after a trailing ";", are skipped. Each file's
                    // name without its folder becomes the attachment's file name and its bytes are
                    // base64 encoded. One unreadable file ends the attachment loop, because the
                    // try wraps the whole loop.
                    foreach (string attch in System.Text.RegularExpressions.Regex.Split(attchments, ";"))
                    {
                        if (attch != "")
                        {
                            attchmentname = System.IO.Path.GetFileName(attch);

                            MimeEntity mim2 = _entity.ChildEntities.Add();
                            mim2.ContentType = MediaType_enum.Application_octet_stream;
                            mim2.ContentDisposition = ContentDisposition_enum.Attachment;
                            mim2.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                            mim2.ContentDisposition_FileName = attchmentname;
                            mim2.DataFromFile(attch);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                MimeEntity mim3 = _entity.ChildEntities.Add();
                // The body part is added before the switch, so a bodytype other than "txt" or
                // "html" leaves an empty child part in the message.
                switch (bodytype)
                {
                    case "txt":
                        // get the text body out.
                        mim3.ContentType = MediaType_enum.Text_plain;
                        mim3.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        mim3.ContentDisposition = ContentDisposition_enum.Inline;
                        mim3.DataText = bodypath;
                        break;
                    case "html":
                        mim3.ContentType = MediaType_enum.Text_html;
                        mim3.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        mim3.ContentDisposition = ContentDisposition_enum.Inline;
                        mim3.DataText = bodypath;
                        break;
                }
            }
            catch
            {
            }

                _mime.ToFile(emlpath);
            }
            catch
            {
            }
            return emlpath;
        }
        /// <summary>
        /// Removes every double and single quote, so a display name written as "\"A 'B' C\""
        /// becomes "A B C"; null input throws, which the callers' catch blocks absorb.
        /// </summary>
        private string removeChar(string str)
        {
            str = str.Replace("\"", "");
            str = str.Replace("'", "");
            return str;
        }

        /// <summary>
        /// Copies From, Cc, Bcc, To and Subject from every MIME entity, not only the main one, so
        /// headers of nested entities add recipients too and a later entity's sender or subject
        /// replaces an earlier one. Each sender address overwrites all five sender fields, so with
        /// several From addresses the last one is kept. The date comes only from the main entity.
        /// </summary>
        private void GetMessageHeader(Mime tempmime, MapiMessage msg)
        {
            MimeEntity[] entities = tempmime.MimeEntities;
            if (entities != null)
            {
                int entityCount = entities.Length;

                for (int u = 0; u < entityCount; u++)
                {
                    if (entities[u].From != null)
                    {
                        try
                        {
                            AddressList allfrompop = entities[u].From;

                            for (int q = 0; q < allfrompop.Count; q++)
                            {
                                if (allfrompop[q] != null)
                                {
                                    try
                                    {
                                        // An entry of another address type fails this cast and is
                                        // skipped by the inner catch, leaving the other entries in
                                        // the list.
                                        MailboxAddress frompop = (MailboxAddress)allfrompop[q];

                                        if (frompop != null)
                                        {
                                            msg.SenderName = removeChar(frompop.DisplayName);
                                            msg.SenderEmailAddress = removeChar(frompop.EmailAddress);
                                            msg.SenderSmtpAddress = removeChar(frompop.EmailAddress);
                                            msg.SentRepresentingName = removeChar(frompop.DisplayName);
                                            msg.SentRepresentingEmailAddress = removeChar(frompop.EmailAddress);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }


                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }

                    if (entities[u].Cc != null)
                    {
                        try
                        {
                            AddressList allcc = entities[u].Cc;

                            for (int q = 0; q < allcc.Count; q++)
                            {
                                if (allcc[q] != null)
                                {
                                    try
                                    {
                                        MailboxAddress _cc = (MailboxAddress)allcc[q];
                                        if (_cc != null)
                                        {
                                            msg.Recipients.Add(removeChar(_cc.EmailAddress), removeChar(_cc.DisplayName), MapiRecipientType.MAPI_CC);

                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                    if (entities[u].Bcc != null)
                    {

                        try
                        {
                            AddressList allbcc = entities[u].Bcc;

                            for (int q = 0; q < allbcc.Count; q++)
                            {
                                if (allbcc[q] != null)
                                {
                                    try
                                    {
                                        MailboxAddress _bcc = (MailboxAddress)allbcc[q];
                                        if (_bcc != null)
                                        {
                                            msg.Recipients.Add(removeChar(_bcc.EmailAddress), removeChar(_bcc.DisplayName), MapiRecipientType.MAPI_BCC);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (entities[u].To != null)
                    {
                        try
                        {
                            AddressList allto = entities[u].To;

                            for (int q = 0; q < allto.Count; q++)
                            {
                                if (allto[q] != null)
                                {
                                    try
                                    {
                                        MailboxAddress to = (MailboxAddress)allto[q];

                                        if (to != null)
                                        {
                                            msg.Recipients.Add(to.EmailAddress, removeChar(to.DisplayName), MapiRecipientType.MAPI_TO);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (entities[u].Subject != null)
                    {
                        msg.Subject = entities[u].Subject;
                    }
                }

                // Read after the loop from the main entity only; the delivery time and the submit
                // time both get this one value.
                DateTime emldate = tempmime.MainEntity.Date;
                msg.DeliveryTime = emldate;
                msg.ClientSubmitTime = emldate;
            }
        }

        /// <summary>
        /// Reads the bytes as text with StreamReader's default UTF-8 decoding, which switches
        /// encoding when the data starts with a byte order mark; null bytes throw from the
        /// MemoryStream constructor.
        /// </summary>
        private static string BytesToStringConverted(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                using (var streamReader = new StreamReader(stream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Parses the EML file, fills a MapiMessage with headers, attachments and body, marks it
        /// read and adds it to currentFolder. Header and body failures are swallowed, so a message
        /// is still added with whatever was filled. Unlike EMLtoMSGConverter, nothing here catches
        /// a failure of the parse or of the final add.
        /// </summary>
        private void AddMail(string emlPath)
        {
            if (currentFolder != null)
            {
                Mime msgMIM = Mime.Parse(emlPath);

                MimeEntity[] allentity = msgMIM.MimeEntities;

                Aspose.Email.Mapi.MapiMessage msgr = new Aspose.Email.Mapi.MapiMessage();

                if (allentity != null)
                {
                    try
                    {
                        GetMessageHeader(msgMIM, msgr);
                        msgr.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                    }
                    catch
                    { }

                    // Attachments without a file name are left out; for the rest the decoded bytes
                    // are tried first and the encoded form only when that add throws.
                    int attachmentCount = msgMIM.Attachments.Length;
                    for (int msgattachmentcount = 0; msgattachmentcount < attachmentCount; msgattachmentcount++)
                    {
                        if (msgMIM.Attachments[msgattachmentcount].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                msgr.Attachments.Add(msgMIM.Attachments[msgattachmentcount].ContentDisposition_FileName, msgMIM.Attachments[msgattachmentcount].Data);
                            }
                            catch
                            {
                                try
                                {
                                    msgr.Attachments.Add(msgMIM.Attachments[msgattachmentcount].ContentDisposition_FileName, msgMIM.Attachments[msgattachmentcount].DataEncoded);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                if (allentity != null)
                {
                    try
                    {
                        // Body choice: HTML first, then text, stored as RTF when it contains
                        // "{\rtf1" and as plain text otherwise. With neither, every entity that
                        // has data sets the body as RTF in turn, so the last such entity is the
                        // one kept.
                        if (msgMIM.BodyHtml != null)
                        {
                            msgr.SetBodyContent(msgMIM.BodyHtml, BodyContentType.Html);
                        }
                        else if (msgMIM.BodyText != null)
                        {
                            if (msgMIM.BodyText.Contains("{\\rtf1"))
                            {
                                msgr.SetBodyContent(msgMIM.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                msgr.SetBodyContent(msgMIM.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            int entityCount = msgMIM.MimeEntities.Length;
                            if (entityCount > 0)
                            {
                                for (int i = 0; i < entityCount; i++)
                                {
                                    MimeEntity entity = msgMIM.MimeEntities[i];
                                    if (entity.Data != null)
                                    {
                                        msgr.SetBodyContent(BytesToStringConverted(entity.Data), BodyContentType.Rtf);
                                    }
                                }
                            }

                        }
                    }
                    catch { }
                }
                currentFolder.AddMessage(msgr);
            }
        }
        /// <summary>
        /// Same conversion as AddMail, but the message is saved to destinationPath: "emlx" selects
        /// the EMLX save type, and "msg" or any other value uses the default Save. Everything, the
        /// parse included, sits inside one catch, so a file that fails to convert gives no sign to
        /// the caller and a loop over files can go on to the next.
        /// </summary>
        private void EMLtoMSGConverter(string emlPath, string destinationPath, string format)
        {
            //Put a try catch here to continue processing in the event of a failed convert
            try
            {
                Mime msgMIM = Mime.Parse(emlPath);

                MimeEntity[] allentity = msgMIM.MimeEntities;

                Aspose.Email.Mapi.MapiMessage msgr = new Aspose.Email.Mapi.MapiMessage();

                if (allentity != null)
                {
                    try
                    {
                        GetMessageHeader(msgMIM, msgr);
                        msgr.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                    }
                    catch
                    { }

                    int attachmentCount = msgMIM.Attachments.Length;
                    for (int msgattachmentcount = 0; msgattachmentcount < attachmentCount; msgattachmentcount++)
                    {
                        if (msgMIM.Attachments[msgattachmentcount].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                msgr.Attachments.Add(msgMIM.Attachments[msgattachmentcount].ContentDisposition_FileName, msgMIM.Attachments[msgattachmentcount].Data);
                            }
                            catch
                            {
                                try
                                {
                                    msgr.Attachments.Add(msgMIM.Attachments[msgattachmentcount].ContentDisposition_FileName, msgMIM.Attachments[msgattachmentcount].DataEncoded);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                if (allentity != null)
                {
                    try
                    {
                        if (msgMIM.BodyHtml != null)
                        {
                            msgr.SetBodyContent(msgMIM.BodyHtml, BodyContentType.Html);
                        }
                        else if (msgMIM.BodyText != null)
                        {
                            if (msgMIM.BodyText.Contains("{\\rtf1"))
                            {
                                msgr.SetBodyContent(msgMIM.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                msgr.SetBodyContent(msgMIM.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            int entityCount = msgMIM.MimeEntities.Length;
                            if (entityCount > 0)
                            {
                                for (int i = 0; i < entityCount; i++)
                                {
                                    MimeEntity entity = msgMIM.MimeEntities[i];
                                    if (entity.Data != null)
                                    {
                                        msgr.SetBodyContent(BytesToStringConverted(entity.Data), BodyContentType.Rtf);
                                    }
                                }
                            }

                        }
                    }
                    catch { }
                }
                if (format == "msg")
                {
                    msgr.Save(destinationPath);
                }
                else if (format == "emlx")
                {
                       msgr.Save(destinationPath, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlxFormat));
                }

                else
                {
                    msgr.Save(destinationPath);
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Deletes each listed punctuation character, the dot included, so the extension separator
        /// goes too: "Re: Q1 report.pdf" becomes "Re Q1 reportpdf". Spaces, backslashes, "|", "-"
        /// and "_" are kept, and null input throws.
        /// </summary>
        private static string CleanFileName(string fileName)
        {
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace("!", "");
            fileName = fileName.Replace("#", "");
            fileName = fileName.Replace("$", "");
            fileName = fileName.Replace("%", "");
            fileName = fileName.Replace("&", "");
            fileName = fileName.Replace("'", "");
            fileName = fileName.Replace("(", "");
            fileName = fileName.Replace(")", "");
            fileName = fileName.Replace("+", "");
            fileName = fileName.Replace(",", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace(";", "");
            fileName = fileName.Replace("=", "");
            fileName = fileName.Replace("@", "");
            fileName = fileName.Replace("[", "");
            fileName = fileName.Replace("]", "");
            fileName = fileName.Replace("^", "");
            fileName = fileName.Replace("`", "");
            fileName = fileName.Replace("{", "");
            fileName = fileName.Replace("}", "");
            fileName = fileName.Replace("~", "");
            fileName = fileName.Replace("\"", "");
            fileName = fileName.Replace("/", "");
            fileName = fileName.Replace("*", "");
            fileName = fileName.Replace("<", "");
            fileName = fileName.Replace(">", "");
            fileName = fileName.Replace("?", "");
            fileName = fileName.Replace("*", "");
            return fileName;
        }

        /// <summary>
        /// Builds each prefix of the path with a trailing backslash and creates it when missing, so
        /// "C:\out\a" checks "C:\", then "C:\out\", then "C:\out\a\". Existing levels are left
        /// alone, and a failure to create one throws to the caller.
        /// </summary>
        private void CreateDirectoryRecursively(string path)
        {
            string[] pathParts = path.Split('\\');

            string TempPath = "";

            for (int i = 0; i < pathParts.Length; i++)
            {
                TempPath += pathParts[i] + "\\";

                if (!Directory.Exists(TempPath))
                {
                    Directory.CreateDirectory(TempPath);
                }

            }
        }
        /// <summary>
        /// Builds "&lt;destinationPath&gt;\&lt;name&gt;.nsf", where name is the store name plus a
        /// suffix chosen by export_mode, and stores that name in storename for CreateNSFFile. With
        /// destinationPath "D:\out", all mode gives "D:\out\merge-single-nsf-file.nsf" and emailid
        /// mode gives "D:\out\merge-single-nsf-file_ (&lt;input&gt;).nsf". If the file exists, the
        /// current time in the culture's default format is appended with colons, slashes,
        /// backslashes and question marks removed. In "size" mode every call also increases
        /// pstindex.
        /// </summary>
        public string getNSFPath(string SelectedFolder)
        {
            if (export_mode == "size")
            {
                pstindex += 1;
                storename = SelectedFolder + " (" + pstindex.ToString() + ")";
            }else if(export_mode == "date-range")
            {
                storename = SelectedFolder + "(" + pst_store_file_name + ")";
            }else if (export_mode == "years")
            {
                storename = SelectedFolder + "(" + pst_store_file_name + ")";
            }else if (export_mode == "category")
            {
                storename = SelectedFolder + "(" + pst_store_file_name + ")";
            }else if (export_mode == "emailid")
            {
                storename = SelectedFolder + "_ (" + pst_store_file_name + ")";
            }
            else
            {
                storename = SelectedFolder;
            }

            string fullpath = destinationPath + "\\" + storename + ".nsf";
            if (File.Exists(fullpath))
            {
                string currenttimestamp = DateTime.Now.ToString();
                currenttimestamp = currenttimestamp.Replace(":", "");
                currenttimestamp = currenttimestamp.Replace("\\", "");
                currenttimestamp = currenttimestamp.Replace("/", "");
                currenttimestamp = currenttimestamp.Replace("?", "");
                fullpath = destinationPath + "\\" + storename + currenttimestamp + ".nsf";
            }
            return fullpath;
        }

        /// <summary>
        /// Appends the descendants of Node depth first, each parent before its children, and never
        /// Node itself: for a node with children A (holding A1) and B, the list gains A, A1, B.
        /// </summary>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {
            foreach (TreeNode n in Node.Nodes)
            {
                Nodes.Add(n);
                BuildTreeNodeList(Nodes, n);
            }
        }

        /// <summary>
        /// Returns the checked state of the first node in ListTreeNode whose FullPath equals the
        /// given path, and false when no node matches, such as a root's path. FullPath is built
        /// with the tree's path separator, so the path passed in must use the same one.
        /// </summary>
        private bool CheckFolderForSave(string fullpath)
        {
            bool status = false;

            foreach (TreeNode Node in ListTreeNode)
            {
                if (Node.FullPath == fullpath)
                {
                    if (Node.Checked)
                    {
                        status = true;
                    }
                    else
                    {
                        status = false;
                    }
                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// Returns the file's length in bytes, or 0 when it cannot be read; a missing file makes
        /// Length throw, so it also gives 0, as does an empty file.
        /// </summary>
        long GetFileSize(string filePath)
        {
            long fileSize = 0;
            try
            {
                FileInfo fi = new FileInfo(filePath);
                fileSize = fi.Length;
            }
            catch { }
            return fileSize;
        }

        /// <summary>
        /// Splits append on backslashes and joins the non-empty pieces onto sourcePath one by one,
        /// so doubled or leading separators do not matter: "C:\out" with "\Inbox\\Sub" gives
        /// "C:\out\Inbox\Sub". An empty or null append returns sourcePath unchanged.
        /// </summary>
        private string PathCombine(string sourcePath, string append)
        {
            if (!string.IsNullOrEmpty(append))
            {
                foreach (string x in append.Split('\\'))
                {
                    if (!string.IsNullOrEmpty(x))
                    {
                        sourcePath = Path.Combine(sourcePath, x);
                    }
                }
            }

            return sourcePath;
        }

        /// <summary>
        /// Splits the path on every "IPM_SUBTREE" marker with empty pieces dropped, discards the
        /// first piece, and joins the rest with backslashes, removing the single trailing one:
        /// "Top\IPM_SUBTREE\Inbox" becomes "\Inbox". When the path begins with the marker its only
        /// piece is the one discarded, so "IPM_SUBTREE\Inbox" becomes an empty string. A path
        /// without the marker comes back unchanged.
        /// </summary>
        private string getFolderPath(string folderPath)
        {
            try
            {
                if (folderPath.Contains("IPM_SUBTREE"))
                {
                    string[] pieces = folderPath.Split(new string[] { "IPM_SUBTREE" }, StringSplitOptions.RemoveEmptyEntries);

                    if (pieces.Count() > 0)
                    {
                        string rest = "";
                        int counter = 0;
                        foreach (string x in pieces)
                        {
                            if (counter > 0)
                            {

                                rest += (x + "\\");
                            }

                            counter++;
                        }

                        folderPath = rest;

                        try
                        {
                            // A rest that ends up empty makes Substring throw here; the catch
                            // keeps the empty string.
                            if (folderPath.Substring(folderPath.Length - 1, 1) == "\\")
                            {
                                folderPath = folderPath.Substring(0, folderPath.Length - 1);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            catch
            {
            }

            return folderPath;
        }

        /// <summary>
        /// Both bounds are inclusive. The comparison looks only at the stored ticks, not at the
        /// DateTime kind, so local and universal times are compared as they stand.
        /// </summary>
        private bool CheckDateRange(DateTime date)
        {
            try
            {
                if (startdate <= date && date <= enddate)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }catch
            {
                return false;
            }
        }

        /// <summary>
        /// Compares search_email_id with each non-empty entry in the list, ignoring case, and stops
        /// at the first hit; a null list, or one holding only empty entries, gives false.
        /// </summary>
        private bool check_emailid_found(List<string> _email_list)
        {
            bool _email_found = false;
            if(_email_list!=null)
            {
                foreach(string _email in _email_list)
                {
                    if (string.IsNullOrEmpty(_email)) continue;
                    // Both sides are lowercased with the current culture; search_email_id is the
                    // raw textBox2 text, so spaces around it are part of the comparison.
                    if (this.search_email_id.ToLower() == _email.ToLower())
                    {
                        _email_found = true;
                        break;
                    }
                }
            }

            return _email_found;
        }

        /// <summary>
        /// Runs on the worker thread. It first creates the target databases for the mode, once for
        /// the whole run, so every source merges into the same files; it then walks each source
        /// and, within it, each folder whose tree node is checked, copying view entries that pass
        /// the mode's filter. Progress goes to the log list, progress bar and status label. After
        /// the last source it resets the controls and opens the destination folder, then closes the
        /// form if the run was cancelled or shows the completion message otherwise.
        /// </summary>
        private void bw_DoWorkSaveMailbox(object sender, DoWorkEventArgs e)
        {
            // An empty source list skips the copying and the reset of the controls and goes
            // straight to the final cancel check or completion message.
            if (this.sourceFileListData.Count > 0)
            {
                // These three modes share one database for every source, named
                // "merge-single-nsf-file", with the date suffix added only in date-range mode.
                if (export_mode == "all" || export_mode == "folder" || export_mode == "date-range")
                {
                    DestinationStoreName = "merge-single-nsf-file";
                    pstpath = getNSFPath(DestinationStoreName);
                    CreateNSFFile(pstpath, DestinationStoreName);
                }
                else if (export_mode == "years")
                {
                    // One database per listed year is made before any copying; with no years
                    // listed the list stays empty and get_current_folder creates databases as
                    // years appear.
                    storename = DestinationStoreName = "merge-single-nsf-file";
                    foreach(SplitbyYears x in _splitbyYears)
                    {
                        pst_store_file_name = x.year;
                        pstpath = getNSFPath(DestinationStoreName);
                        CreateNSFFile(pstpath, DestinationStoreName);
                        x._current_nsf_db = _current_nsf_db;
                    }
                }else if (export_mode == "emailid")
                {
                    DestinationStoreName = "merge-single-nsf-file";
                    // The lowercased address becomes the suffix, giving "merge-single-nsf-file_
                    // (<address>).nsf" under destinationPath.
                    pst_store_file_name = this.textBox2.Text;
                    pst_store_file_name = pst_store_file_name.ToLower();
                    pstpath = getNSFPath(DestinationStoreName);
                    CreateNSFFile(pstpath, DestinationStoreName);
                }

                // Each source is merged into the same target databases. Once cancelled, each
                // remaining source only resets the progress controls and breaks out of its folder
                // loop at once.
                foreach (sourceFileList sourceData in this.sourceFileListData)
                {
                    MessageLog = new List<savingLogProgress>();
                    this.FolderList = sourceData.FolderList;
                    CurrentSource = sourceData;

                    // Shared by all folders of this source; a folder whose view is missing keeps
                    // counter at 0 and is skipped before vEntries is read, so a value left from an
                    // earlier folder is never used.
                    NotesViewEntryCollection vEntries = null;

                    try
                    {
                        if (this.FolderList != null)
                        {

                            // On the worker thread InvokeRequired is true, so the block runs on
                            // the UI thread. The else branch keeps the same steps for a call made
                            // on the UI thread. The button text set to "Cancel" here is what
                            // buttonCanel_Click reads to choose between cancelling and closing.
                            if (progressBar1.InvokeRequired)
                            {
                                progressBar1.Invoke(new MethodInvoker(
                                delegate ()
                                {
                                    this.progressBar1.Value = 0;
                                    this.loadingCircle1.Visible = true;

                                    this.loadingCircle1.Active = true;
                                    loadingCircle1.InnerCircleRadius = 40;
                                    loadingCircle1.SpokeThickness = 7;
                                    groupBoxSplitOption.Enabled = false;
                                    this.buttonCanel.Text = "Cancel";
                                    SaveMailboxBtn.Enabled = false;
                                }));
                            }
                            else
                            {
                                this.progressBar1.Value = 0;
                                this.loadingCircle1.Visible = true;

                                this.loadingCircle1.Active = true;
                                loadingCircle1.InnerCircleRadius = 40;
                                loadingCircle1.SpokeThickness = 7;
                                groupBoxSplitOption.Enabled = false;
                                this.buttonCanel.Text = "Cancel";
                                SaveMailboxBtn.Enabled = false;
                            }
                            // All mode: every entry of each checked folder is copied, fetched by
                            // position in the folder's view.
                            if (export_mode == "all")
                            {

                                foreach (clsFolderList szNode in this.FolderList)
                                {
                                    if (cancel_process == true)
                                    {
                                        break;
                                    }
                                    // Entries without a tree node and folders whose node is
                                    // unchecked are passed over without a log row.
                                    if (szNode.TreeNode != null)
                                    {
                                        if (CheckFolderForSave(szNode.TreeNode.FullPath))
                                        {
                                            try
                                            {
                                                // A fresh converter per folder, configured from the
                                                // current source, so its FolderName always matches
                                                // the view being read.
                                                notesMailItems = new NotesMailItems();
                                                notesMailItems.notesDatabase = CurrentSource.notesDatabase;
                                                notesMailItems.exporter = CurrentSource.exporter;
                                                notesMailItems.extactBodyByDXL = CurrentSource.extactBodyByDXL;
                                                notesMailItems.tempPath = tempPath;
                                                notesMailItems.FolderName = szNode.FullPath;
                                                notesMailItems.translate_cn_smtp = translate_cn_smtp;
                                                notesMailItems.nscnList = nscnList;

                                                // The destination folder name is the full path with
                                                // the source's file path removed wherever it occurs;
                                                // a path without it is used as is.
                                                string folderPath = szNode.FullPath;
                                                folderPath = folderPath.Replace(CurrentSource.FilePath, "");
                                                int counter = 0;
                                                // The view is looked up by the folder's full path; a
                                                // missing view leaves counter at 0.
                                                NotesView folderView = CurrentSource.notesDatabase.GetView(szNode.FullPath);
                                                if (folderView != null)
                                                {
                                                    vEntries = folderView.AllEntries;
                                                    if (vEntries != null)
                                                        counter = vEntries.Count;
                                                }

                                                // Folders that reduce to an empty name or hold no
                                                // entries are skipped and get no log row.
                                                if (!string.IsNullOrEmpty(folderPath) && counter > 0)
                                                {
                                                    try
                                                    {
                                                        // A failure to add the folder to the target database
                                                        // is ignored; copying goes on and PutInFolder is
                                                        // still called for each document.
                                                        _current_nsf_db.EnableFolder(folderPath);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    // A new row per folder; the loop keeps updating this
                                                    // same object and the UI refreshes it, so the list
                                                    // shows live counts.
                                                    tempLog = new savingLogProgress();
                                                    tempLog.mailbox_name = DestinationStoreName;
                                                    tempLog.folder_path = folderPath;
                                                    tempLog.loaded_message_count = counter;
                                                    tempLog.saved_message_count = 0;


                                                    
                                                    try
                                                    {
                                                        if (progressBar1.InvokeRequired)
                                                        {
                                                            progressBar1.Invoke(new MethodInvoker(
                                                           delegate ()
                                                           {
                                                               // Maximum is counter+1 so the Value of counter set
                                                               // on the last entry stays inside the bar's range.
                                                               progressBar1.Maximum = counter + 1;
                                                               toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";

                                                               if (tempLog != null)
                                                               {
                                                                   fastObjectListView1.AddObject(tempLog);
                                                                   fastObjectListView1.RefreshObject(tempLog);
                                                                   this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                               }

                                                           }));
                                                        }
                                                        else
                                                        {
                                                            progressBar1.Maximum = counter + 1;
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                            }
                                                            toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";
                                                        }
                                                        if (counter > 0)
                                                        {
                                                            // Runs counter+1 times, for count 0 through counter;
                                                            // a failure on one entry is swallowed and the loop
                                                            // moves to the next.
                                                            for (int count = 0; count <= counter; count++)
                                                            {
                                                                // The saved count is set to the index before the
                                                                // cancel and trial checks, so after a trial stop it
                                                                // reads 31: with 100 entries and an edition other
                                                                // than "Full", indices 0 to 30 run and the loop
                                                                // breaks at 31.
                                                                tempLog.saved_message_count = count;
                                                                if (cancel_process == true || (this.SoftwareAs != "Full" && count > 30)) break;
                                                                try
                                                                {
                                                                    // The entry is fetched using the loop's count value
                                                                    // as its position in the view.
                                                                    NotesViewEntry entry = vEntries.GetNthEntry(count);

                                                                    // The copy happens in the target database: a new
                                                                    // document receives all items of the source
                                                                    // document, is saved, and is placed in the folder of
                                                                    // the same name.
                                                                    NotesDocument newNote = _current_nsf_db.CreateDocument();
                                                                    
                                                                        entry.Document.CopyAllItems(newNote, true);

                                                                        newNote.Save(true, true, false);
                                                                        newNote.PutInFolder(folderPath, true);

                                                                        // In this mode the MAPI message only supplies the
                                                                        // subject for the status line; the document is
                                                                        // already saved, so a conversion failure skips just
                                                                        // the progress update.
                                                                        MapiMessage message = notesMailItems.CreateMapiMessage(entry);

                                                                        // Invoke blocks the worker until the UI thread has
                                                                        // run the delegate, so count and message read inside
                                                                        // it belong to this entry.
                                                                        if (SaveMailboxBtn.InvokeRequired)
                                                                        {
                                                                            SaveMailboxBtn.Invoke(new MethodInvoker(
                                                                            delegate ()
                                                                            {
                                                                                progressBar1.Value = count;
                                                                                // The bar moves for every entry, but the status text
                                                                                // and the row refresh need a subject.
                                                                                if (message.Subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        this.fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (message.Subject != null)
                                                                            {
                                                                               

                                                                                toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                if (tempLog != null)
                                                                                {
                                                                                    this.fastObjectListView1.RefreshObject(tempLog);
                                                                                }

                                                                            }
                                                                        }

                                                                }
                                                                catch
                                                                {
                                                                }

                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }



                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }

                                }

                            }
                            else if (export_mode == "folder")
                            {
                                // Folder mode runs the same steps as all mode, folder by folder.
                                foreach (clsFolderList szNode in this.FolderList)
                                {
                                    if (cancel_process == true)
                                    {
                                        break;
                                    }
                                    if (szNode.TreeNode != null)
                                    {
                                        if (CheckFolderForSave(szNode.TreeNode.FullPath))
                                        {
                                            try
                                            {
                                                notesMailItems = new NotesMailItems();
                                                notesMailItems.notesDatabase = CurrentSource.notesDatabase;
                                                notesMailItems.exporter = CurrentSource.exporter;
                                                notesMailItems.extactBodyByDXL = CurrentSource.extactBodyByDXL;
                                                notesMailItems.tempPath = tempPath;
                                                notesMailItems.FolderName = szNode.FullPath;
                                                notesMailItems.translate_cn_smtp = translate_cn_smtp;
                                                notesMailItems.nscnList = nscnList;

                                                string folderPath = szNode.FullPath;
                                                folderPath = folderPath.Replace(CurrentSource.FilePath, "");
                                                int counter = 0;
                                                NotesView folderView = CurrentSource.notesDatabase.GetView(szNode.FullPath);
                                                if (folderView != null)
                                                {
                                                    vEntries = folderView.AllEntries;
                                                    if (vEntries != null)
                                                        counter = vEntries.Count;
                                                }

                                                if (!string.IsNullOrEmpty(folderPath) && counter > 0)
                                                {
                                                    try
                                                    {
                                                        _current_nsf_db.EnableFolder(folderPath);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    tempLog = new savingLogProgress();
                                                    tempLog.mailbox_name = DestinationStoreName;
                                                    tempLog.folder_path = folderPath;
                                                    tempLog.loaded_message_count = counter;
                                                    tempLog.saved_message_count = 0;
                                                    
                                                    try
                                                    {
                                                        if (progressBar1.InvokeRequired)
                                                        {
                                                            progressBar1.Invoke(new MethodInvoker(
                                                           delegate ()
                                                           {
                                                               progressBar1.Maximum = counter + 1;
                                                               toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";

                                                               if (tempLog != null)
                                                               {
                                                                   fastObjectListView1.AddObject(tempLog);
                                                                   fastObjectListView1.RefreshObject(tempLog);
                                                                   this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                               }


                                                           }));
                                                        }
                                                        else
                                                        {
                                                            progressBar1.Maximum = counter + 1;
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                            }
                                                            toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";
                                                        }
                                                        if (counter > 0)
                                                        {

                                                            for (int count = 0; count <= counter; count++)
                                                            {
                                                                tempLog.saved_message_count = count;
                                                                if (cancel_process == true || (this.SoftwareAs != "Full" && count > 30)) break;
                                                                try
                                                                {
                                                                    NotesViewEntry entry = vEntries.GetNthEntry(count);

                                                                    NotesDocument newNote = _current_nsf_db.CreateDocument();
                                                                    
                                                                        entry.Document.CopyAllItems(newNote, true);

                                                                        newNote.Save(true, true, false);
                                                                        newNote.PutInFolder(folderPath, true);

                                                                        MapiMessage message = notesMailItems.CreateMapiMessage(entry);

                                                                        if (SaveMailboxBtn.InvokeRequired)
                                                                        {
                                                                            SaveMailboxBtn.Invoke(new MethodInvoker(
                                                                            delegate ()
                                                                            {
                                                                                progressBar1.Value = count;
                                                                                if (message.Subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        this.fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (message.Subject != null)
                                                                            {
                                                                                toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                if (tempLog != null)
                                                                                {
                                                                                    this.fastObjectListView1.RefreshObject(tempLog);
                                                                                }

                                                                            }
                                                                        }

                                                                }
                                                                catch
                                                                {
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }



                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }


                                }



                            }else if (export_mode == "date-range")
                            {
                                // Date-range mode converts each entry to a MAPI message first and
                                // copies the document only when its submit or delivery time falls
                                // within startdate and enddate.
                                foreach (clsFolderList szNode in this.FolderList)
                                {
                                    if (cancel_process == true)
                                    {
                                        break;
                                    }

                                    if (szNode.TreeNode != null)
                                    {
                                        if (CheckFolderForSave(szNode.TreeNode.FullPath))
                                        {
                                            try
                                            {
                                                notesMailItems = new NotesMailItems();
                                                notesMailItems.notesDatabase = CurrentSource.notesDatabase;
                                                notesMailItems.exporter = CurrentSource.exporter;
                                                notesMailItems.extactBodyByDXL = CurrentSource.extactBodyByDXL;
                                                notesMailItems.tempPath = tempPath;
                                                notesMailItems.FolderName = szNode.FullPath;
                                                notesMailItems.translate_cn_smtp = translate_cn_smtp;
                                                notesMailItems.nscnList = nscnList;

                                                string folderPath = szNode.FullPath;
                                                folderPath = folderPath.Replace(CurrentSource.FilePath, "");
                                                int counter = 0;
                                                NotesView folderView = CurrentSource.notesDatabase.GetView(szNode.FullPath);
                                                if (folderView != null)
                                                {
                                                    vEntries = folderView.AllEntries;
                                                    if (vEntries != null)
                                                        counter = vEntries.Count;
                                                }

                                                if (!string.IsNullOrEmpty(folderPath) && counter > 0)
                                                {
                                                    try
                                                    {
                                                        _current_nsf_db.EnableFolder(folderPath);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    tempLog = new savingLogProgress();
                                                    tempLog.mailbox_name = DestinationStoreName;
                                                    tempLog.folder_path = folderPath;
                                                    tempLog.loaded_message_count = counter;
                                                    tempLog.saved_message_count = 0;
                                                    
                                                    try
                                                    {
                                                        if (progressBar1.InvokeRequired)
                                                        {
                                                            progressBar1.Invoke(new MethodInvoker(
                                                           delegate ()
                                                           {
                                                               progressBar1.Maximum = counter + 1;
                                                               toolStripStatusL1.Text = "Loading Message: ( " + folderPath + " )";

                                                               if (tempLog != null)
                                                               {
                                                                   fastObjectListView1.AddObject(tempLog);
                                                                   fastObjectListView1.RefreshObject(tempLog);
                                                                   this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                               }

                                                           }));
                                                        }
                                                        else
                                                        {
                                                            progressBar1.Maximum = counter + 1;
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                            }
                                                            toolStripStatusL1.Text = "Loading Message: ( " + folderPath + " )";
                                                        }
                                                        if (counter > 0)
                                                        {

                                                            for (int count = 0; count <= counter; count++)
                                                            {
                                                                // The trial cap counts entries examined, not entries
                                                                // copied, so a trial run stops after index 30
                                                                // however few matched.
                                                                if (cancel_process == true || (this.SoftwareAs != "Full" && count > 30)) break;
                                                                try
                                                                {
                                                                    NotesViewEntry entry = vEntries.GetNthEntry(count);
                                                                    // Conversion comes before the copy because the
                                                                    // filter needs the message dates; a failed
                                                                    // conversion skips the entry without copying it.
                                                                    MapiMessage message = notesMailItems.CreateMapiMessage(entry);

                                                                    // Either time inside the range is enough; a message
                                                                    // whose two times lie on opposite sides of the range
                                                                    // is skipped.
                                                                    if (CheckDateRange(message.ClientSubmitTime) || CheckDateRange(message.DeliveryTime))
                                                                    {
                                                                        // The row counts change only on a match, and both
                                                                        // are set to the entry's index, so with matches at
                                                                        // indices 3 and 7 both columns end at 7.
                                                                        tempLog.loaded_message_count = count;
                                                                        tempLog.saved_message_count = count;

                                                                        NotesDocument newNote = _current_nsf_db.CreateDocument();
                                                                        
                                                                        entry.Document.CopyAllItems(newNote, true);

                                                                        newNote.Save(true, true, false);
                                                                        newNote.PutInFolder(folderPath, true);

                                                                        if (SaveMailboxBtn.InvokeRequired)
                                                                        {
                                                                            SaveMailboxBtn.Invoke(new MethodInvoker(
                                                                            delegate ()
                                                                            {
                                                                                progressBar1.Value = count;
                                                                                if (message.Subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        this.fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (message.Subject != null)
                                                                            {
                                                                                toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                if (tempLog != null)
                                                                                {
                                                                                    this.fastObjectListView1.RefreshObject(tempLog);
                                                                                }

                                                                            }
                                                                        }
                                                                    }

                                                                    


                                                                }
                                                                catch
                                                                {
                                                                }

                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }



                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            else if (export_mode == "years")
                            {
                                // Years mode sends each entry to the database for the year of its
                                // delivery time, as chosen by get_current_folder.
                                foreach (clsFolderList szNode in this.FolderList)
                                {
                                    if (cancel_process == true)
                                    {
                                        break;
                                    }

                                    if (szNode.TreeNode != null)
                                    {
                                        if (CheckFolderForSave(szNode.TreeNode.FullPath))
                                        {
                                            try
                                            {
                                                notesMailItems = new NotesMailItems();
                                                notesMailItems.notesDatabase = CurrentSource.notesDatabase;
                                                notesMailItems.exporter = CurrentSource.exporter;
                                                notesMailItems.extactBodyByDXL = CurrentSource.extactBodyByDXL;
                                                notesMailItems.tempPath = tempPath;
                                                notesMailItems.FolderName = szNode.FullPath;
                                                notesMailItems.translate_cn_smtp = translate_cn_smtp;
                                                notesMailItems.nscnList = nscnList;

                                                string folderPath = szNode.FullPath;
                                                folderPath = folderPath.Replace(CurrentSource.FilePath, "");
                                                int counter = 0;
                                                NotesView folderView = CurrentSource.notesDatabase.GetView(szNode.FullPath);
                                                if (folderView != null)
                                                {
                                                    vEntries = folderView.AllEntries;
                                                    if (vEntries != null)
                                                        counter = vEntries.Count;
                                                }

                                                if (!string.IsNullOrEmpty(folderPath) && counter > 0)
                                                {
                                                    try
                                                    {
                                                        // The folder is enabled in whichever database
                                                        // _current_nsf_db holds when the folder starts,
                                                        // which in this mode is the year database used last,
                                                        // or null before any exists, hence the check.
                                                        if (_current_nsf_db != null)
                                                        {
                                                            _current_nsf_db.EnableFolder(folderPath);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    tempLog = new savingLogProgress();
                                                    tempLog.mailbox_name = DestinationStoreName;
                                                    tempLog.folder_path = folderPath;
                                                    tempLog.loaded_message_count = counter;
                                                    tempLog.saved_message_count = 0;
                                                   
                                                    try
                                                    {
                                                        if (progressBar1.InvokeRequired)
                                                        {
                                                            progressBar1.Invoke(new MethodInvoker(
                                                           delegate ()
                                                           {
                                                               progressBar1.Maximum = counter + 1;
                                                               toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";

                                                               if (tempLog != null)
                                                               {
                                                                   fastObjectListView1.AddObject(tempLog);
                                                                   fastObjectListView1.RefreshObject(tempLog);
                                                                   this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                               }


                                                           }));
                                                        }
                                                        else
                                                        {
                                                            progressBar1.Maximum = counter + 1;
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                            }
                                                            toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";
                                                        }
                                                        if (counter > 0)
                                                        {

                                                            for (int count = 0; count <= counter; count++)
                                                            {
                                                               if (cancel_process == true || (this.SoftwareAs != "Full" && count > 30)) break;
                                                                try
                                                                {
                                                                    NotesViewEntry entry = vEntries.GetNthEntry(count);
                                                                    // The year comes from the converted message, so a
                                                                    // failed conversion skips the entry.
                                                                    MapiMessage message = notesMailItems.CreateMapiMessage(entry);


                                                                    bool _save_message = false;
                                                                    // The year is written as plain digits, the same form
                                                                    // as the strings parsed from textBox2, so the two
                                                                    // compare equal.
                                                                    string _years = message.DeliveryTime.Year.ToString();

                                                                    // The call also sets _current_nsf_db itself;
                                                                    // assigning the result here keeps the two the same.
                                                                    _current_nsf_db = this.get_current_folder(folderPath, _years,out _save_message);

                                                                    if (_save_message)
                                                                    {
                                                                        // Both row counts become the index of the last entry
                                                                        // saved, as in date-range mode.
                                                                        tempLog.loaded_message_count = count;
                                                                        tempLog.saved_message_count = count;

                                                                        // A year whose database failed to create is still
                                                                        // counted in the row, but no document is written.
                                                                        if (_current_nsf_db != null)
                                                                        {
                                                                            try{
                                                                                NotesDocument newNote = _current_nsf_db.CreateDocument();

                                                                                
                                                                                    entry.Document.CopyAllItems(newNote, true);

                                                                                    newNote.Save(true, true, false);
                                                                                    newNote.PutInFolder(folderPath, true);
                                                                            }
                                                                            catch
                                                                            {
                                                                            }

                                                                        }

                                                                        if (SaveMailboxBtn.InvokeRequired)
                                                                        {
                                                                            SaveMailboxBtn.Invoke(new MethodInvoker(
                                                                            delegate ()
                                                                            {
                                                                                progressBar1.Value = count;
                                                                                if (message.Subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        this.fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (message.Subject != null)
                                                                            {
                                                                                progressBar1.Value = count;

                                                                                toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                if (tempLog != null)
                                                                                {
                                                                                    this.fastObjectListView1.RefreshObject(tempLog);
                                                                                }

                                                                            }
                                                                        }
                                                                    }

                                                                    


                                                                }
                                                                catch
                                                                {
                                                                }

                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }



                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            else if(export_mode == "emailid")
                            {
                                // Emailid mode collects the sender, sent-representing and
                                // recipient addresses of the converted message and copies the
                                // document when any of them equals the entered address, ignoring
                                // case.
                                foreach (clsFolderList szNode in this.FolderList)
                                {

                                    if (cancel_process == true)
                                    {
                                        break;
                                    }

                                    if (szNode.TreeNode != null)
                                    {
                                        if (CheckFolderForSave(szNode.TreeNode.FullPath))
                                        {
                                            try
                                            {
                                                notesMailItems = new NotesMailItems();
                                                notesMailItems.notesDatabase = CurrentSource.notesDatabase;
                                                notesMailItems.exporter = CurrentSource.exporter;
                                                notesMailItems.extactBodyByDXL = CurrentSource.extactBodyByDXL;
                                                notesMailItems.tempPath = tempPath;
                                                notesMailItems.FolderName = szNode.FullPath;
                                                notesMailItems.translate_cn_smtp = translate_cn_smtp;
                                                notesMailItems.nscnList = nscnList;

                                                string folderPath = szNode.FullPath;
                                                folderPath = folderPath.Replace(CurrentSource.FilePath, "");
                                                int counter = 0;
                                                NotesView folderView = CurrentSource.notesDatabase.GetView(szNode.FullPath);
                                                if (folderView != null)
                                                {
                                                    vEntries = folderView.AllEntries;
                                                    if (vEntries != null)
                                                        counter = vEntries.Count;
                                                }

                                                if (!string.IsNullOrEmpty(folderPath) && counter > 0)
                                                {
                                                    try
                                                    {
                                                        if (_current_nsf_db != null)
                                                        {
                                                            _current_nsf_db.EnableFolder(folderPath);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    tempLog = new savingLogProgress();
                                                    tempLog.mailbox_name = DestinationStoreName;
                                                    tempLog.folder_path = folderPath;
                                                    tempLog.loaded_message_count = counter;
                                                    tempLog.saved_message_count = 0;
                                                    
                                                    
                                                    try
                                                    {
                                                        if (progressBar1.InvokeRequired)
                                                        {
                                                            progressBar1.Invoke(new MethodInvoker(
                                                           delegate ()
                                                           {
                                                               progressBar1.Maximum = counter + 1;
                                                               toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";

                                                               if (tempLog != null)
                                                               {
                                                                   fastObjectListView1.AddObject(tempLog);
                                                                   fastObjectListView1.RefreshObject(tempLog);
                                                                   this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                               }


                                                           }));
                                                        }
                                                        else
                                                        {
                                                            progressBar1.Maximum = counter + 1;
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                            }
                                                            toolStripStatusL1.Text = "Loading Message : ( " + folderPath + " )";
                                                        }
                                                        if (counter > 0)
                                                        {

                                                            for (int count = 0; count <= counter; count++)
                                                            {
                                                                if (cancel_process == true || (this.SoftwareAs != "Full" && count > 30)) break;
                                                                try
                                                                {
                                                                    NotesViewEntry entry = vEntries.GetNthEntry(count);
                                                                    // Converted first, since the addresses come from the
                                                                    // MAPI message; a failure skips the entry.
                                                                    MapiMessage message = notesMailItems.CreateMapiMessage(entry);

                                                                    List<string> _email_list = new List<string>();

                                                                    // If reading an address throws, the addresses
                                                                    // gathered before it are still checked.
                                                                    try
                                                                    {
                                                                        _email_list.Add(message.SenderEmailAddress);
                                                                        _email_list.Add(message.SentRepresentingEmailAddress);

                                                                        foreach (MapiRecipient mr in message.Recipients)
                                                                        {
                                                                            _email_list.Add(mr.EmailAddress);
                                                                        }
                                                                    }catch
                                                                    {
                                                                    }
                                                                    
                                                                    if (check_emailid_found(_email_list))
                                                                    {
                                                                        tempLog.loaded_message_count = count;
                                                                        tempLog.saved_message_count = count;

                                                                        try
                                                                        {
                                                                            // All matches go to the single database created
                                                                            // before the source loop; a null database throws
                                                                            // here and the catch leaves the entry uncopied.
                                                                            NotesDocument newNote = _current_nsf_db.CreateDocument();

                                                                            entry.Document.CopyAllItems(newNote, true);

                                                                            newNote.Save(true, true, false);
                                                                            newNote.PutInFolder(folderPath, true);

                                                                        }
                                                                        catch
                                                                        {
                                                                        }

                                                                        if (SaveMailboxBtn.InvokeRequired)
                                                                        {
                                                                            SaveMailboxBtn.Invoke(new MethodInvoker(
                                                                            delegate ()
                                                                            {
                                                                                progressBar1.Value = count;
                                                                                if (message.Subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        this.fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (message.Subject != null)
                                                                            {
                                                                                toolStripStatusL1.Text = "Saving Message " + count + "/" + counter + ": ( " + message.Subject + " )";
                                                                                if (tempLog != null)
                                                                                {
                                                                                    this.fastObjectListView1.RefreshObject(tempLog);
                                                                                }

                                                                            }
                                                                        }
                                                                    }

                                                                }
                                                                catch
                                                                {
                                                                }

                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Reached once after all sources, cancelled or not: the button text returns to
                // "Exit", the controls are re-enabled, and the destination folder path is passed
                // to Process.Start.
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke(new MethodInvoker(
                        delegate ()
                        {
                            this.progressBar1.Value = 0;
                            this.buttonCanel.Text = "Exit";
                            SaveMailboxBtn.Enabled = true;
                            this.loadingCircle1.Visible = false;

                            this.loadingCircle1.Active = false;
                            groupBoxSplitOption.Enabled = true;
                            System.Diagnostics.Process.Start(destinationPath);
                            this.toolStripStatusL1.Text = "File Conversion process has been completed";
                        }));
                }
                else
                {
                    this.progressBar1.Value = 0;
                    this.buttonCanel.Text = "Exit";
                    SaveMailboxBtn.Enabled = true;
                    this.loadingCircle1.Visible = false;

                    this.loadingCircle1.Active = false;
                    groupBoxSplitOption.Enabled = true;
                    System.Diagnostics.Process.Start(destinationPath);
                    this.toolStripStatusL1.Text = "File Conversion process has been completed";
                }

            }

            // The close runs on the UI thread through Invoke; the completion box is shown from the
            // worker thread because it sits outside any Invoke.
            if (cancel_process == true)
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke(new MethodInvoker(
                        delegate ()
                        {
                            this.Close();
                        }));
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("File Conversion process has been completed", pd.pd_title);
            }
        }

        /// <summary>
        /// Clears the directory's own attributes, deletes its files, recurses into each
        /// subdirectory and then deletes the directory recursively. Only the directory attributes
        /// are reset, so a read-only file still makes Delete throw, and nothing is caught, so the
        /// first failure stops the walk.
        /// </summary>
        public static void RecursiveDelete(DirectoryInfo baseDir)
        {
            baseDir.Attributes = FileAttributes.Normal;
            foreach (var file in baseDir.GetFiles())
            {
                file.Delete();
            }
            foreach (var dir in baseDir.GetDirectories())
            {
                RecursiveDelete(dir);
            }
            baseDir.Delete(true);
        }

        /// <summary>
        /// Writes one message as an XML document with an "emails" root holding a single "email"
        /// element whose children come in a fixed order, each marked xml:space="preserve".
        /// Attachment bytes go to new files under AttachmentLocation and are referenced by a path
        /// relative to tempDestinationPath. Dates use the round-trip "o" format, several flags are
        /// fixed at "0", and a null message writes no file.
        /// </summary>
        private void CreateOLMMessageXML(string xmlpath, MapiMessage message, string AttachmentLocation, string tempDestinationPath)
        {
            if (message != null)
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.OmitXmlDeclaration = true;
                settings.NewLineOnAttributes = true;

                // No encoding is passed, so XmlTextWriter writes UTF-8 and omits the encoding
                // attribute. The writer is closed however the method ends.
                using XmlTextWriter tw = new XmlTextWriter(xmlpath, null);

                tw.WriteStartElement("emails");
                // With prefix "xml" and no namespace given, this writes the reserved xml:space
                // attribute.
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteAttributeString("elementCount", "1");

                tw.WriteStartElement("email");
                tw.WriteAttributeString("xml", "space", null, "preserve");

                tw.WriteStartElement("ExchangeServerLastModifiedTime");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                // The last-modified element takes the delivery time, the same value the
                // received-time element gets below.
                tw.WriteString(message.DeliveryTime.ToString("o"));
                tw.WriteEndElement();

                


                if (message.Attachments.Count > 0)
                {
                    tw.WriteStartElement("OPFMessageCopyAttachmentList");
                    tw.WriteAttributeString("xml", "space", null, "preserve");
                    foreach (var at in message.Attachments)
                    {

                        // Attachment files are named by the current time to the second and a new
                        // Guid, so no two share a file. The URL written is that path with
                        // tempDestinationPath removed and "\Local" turned into "Local".
                        string FileDate = DateTime.Now.ToString("yyyyMMddHHmmss");
                        string attachmentPath = AttachmentLocation + "\\" + FileDate + "_" + Guid.NewGuid().ToString("N");

                        // If the file could not be created, reading its length below throws and
                        // the exception leaves this method.
                        ByteArrayToFile(attachmentPath, at.BinaryData);

                        long filesize = new System.IO.FileInfo(attachmentPath).Length;

                        string AttachFilelocation = attachmentPath.Replace(tempDestinationPath, "");
                        AttachFilelocation = AttachFilelocation.Replace("\\Local", "Local");


                        tw.WriteStartElement("messageAttachment");
                        tw.WriteAttributeString("xml", "space", null, "preserve");
                        tw.WriteAttributeString("OPFAttachmentContentExtension", at.Extension);
                        tw.WriteAttributeString("OPFAttachmentContentFileSize", filesize.ToString());
                        // The content type is looked up by extension in ContentType_HashTable; an
                        // unknown extension gives an empty attribute.
                        tw.WriteAttributeString("OPFAttachmentContentType", getContentType(at.Extension));
                        tw.WriteAttributeString("OPFAttachmentName", at.FileName);
                        tw.WriteAttributeString("OPFAttachmentURL", AttachFilelocation);
                        tw.WriteEndElement();


                    }
                    tw.WriteEndElement();
                }

                tw.WriteStartElement("OPFMessageCopyBody");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString(message.Body);
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopyFromAddresses");
                tw.WriteAttributeString("xml", "space", null, "preserve");

                tw.WriteStartElement("emailAddress");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteAttributeString("OPFContactEmailAddressAddress", message.SenderEmailAddress);
                tw.WriteAttributeString("OPFContactEmailAddressName", message.SenderName);
                tw.WriteAttributeString("OPFContactEmailAddressType","0");
                tw.WriteEndElement();

                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopyGetFlagStatus");
                tw.WriteAttributeString("xml", "space", null, "preserve");

                // The flags must equal the read flag exactly, so a read message that carries any
                // other flag as well is written as 0.
                if (message.Flags == MapiMessageFlags.MSGFLAG_READ)
                {
                    tw.WriteString("1");
                }
                else
                {
                    tw.WriteString("0");
                }
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopyHTMLBody");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString(message.BodyHtml);
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopyMessageID");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString(message.InternetMessageId);
                tw.WriteEndElement();


                tw.WriteStartElement("OPFMessageCopyModDate");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                // The modification date and the sent time both take the submit time.
                tw.WriteString(message.ClientSubmitTime.ToString("o"));
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopyReceivedTime");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString(message.DeliveryTime.ToString("o"));
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopySentTime");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString(message.ClientSubmitTime.ToString("o"));
                tw.WriteEndElement();

                // A null subject becomes empty and is used for both the subject and the thread
                // topic.
                string subject = message.Subject;
                if (subject == null)
                {
                    subject = "";
                }

                tw.WriteStartElement("OPFMessageCopySubject");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString(subject);
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopyThreadTopic");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString(subject);
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageCopyToAddresses");
                tw.WriteAttributeString("xml", "space", null, "preserve");

                // With no recipients one emailAddress element with empty values is written, so the
                // element always has a child.
                if(message.Recipients.Count > 0)
                {
                    foreach (MapiRecipient r in message.Recipients)
                    {
                        tw.WriteStartElement("emailAddress");
                        tw.WriteAttributeString("xml", "space", null, "preserve");
                        tw.WriteAttributeString("OPFContactEmailAddressAddress", r.EmailAddress);
                        tw.WriteAttributeString("OPFContactEmailAddressName", r.DisplayName);
                        tw.WriteAttributeString("OPFContactEmailAddressType", "0");
                        tw.WriteEndElement();
                    }
                }else
                {
                    tw.WriteStartElement("emailAddress");
                    tw.WriteAttributeString("xml", "space", null, "preserve");
                    tw.WriteAttributeString("OPFContactEmailAddressAddress", "");
                    tw.WriteAttributeString("OPFContactEmailAddressName", "");
                    tw.WriteAttributeString("OPFContactEmailAddressType", "");
                    tw.WriteEndElement();
                }


                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageGetCalendarAcceptStatus");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageGetHasHTML");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                // HTML bodies set HasHTML, while plain text and RTF bodies both set HasRichText; a
                // body of another type sets neither.
                if (message.BodyType == BodyContentType.Html)
                {
                    tw.WriteString("1");
                }
                else
                {
                    tw.WriteString("0");
                }
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageGetHasRichText");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                if (message.BodyType == BodyContentType.PlainText)
                {
                    tw.WriteString("1");
                }
                else if (message.BodyType == BodyContentType.Rtf)
                {
                    tw.WriteString("1");
                }else
                {
                    tw.WriteString("0");
                }
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageGetIsRead");
                tw.WriteAttributeString("xml", "space", null, "preserve");

                if (message.Flags == MapiMessageFlags.MSGFLAG_READ)
                {
                    tw.WriteString("1");
                }
                else
                {
                    tw.WriteString("0");
                }
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageGetOverrideEncoding");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageGetPriority");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageGetWasSent");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageIsCalendarMessage");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageIsMeeting");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageIsOutgoing");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteStartElement("OPFMessageIsOutgoingMeetingResponse");
                tw.WriteAttributeString("xml", "space", null, "preserve");
                tw.WriteString("0");
                tw.WriteEndElement();

                tw.WriteEndElement();

                tw.WriteEndElement();

                tw.Close();
            }
        }

        /// <summary>
        /// Walks the whole table and returns the value whose key, as text, equals extension
        /// exactly, case included; no match or any exception gives an empty string.
        /// </summary>
        private string getContentType(string extension)
        {
            string contenttype = "";
            try
            {
                foreach (DictionaryEntry Item in ContentType_HashTable)
                {
                    if (Item.Key.ToString() == extension)
                    {
                        contenttype = Item.Value.ToString();
                    }
                }
            }
            catch
            { }

            return contenttype;
        }

        /// <summary>
        /// Length of the string, or 0 when it is null, because the NullReferenceException is
        /// caught.
        /// </summary>
        private int CountLength(string str)
        {
            int count = 0;
            try
            {
                count = str.Length;
            }
            catch
            { }
            return count;
        }

        /// <summary>
        /// FileMode.Create replaces an existing file. On failure the method writes the exception to
        /// the console and returns false; the file is closed either way.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            // A null array throws at its Length inside the try, so it too is written to the
            // console and gives false.
            try
            {
                using System.IO.FileStream _FileStream =
                   new System.IO.FileStream(_FileName, System.IO.FileMode.Create,
                                            System.IO.FileAccess.Write);
                // Writes a block of bytes to this stream using data from
                // a byte array.
                _FileStream.Write(_ByteArray, 0, _ByteArray.Length);

                // close file stream
                _FileStream.Close();

                return true;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }

            // error occured, return false
            return false;
        }

        /// <summary>
        /// Removes only colons and spaces: "Q1: plan A" becomes "Q1planA". Null input throws.
        /// </summary>
        private string GetValidFileName(string fileName)
        {
            fileName = fileName.Replace(":", "");
            return fileName.Replace(" ", string.Empty);

        }

        /// <summary>
        /// Selecting a row also checks it and unchecks every other row, so one option is active at
        /// a time. Then export_mode becomes the row's ExportOption in lowercase, "DATE-RANGE"
        /// giving "date-range", and the panels follow. When the selection is cleared the model is
        /// null and the mode stays as it was.
        /// </summary>
        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BrightIdeasSoftware.OLVListItem listItem = this.objectListView1.SelectedItem;
            if (listItem != null)
            {
                listItem.Checked = true; // this will cause ItemChecked to fire as well
                ArrayList all = BrightIdeasSoftware.ObjectListView.EnumerableToArray(this.objectListView1.Objects, true);
                all.Remove(listItem.RowObject);
                this.objectListView1.UncheckObjects(all);
            }

            object model = this.objectListView1.SelectedObject;
            if (model == null)
                return;

            ExportDataOption m = (ExportDataOption)model;
            export_mode = m.ExportOption.ToLower();
            select_split_option(export_mode);
        }


        /// <summary>
        /// Enables the input panel the mode needs and disables the other. Date-range resets the
        /// start picker to the first day of the previous year and leaves the end picker alone.
        /// Emailid and years share textBox2 and differ only in the label, so text typed for one
        /// mode remains after switching to the other.
        /// </summary>
        private void select_split_option(string exoption)
        {
            if(exoption == "date-range")
            {
                startdate = new DateTime(DateTime.Now.Year - 1, 1, 1);
                dateTimePickerStart.Value = startdate;
                this.panel_daterange.Enabled = true;
                this.panel_email_id.Enabled = false;
            }else if(exoption == "emailid")
            {
                this.panel_email_id.Enabled = true;
                this.panel_daterange.Enabled = false;
                this.label10.Text = "Please Enter Email ID";
            }else if(exoption == "years")
            {
                this.panel_email_id.Enabled = true;
                this.panel_daterange.Enabled = false;
                this.label10.Text = "Please Enter Years(use , for multiple years)";
            }else
            {
                this.panel_email_id.Enabled = false;
                this.panel_daterange.Enabled = false;
            }
        }
        /// <summary>
        /// Checking a row selects it and unchecks the others, and the selection change then sets
        /// export_mode through SelectedIndexChanged. Unchecking does nothing, so every row can end
        /// up unchecked while export_mode keeps its last value.
        /// </summary>
        private void objectListView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            BrightIdeasSoftware.OLVListItem item = e.Item as BrightIdeasSoftware.OLVListItem;
            if (item != null && e.Item.Checked)
            {
                this.objectListView1.SelectedItem = item;
                ArrayList all = BrightIdeasSoftware.ObjectListView.EnumerableToArray(this.objectListView1.Objects, true);
                all.Remove(item.RowObject);
                this.objectListView1.UncheckObjects(all);
            }
        }

        private void toolStripStatusL1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only checking opens the dialog; unchecking keeps the nscnList already taken. The dialog
        /// receives the sources and SQL data, and on close its list replaces nscnList only when it
        /// has entries, so closing with an empty list keeps the previous one. The designer hides
        /// this checkbox.
        /// </summary>
        private void checkBoxCNAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.checkBoxCNAddress.Checked)
                {
                    // The dialog is shown modally, so this handler returns only after the dialog
                    // has closed and its list has been taken.
                    SMTPConfigration szFrm = new SMTPConfigration();
                    szFrm.sourceFileListData = this.sourceFileListData;
                    szFrm.sqldata = this.sqldata;
                    szFrm.StartPosition = FormStartPosition.CenterParent;
                    szFrm.FormClosed += (_, arg) =>
                    {
                        if (szFrm.nscnList != null)
                        {
                            if (szFrm.nscnList.Count > 0)
                                this.nscnList = szFrm.nscnList;
                        }
                    };
                    szFrm.ShowDialog();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Disposes the designer container only when called through Dispose; on a finalizer call
        /// only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Values the handlers rely on come from here: buttonCanel starts as
        /// "Exit", SaveMailboxBtn shows the text its click handler compares, the option list's
        /// check boxes are bound to exportcheck, the log columns read folder_path,
        /// loaded_message_count and saved_message_count from each row object, textBox1 is disabled,
        /// and the CN checkbox is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeOptions));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this. olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this. olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this. olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.buttonCanel = new System.Windows.Forms.Button();
            this.SaveMailboxBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolStripStatusL1 = new System.Windows.Forms.Label();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.objectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this. cExport = new BrightIdeasSoftware.OLVColumn();
            this. ExportDesc = new BrightIdeasSoftware.OLVColumn();
            this.panel_daterange = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.panel_email_id = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxSplitOption = new System.Windows.Forms.GroupBox();
            this.checkBoxCNAddress = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.panel_daterange.SuspendLayout();
            this.panel_email_id.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxSplitOption.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(9, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(706, 22);
            this.textBox1.TabIndex = 1;
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.olvColumn3);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn1);
            this.fastObjectListView1.AllColumns.Add(olvColumn4);
            this.fastObjectListView1.AllowColumnReorder = true;
            this.fastObjectListView1.AllowDrop = true;
            this.fastObjectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn3,
            this.olvColumn1,
            this.olvColumn4});
            this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fastObjectListView1.HeaderWordWrap = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.IncludeColumnHeadersInCopy = true;
            this.fastObjectListView1.Location = new System.Drawing.Point(6, 22);
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.ShowImagesOnSubItems = true;
            this.fastObjectListView1.Size = new System.Drawing.Size(711, 114);
            this.fastObjectListView1.TabIndex = 6;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.UseExplorerTheme = true;
            this.fastObjectListView1.UseFiltering = true;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "folder_path";
            this.olvColumn3.CellPadding = null;
            this.olvColumn3.FillsFreeSpace = true;
            this.olvColumn3.Text = "Folder Path";
            this.olvColumn3.Width = 263;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "loaded_message_count";
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.Text = "Folders Item";
            this.olvColumn1.Width = 120;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "saved_message_count";
            this.olvColumn4.CellPadding = null;
            this.olvColumn4.Text = "Saved Item";
            this.olvColumn4.Width = 120;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 548);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(882, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // buttonCanel
            // 
            this.buttonCanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(92)))), ((int)(((byte)(115)))));
            this.buttonCanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCanel.ForeColor = System.Drawing.Color.White;
            this.buttonCanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCanel.Location = new System.Drawing.Point(474, 509);
            this.buttonCanel.Name = "buttonCanel";
            this.buttonCanel.Size = new System.Drawing.Size(85, 33);
            this.buttonCanel.TabIndex = 11;
            this.buttonCanel.Text = "Exit";
            this.buttonCanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCanel.UseVisualStyleBackColor = false;
            this.buttonCanel.Click += new System.EventHandler(this.buttonCanel_Click);
            // 
            // SaveMailboxBtn
            // 
            this.SaveMailboxBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(181)))), ((int)(((byte)(73)))));
            this.SaveMailboxBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveMailboxBtn.ForeColor = System.Drawing.Color.White;
            this.SaveMailboxBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveMailboxBtn.Location = new System.Drawing.Point(297, 509);
            this.SaveMailboxBtn.Name = "SaveMailboxBtn";
            this.SaveMailboxBtn.Size = new System.Drawing.Size(171, 34);
            this.SaveMailboxBtn.TabIndex = 10;
            this.SaveMailboxBtn.Text = "Start Merge Process Now";
            this.SaveMailboxBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SaveMailboxBtn.UseVisualStyleBackColor = false;
            this.SaveMailboxBtn.Click += new System.EventHandler(this.SaveMailboxBtn_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(92)))), ((int)(((byte)(115)))));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(724, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(131, 30);
            this.button1.TabIndex = 2;
            this.button1.Text = "Browse";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 161);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(845, 11);
            this.progressBar1.TabIndex = 16;
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.AutoSize = true;
            this.toolStripStatusL1.Location = new System.Drawing.Point(6, 139);
            this.toolStripStatusL1.Name = "toolStripStatusL1";
            this.toolStripStatusL1.Size = new System.Drawing.Size(42, 14);
            this.toolStripStatusL1.TabIndex = 30;
            this.toolStripStatusL1.Text = "-------";      
            this.toolStripStatusL1.Click += new System.EventHandler(this.toolStripStatusL1_Click);
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = true;
            this.loadingCircle1.Color = System.Drawing.SystemColors.MenuHighlight;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(730, 31);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(117, 86);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 31;
            this.loadingCircle1.Text = "Loading Message";
            this.loadingCircle1.Visible = false;
            // 
            // objectListView1
            // 
            this.objectListView1.AllowColumnReorder = true;
            this.objectListView1.AllowDrop = true;
            this.objectListView1.BackColor = System.Drawing.Color.White;
            this.objectListView1.CheckBoxes = true;
            this.objectListView1.CheckedAspectName = "exportcheck";
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cExport,
            this.ExportDesc});
            this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLines = true;
            this.objectListView1.HeaderWordWrap = true;
            this.objectListView1.HideSelection = false;
            this.objectListView1.IncludeColumnHeadersInCopy = true;
            this.objectListView1.Location = new System.Drawing.Point(5, 26);
            this.objectListView1.Margin = new System.Windows.Forms.Padding(10);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.RowHeight = 25;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowImagesOnSubItems = true;
            this.objectListView1.Size = new System.Drawing.Size(479, 191);
            this.objectListView1.TabIndex = 48;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.UseSubItemCheckBoxes = true;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.VirtualMode = true;
            this.objectListView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.objectListView1_ItemChecked);
            this.objectListView1.SelectedIndexChanged += new System.EventHandler(this.objectListView1_SelectedIndexChanged);
            // 
            // cExport
            // 
            this.cExport.AspectName = "ExportOption";
            this.cExport.CellPadding = null;
            this.cExport.Groupable = false;
            this.cExport.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cExport.Text = "Export Option";
            this.cExport.Width = 124;
            // 
            // ExportDesc
            // 
            this.ExportDesc.AspectName = "ExportDesc";
            this.ExportDesc.CellPadding = null;
            this.ExportDesc.FillsFreeSpace = true;
            this.ExportDesc.Text = "Description";
            this.ExportDesc.Width = 357;
            // 
            // panel_daterange
            // 
            this.panel_daterange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_daterange.Controls.Add(this.label9);
            this.panel_daterange.Controls.Add(this.label8);
            this.panel_daterange.Controls.Add(this.label6);
            this.panel_daterange.Controls.Add(this.dateTimePickerEnd);
            this.panel_daterange.Controls.Add(this.dateTimePickerStart);
            this.panel_daterange.Location = new System.Drawing.Point(492, 26);
            this.panel_daterange.Name = "panel_daterange";
            this.panel_daterange.Size = new System.Drawing.Size(365, 95);
            this.panel_daterange.TabIndex = 49;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DarkViolet;
            this.label9.Location = new System.Drawing.Point(16, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "End Date: ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.DarkViolet;
            this.label8.Location = new System.Drawing.Point(16, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "Start Date: ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(177, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "Please select Date Range :";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(107, 66);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(247, 22);
            this.dateTimePickerEnd.TabIndex = 1;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new System.Drawing.Point(107, 37);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(247, 22);
            this.dateTimePickerStart.TabIndex = 0;
            // 
            // panel_email_id
            // 
            this.panel_email_id.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_email_id.Controls.Add(this.textBox2);
            this.panel_email_id.Controls.Add(this.label10);
            this.panel_email_id.Location = new System.Drawing.Point(492, 127);
            this.panel_email_id.Name = "panel_email_id";
            this.panel_email_id.Size = new System.Drawing.Size(365, 90);
            this.panel_email_id.TabIndex = 50;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(15, 39);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(339, 22);
            this.textBox2.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(16, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(146, 14);
            this.label10.TabIndex = 6;
            this.label10.Text = "Enter Email Address : ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(861, 58);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Please Select destination path where you want to save nsf files.";
            // 
            // groupBoxSplitOption
            // 
            this.groupBoxSplitOption.Controls.Add(this.checkBoxCNAddress);
            this.groupBoxSplitOption.Controls.Add(this.objectListView1);
            this.groupBoxSplitOption.Controls.Add(this.panel_email_id);
            this.groupBoxSplitOption.Controls.Add(this.panel_daterange);
            this.groupBoxSplitOption.Font = new System.Drawing.Font("Verdana", 9F);
            this.groupBoxSplitOption.Location = new System.Drawing.Point(10, 73);
            this.groupBoxSplitOption.Name = "groupBoxSplitOption";
            this.groupBoxSplitOption.Size = new System.Drawing.Size(863, 248);
            this.groupBoxSplitOption.TabIndex = 52;
            this.groupBoxSplitOption.TabStop = false;
            this.groupBoxSplitOption.Text = "Please select any of one option to Merge NSF files.";
            // 
            // checkBoxCNAddress
            // 
            this.checkBoxCNAddress.AutoSize = true;
            this.checkBoxCNAddress.Location = new System.Drawing.Point(9, 224);
            this.checkBoxCNAddress.Name = "checkBoxCNAddress";
            this.checkBoxCNAddress.Size = new System.Drawing.Size(349, 18);
            this.checkBoxCNAddress.TabIndex = 51;
            this.checkBoxCNAddress.Text = "Checked for Translate CN Address to SMTP Address";
            this.checkBoxCNAddress.UseVisualStyleBackColor = true;
            this.checkBoxCNAddress.Visible = false;
            this.checkBoxCNAddress.CheckedChanged += new System.EventHandler(this.checkBoxCNAddress_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.loadingCircle1);
            this.groupBox3.Controls.Add(this.fastObjectListView1);
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Controls.Add(this.toolStripStatusL1);
            this.groupBox3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(10, 324);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(860, 178);
            this.groupBox3.TabIndex = 53;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Progress Log :";
            // 
            // MergeOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(882, 570);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxSplitOption);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.buttonCanel);
            this.Controls.Add(this.SaveMailboxBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MergeOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NSF Merge Options";
            this.Load += new System.EventHandler(this.MergeOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel_daterange.ResumeLayout(false);
            this.panel_daterange.PerformLayout();
            this.panel_email_id.ResumeLayout(false);
            this.panel_email_id.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxSplitOption.ResumeLayout(false);
            this.groupBoxSplitOption.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container the designer uses for components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private System.Windows.Forms.Button SaveMailboxBtn;
        private System.Windows.Forms.Button buttonCanel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private System.Windows.Forms.Label toolStripStatusL1;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private BrightIdeasSoftware.FastObjectListView objectListView1;
        private BrightIdeasSoftware.OLVColumn cExport;
        private BrightIdeasSoftware.OLVColumn ExportDesc;
        private System.Windows.Forms.Panel panel_daterange;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel_email_id;
        /// <summary>
        /// Shared input for the address in emailid mode and the comma-separated year list in years
        /// mode.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxSplitOption;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxCNAddress;
    }
}
