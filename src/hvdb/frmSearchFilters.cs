using System;
using System.Windows.Forms;

namespace hvdb
{
    /// <summary>
    /// Asks for the folder to scan, the subfolders to leave out and the file types to look for.
    /// The caller reads the three text boxes when the dialog ends with OK.
    /// </summary>
    public partial class frmSearchFilters : Form
    {
        private Language lang;

        public frmSearchFilters(string exclude, string include, string folder, frmMain parent)
        {
            InitializeComponent();
            lang = parent.lang;
            txtExclude.Text = exclude;
            txtInclude.Text = include;
            txtFolder.Text = folder;
            set_control_texts();
        }

        private void set_control_texts()
        {
            this.Text           = lang.search_filters;
            lblFolder.Text      = lang.ctrl_file_path;
            lblExclude.Text     = lang.exclude_dirs;
            lblInclude.Text     = lang.include_types;
            btnOK.Text          = lang.ctrl_ok;
            btnCancel.Text      = lang.ctrl_cancel;
        }
    }
}
