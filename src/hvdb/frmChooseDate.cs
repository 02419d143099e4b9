using System;
using System.Windows.Forms;

namespace hvdb
{
    /// <summary>
    /// Offers the date from the file name, the last-modified time, the creation time and a custom
    /// date. The caller reads the choice through selDate when the dialog ends with OK.
    /// </summary>
    public partial class frmChooseDate : Form
    {
        private Language lang;

        public frmChooseDate(string fromName, string modified, string created, frmMain parent, string current)
        {
            InitializeComponent();
            lang = parent.lang;
            lblFromName.Text = fromName;
            lblModified.Text = modified;
            lblCreated.Text = created;

            // A date already chosen is offered as the custom date, and is the choice to begin with.
            if (current != "")
            {
                txtCustom.Text = current;
                rdoCustom.Checked = true;
            }
            else
                rdoFromName.Checked = true;

            set_control_texts();
        }

        private void set_control_texts()
        {
            this.Text           = lang.choose_date;
            rdoFromName.Text    = lang.file_extracted;
            rdoModified.Text    = lang.file_modified;
            rdoCreated.Text     = lang.file_created;
            rdoCustom.Text      = lang.custom;
            btnOK.Text          = lang.ctrl_ok;
            btnCancel.Text      = lang.ctrl_cancel;
        }

        public string selDate()
        {
            if (rdoFromName.Checked)
                return lblFromName.Text;
            else if (rdoModified.Checked)
                return lblModified.Text;
            else if (rdoCreated.Checked)
                return lblCreated.Text;
            else
                return txtCustom.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The choice is read as a date in the culture's format, so a custom text that is no
            // date keeps the dialog open.
            DateTime date;
            if (DateTime.TryParse(selDate(), out date))
                this.DialogResult = DialogResult.OK;
        }
    }
}
