using System.Collections.Generic;
using System.Windows.Forms;
using vsoftware_comman_api;

namespace melneBex
{
    /// <summary>The CN to SMTP address mapping window that the merge dialog opens; it holds only what the dialog hands it and reads back.</summary>
    public class SMTPConfigration : Form
    {
        public List<sourceFileList> sourceFileListData { get; set; }
        public SQLData sqldata { get; set; }
        public List<NSSMTPCN> nscnList { get; set; }
    }
}
