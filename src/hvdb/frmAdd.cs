using System;
using System.Windows.Forms;

namespace hvdb
{
    /// <summary>
    /// Takes one new person, tag, place or shooter and hands it to the clip details form.
    /// </summary>
    public partial class frmAdd : Form
    {
        private string type;
        private frmMovieDetails parent;

        /// <summary>
        /// type is "people", "keyword", "location" or "shooter".
        /// </summary>
        public frmAdd(string type, frmMovieDetails parent)
        {
            InitializeComponent();
            this.type = type;
            this.parent = parent;
            btnAdd.Text = parent.lang.add;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtValue.Text != "")
            {
                if (type == "people")
                    parent.add_people(txtValue.Text);
                else if (type == "keyword")
                    parent.add_keyword(txtValue.Text);
                else if (type == "location")
                    parent.add_location(txtValue.Text);
                else if (type == "shooter")
                    parent.add_shooter(txtValue.Text);
            }
            this.Close();
        }
    }
}
