using System.Collections.Generic;
using System.Windows.Forms;
using Domino;

// The common API that the merge dialog and the main window share: only the members they use.
namespace vsoftware_comman_api
{
    /// <summary>One folder of a source database: its node in the main window's tree and its Notes folder name.</summary>
    public class clsFolderList
    {
        public TreeNode TreeNode { get; set; }
        public string FullPath { get; set; }
    }

    /// <summary>One opened source database and its folders.</summary>
    public class sourceFileList
    {
        public string FilePath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public NotesDatabase notesDatabase { get; set; }
        public NotesDXLExporter exporter { get; set; }
        public bool extactBodyByDXL { get; set; }
    }

    /// <summary>One row of the progress log; the log's columns read these properties by name.</summary>
    public class savingLogProgress
    {
        public string mailbox_name { get; set; }
        public string folder_path { get; set; }
        public int loaded_message_count { get; set; }
        public int saved_message_count { get; set; }
    }

    /// <summary>One row of the merge dialog's option list.</summary>
    public class ExportDataOption
    {
        public bool exportcheck { get; set; }
        public string ExportOption { get; set; }
        public string ExportDesc { get; set; }
    }

    /// <summary>A year of the "years" mode and the database made for it.</summary>
    public class SplitbyYears
    {
        public string year { get; set; }
        public NotesDatabase _current_nsf_db { get; set; }
    }

    public class Product
    {
        public string pd_title { get; set; }
    }

    public class SplitbyCategory
    {
    }

    public class ExMailBoxDetailsClass
    {
    }

    public class ExSetColumnNameWithIndex
    {
    }

    public class NSSMTPCN
    {
    }

    public class SQLData
    {
    }
}
