/*
 * Shows and edits one movie record in a Windows Forms dialog, reading and writing an OleDb
 * database through the connection held by the owning frmMain. The constructor and set_ID run
 * retrieve_database, which fills the text fields, check boxes and lock state, then rebuilds the
 * place combo, the two people lists with the shooter combo, and the two tag lists, and finally
 * clears the change flag. Every edit handler calls markChange, which enables the two save buttons.
 * Saving runs update_db, which rewrites the movie row and replaces its people and tag links, and
 * then update_main, which pushes the shown values back to the parent. The public add_* methods
 * insert a new person, tag or place into the database at once, read its new ID back with last_id,
 * and add it to the form's lists.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace hvdb
{
    public partial class frmMovieDetails : Form
    {
        /// <summary>
        /// Caption and message table taken from the parent in the constructor; set_control_texts,
        /// the unspecified entries and every error box read from it.
        /// </summary>
        public Language lang;

        /// <summary>
        /// Owner form; supplies myConn for every query, mins_to_secs for saving, and updateSelected
        /// for pushing edits back.
        /// </summary>
        private frmMain parent;
        /* 
         * Database values 
         */
        private int id = 1;

        /// <summary>
        /// True once anything was edited since the last load or save; btnCancel_Click asks about
        /// saving only when it is set, and markChange keeps the save buttons in step with it.
        /// </summary>
        public Boolean changed = false;

        /// <summary>
        /// AddValue items bound to cboPlace; slot 0 is the unspecified entry, so a place's combo
        /// index is its position here.
        /// </summary>
        ArrayList locations = new ArrayList();
        /// <summary>
        /// AddValue items bound to cboShooter, built from the same people rows as the two people
        /// list views.
        /// </summary>
        ArrayList people = new ArrayList();

        /// <summary>
        /// True while the length field is disabled; lock_a keeps it opposite to txtLength.Enabled.
        /// </summary>
        Boolean lockedA = true;
        /// <summary>
        /// True while the descriptive fields are disabled; update_db stores it in the locked column
        /// and update_main passes it to the parent.
        /// </summary>
        Boolean lockedB = true;
        
        /// <summary>
        /// Order matters: parent must be set before lang and before retrieve_database, since both
        /// read from it, and lang must be set before loading because the loaders use
        /// lang.unspecified and lang.query_error.
        /// </summary>
        public frmMovieDetails(frmMain p, int ID)
        {
            InitializeComponent();
            parent = p;
            id = ID;
            lang = parent.lang;
            // Filling the fields fires their change handlers, but retrieve_database ends with
            // markChange(false), so the form opens with Save disabled.
            retrieve_database(id);
            set_control_texts();
        }

        /// <summary>
        /// Replaces the designer's English captions with the lang strings; only Text properties are
        /// set, so no change handler fires.
        /// </summary>
        private void set_control_texts()
        {
            this.Text                 = lang.movie_details;
            grpData.Text              = lang.ctrl_content;
            grpInfo.Text              = lang.ctrl_information;
            lblDate.Text              = lang.ctrl_date;
            lblLength.Text            = lang.ctrl_length;
            lblTitle.Text             = lang.ctrl_title;
            lblDescription.Text       = lang.ctrl_description;
            lblPlace.Text             = lang.ctrl_location;
            lblShooter.Text           = lang.ctrl_shooter;
            lblPath.Text              = lang.ctrl_file_path;
            lblAdded.Text             = lang.ctrl_addedon;
            lblPeople.Text            = lang.ctrl_people;
            lblKeywords.Text          = lang.ctrl_tags;
            chkKeeper.Text            = lang.ctrl_keeper;
            chkIndoor.Text            = lang.ctrl_indoor;
            btnCancel.Text            = lang.ctrl_cancel;
            btnPlay.Text              = lang.ctrl_play_movie;
            btnSave.Text              = lang.ctrl_save;
            btnSaveClose.Text         = lang.ctrl_saveclose;
        }

        /// <summary>
        /// Loads another movie into the open form; unsaved edits are replaced without a prompt and
        /// the change flag is cleared by retrieve_database.
        /// </summary>
        public void set_ID(int ID)
        {
            id = ID;
            retrieve_database(id);
        }

        /**
         * @param int seconds
         * This method converts seconds to minutes.
         * Example 100 seconds, will be displayed in minutes as:
         * 100 / 60 = 1:40
         * @return minutes & seconds (minuties:seconds) as strings
         */
        private String secs_to_mins(int seconds)
        {
            // Minutes
            double minutes = seconds / 60;
            // seconds / 60 is integer division, so for non-negative input minutes is already whole
            // here.
            minutes = Math.Floor(minutes);

            // Seconds
            double seconds2;
            // The remainder gets a leading zero below 10, e.g. 65 gives 1 and 5, shown as "1:05";
            // hours are not split off, so 3700 gives "61:40".
            seconds2 = seconds - (minutes * 60);
            
            // Return
            if (Math.Round(seconds2,0) < 10)
                return minutes + ":0" + Math.Round(seconds2, 0);
            else
                return minutes + ":" + Math.Round(seconds2,0);
        }

        /// <summary>
        /// Doubles each single quote so the text fits inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null.
        /// </summary>
        private static String sql_escape(String s)
        {
            if (s == null)
                return s;
            return s.Replace("'", "''");
        }

        /// <summary>
        /// Writes the record, refreshes the parent's row, then disables both save buttons while the
        /// form stays open; update_db shows and catches its own errors, so the last two steps run
        /// either way.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            update_db();
            update_main();
            markChange(false);
        }

        /// <summary>
        /// Sends the values as displayed, so length goes as m:ss text and the date as the text in
        /// txtDate, keyed by the current id.
        /// </summary>
        private void update_main()
        {
            parent.updateSelected(id, 
                txtDate.Text, 
                txtLength.Text, 
                txtTitle.Text, 
                txtDescription.Text, 
                txtFilename.Text, 
                lockedB);
        }

        /// <summary>
        /// The path is the filebase and filename joined with a backslash by the load query; the
        /// shell opens it with its associated program.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Opens the file with the player associated to it
            System.Diagnostics.Process.Start(txtFilename.Text);
        }

        /// <summary>
        /// Also runs on Esc, since the form's CancelButton is btnCancel with its DialogResult set
        /// to None.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {           
            if (changed == true)
            {
                DialogResult res = MessageBox.Show(lang.save_changed, lang.save, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Cancel keeps the form open.
                if (res == DialogResult.Yes)
                {
                    // Same steps as Save and Close.
                    update_db();
                    update_main();
                    this.Close();
                }
                else if (res == DialogResult.No)
                    this.Close();
            }
            else
                this.Close();
        }

        private void lvwPersons_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves one row from the available people to the used people, copying its name
        /// (SubItems[0]) and ID (SubItems[1]); update_db later reads the ID from SubItems[1] of the
        /// used list. The new item is appended at the end, and index must point at an existing
        /// item.
        /// </summary>
        private void addPerson(int index)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = lvwPersons.Items[index].SubItems[0].Text;
            lvi.SubItems.Add(lvwPersons.Items[index].SubItems[1].Text);
            lvwPersonsUsed.Items.Add(lvi);
            lvwPersons.Items.Remove(lvwPersons.Items[index]);
        }

        /// <summary>
        /// Reverse of addPerson: moves a used person back to the available list, keeping name and
        /// ID.
        /// </summary>
        private void removePerson(int index)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = lvwPersonsUsed.Items[index].SubItems[0].Text;
            lvi.SubItems.Add(lvwPersonsUsed.Items[index].SubItems[1].Text);
            lvwPersons.Items.Add(lvi);
            lvwPersonsUsed.Items.Remove(lvwPersonsUsed.Items[index]);
        }

        /// <summary>
        /// Same move as addPerson for tags, from available to used.
        /// </summary>
        private void addTag(int index)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = lvwKeywords.Items[index].SubItems[0].Text;
            lvi.SubItems.Add(lvwKeywords.Items[index].SubItems[1].Text);
            lvwKeywordsUsed.Items.Add(lvi);
            lvwKeywords.Items.Remove(lvwKeywords.Items[index]);
        }

        /// <summary>
        /// Same move as removePerson for tags, from used back to available.
        /// </summary>
        private void removeTag(int index)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = lvwKeywordsUsed.Items[index].SubItems[0].Text;
            lvi.SubItems.Add(lvwKeywordsUsed.Items[index].SubItems[1].Text);
            lvwKeywords.Items.Add(lvi);
            lvwKeywordsUsed.Items.Remove(lvwKeywordsUsed.Items[index]);
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected and SelectedItems[0] is that item; a
        /// double-click on empty space does nothing.
        /// </summary>
        private void lvwPersons_DoubleClick(object sender, EventArgs e)
        {
            if (lvwPersons.SelectedItems.Count > 0)
            {
                addPerson(lvwPersons.SelectedItems[0].Index);
                // Only the list views change here; the links are written on save.
                markChange();
            }
        }

        private void lvwPersonsUsed_DoubleClick(object sender, EventArgs e)
        {
            if (lvwPersonsUsed.SelectedItems.Count > 0)
            {
                removePerson(lvwPersonsUsed.SelectedItems[0].Index);
                markChange();
            }
        }

        private void lvwKeywords_DoubleClick(object sender, EventArgs e)
        {
            if (lvwKeywords.SelectedItems.Count > 0)
            {
                addTag(lvwKeywords.SelectedItems[0].Index);
                markChange();
            }
        }

        private void lvwKeywordsUsed_DoubleClick(object sender, EventArgs e)
        {
            if (lvwKeywordsUsed.SelectedItems.Count > 0)
            {
                removeTag(lvwKeywordsUsed.SelectedItems[0].Index);
                markChange();
            }
        }

        /// <summary>
        /// Also the form's AcceptButton, so Enter triggers it while it is enabled; the form closes
        /// even if update_db reported an error.
        /// </summary>
        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            update_db();
            update_main();
            this.Close();
            
        }

        private void btnAddPeople_Click(object sender, EventArgs e)
        {
             // Opens a modeless frmAdd given the kind string and this form, so this dialog stays
             // usable while it is open.
             frmAdd frm = new frmAdd("people",this);
             frm.Text = lang.add;
             frm.Show();
        }

        private void btnAddKeyword_Click(object sender, EventArgs e)
        {
             frmAdd frm = new frmAdd("keyword",this);
             frm.Text = lang.add;
             frm.Show();
        }

        /// <summary>
        /// Fires while retrieve_database fills the field as well, which is why loading ends with
        /// markChange(false).
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            markChange();
        }

        /// <summary>
        /// Defaults to true; the flag and both save buttons always change together.
        /// </summary>
        private void markChange(Boolean change = true)
        {
            changed = change;
            btnSave.Enabled = change;
            btnSaveClose.Enabled = change;
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            markChange();
        }

        private void cboPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            markChange();
        }

        private void btnAddLocation_Click(object sender, EventArgs e)
        {
             frmAdd frm = new frmAdd("location",this);
             frm.Text = lang.add;
             frm.Show();
        }

        /// <summary>
        /// The DataSource is cleared first so the combo rebinds to the changed ArrayList, which
        /// raises no change events of its own; rebinding resets the selection, so callers set
        /// SelectedIndex afterwards.
        /// </summary>
        private void places_update_datasource()
        {
            cboPlace.DataSource = null;
            cboPlace.DataSource = locations;
            cboPlace.DisplayMember = "Display";
            cboPlace.ValueMember = "Value";
        }

        /// <summary>
        /// Same rebinding for the shooter combo over people.
        /// </summary>
        private void people_update_datasource()
        {
            cboShooter.DataSource = null;
            cboShooter.DataSource = people;
            cboShooter.DisplayMember = "Display";
            cboShooter.ValueMember = "Value";
        }

        private void btnAddShooter_Click(object sender, EventArgs e)
        {
            frmAdd frm = new frmAdd("shooter",this);
            frm.Text = lang.add;
            frm.Show();
        }

        /// <summary>
        /// Passes false so the new person lands in the available list rather than the used one and
        /// becomes the selected shooter.
        /// </summary>
        public void add_shooter(String value)
        {
            add_people(value, false);
        }

        private void cboShooter_SelectedIndexChanged(object sender, EventArgs e)
        {
            markChange();
        }

        private void chkKeeper_CheckedChanged(object sender, EventArgs e)
        {
            markChange();
        }

        private void chkIndoor_CheckedChanged(object sender, EventArgs e)
        {
            markChange();
        }

        /// <summary>
        /// Toggles: while locked, lock_a(true) enables the length field and shows the Change
        /// button; otherwise it disables them again. Unlike btnLockB_Click it does not mark a
        /// change.
        /// </summary>
        private void btnLockA_Click(object sender, EventArgs e)
        {
            if(lockedA)
                lock_a(true);
            else
                lock_a(false);
        }

        /// <summary>
        /// Marks a change first because the lock state is itself saved in the locked column.
        /// </summary>
        private void btnLockB_Click(object sender, EventArgs e)
        {
            markChange(true);
            if(lockedB)
                lock_b(true);
            else
                lock_b(false);
        }

        /// <summary>
        /// true means unlock: enabled controls and lockedA false; false restores the lock.
        /// </summary>
        private void lock_a(Boolean l)
        {
            txtLength.Enabled = l;
            btnChange.Visible = l;
            if (l) lockedA = false;
            else lockedA = true;
        }

        /// <summary>
        /// Same convention as lock_a for every descriptive control and the people and tag lists;
        /// txtDate is not among them and changes only through btnChange.
        /// </summary>
        private void lock_b(Boolean l)
        {
            txtTitle.Enabled = l;
            txtDescription.Enabled = l;
            cboPlace.Enabled = l;
            cboShooter.Enabled = l;
            chkIndoor.Enabled = l;
            chkKeeper.Enabled = l;
            btnAddShooter.Enabled = l;
            btnAddLocation.Enabled = l;
            btnAddKeyword.Enabled = l;
            btnAddPeople.Enabled = l;
            lvwKeywords.Enabled = l;
            lvwKeywordsUsed.Enabled = l;
            lvwPersons.Enabled = l;
            lvwPersonsUsed.Enabled = l;
            if (l)
            {
                lockedB = false;
            }
            else lockedB = true;
        }

        /// <summary>
        /// Reads the stored capture, change and create dates and the full path for this movie, gets
        /// the file's own timestamp through FileProperty, and offers them in a modal frmChooseDate.
        /// A confirmed, different date goes into txtDate only; the database is written on save.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // Change the date
            OleDbDataAdapter adapter;
            OleDbCommand cmd;
            string query;
            string capDate = "";
            string changeDate = "";
            string createDate = "";
            string fileName = "";

            // Load dates from database
            try
            {
                // The close after the catch block runs whether or not the query failed.
                parent.myConn.connect();
                query = "SELECT filebase & '\\' & filename AS filename, capDate, changeDate, createDate FROM `movies` WHERE `ID` = "
                    + id + " ORDER BY `capDate` ASC";
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                adapter.Fill(ds);

                // If several rows came back the last one wins; with none, all four strings stay
                // empty and FileProperty gets an empty path.
                foreach (DataRow dr in ds.Rows)
                {
                    capDate    = dr["capDate"].ToString();
                    changeDate = dr["changeDate"].ToString();
                    createDate = dr["createDate"].ToString();
                    fileName   = dr["filename"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();

            // Read the timestamp from the file
            FileProperty f;
            // Only the path is given; the other three arguments are empty strings.
            f = new FileProperty(fileName, "", "", "");
            
            // Show the frmChooseDate
            frmChooseDate dateFrm;
            dateFrm = new frmChooseDate(f.stampFromFile(), changeDate, createDate, parent, capDate);

            // Get the result
            DialogResult res = dateFrm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // Compared as text, so confirming the same date leaves Save disabled.
                if (txtDate.Text != dateFrm.selDate())
                {
                    txtDate.Text = dateFrm.selDate();
                    markChange();
                }
            }
            dateFrm = null;
        }

        /// <summary>
        /// Fills the fields from the movie row with this ID. Length is shown through secs_to_mins,
        /// and important, indoor and locked are compared with "True", the text Boolean.ToString
        /// gives; a locked row calls lock_b(false), which disables the descriptive controls. The
        /// place and shooter IDs are kept and the connection is closed before the three list
        /// loaders, each of which connects and closes on its own.
        /// </summary>
        public void retrieve_database(int ID)
        {
            OleDbDataAdapter adapter;
            OleDbCommand cmd;
            string query;

            // Used as the place and shooter IDs if no row comes back or the query fails.
            int templace = 1;
            int tempshooter = 1;

            try
            {              
                parent.myConn.connect();
                query = "SELECT ID, capDate, length, title, filebase & '\\' & filename AS filename, description, place, shooter, `addDate`, `important`, `indoor`, `locked` FROM `movies` WHERE `ID` = "
                    + ID + " ORDER BY `capDate` ASC";
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                adapter.Fill(ds);

                foreach (DataRow dr in ds.Rows)
                {
                    txtDate.Text = dr["capDate"].ToString();
                    // A null length gives an empty string, which int.Parse rejects; control then
                    // jumps to the catch, and the fields after this one keep their old values.
                    txtLength.Text = secs_to_mins(int.Parse(dr["length"].ToString()));
                    txtTitle.Text = dr["title"].ToString();
                    txtDescription.Text = dr["description"].ToString();
                    txtFilename.Text = dr["filename"].ToString();
                    // Only the date part of the added date is shown, and nothing when it is empty.
                    txtAdded.Text = dr["addDate"] is DateTime ? ((DateTime)dr["addDate"]).ToShortDateString() : "";
                    
                    // Keeper
                    if (dr["important"].ToString() == "True")
                        chkKeeper.Checked = true;
                    else
                        chkKeeper.Checked = false;

                    // Indoor
                    if (dr["indoor"].ToString() == "True")
                        chkIndoor.Checked = true;
                    else
                        chkIndoor.Checked = false;

                    // Locked B part
                    if (dr["locked"].ToString() == "True")
                        lock_b(false);
                    else
                        lock_b(true);


                    templace = int.Parse(dr["place"].ToString());
                    tempshooter = int.Parse(dr["shooter"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();

            // Places first, then people, which also fill the shooter combo, then tags;
            // markChange(false) comes last because setting fields, checks and combo selections
            // fired the change handlers.
            retrieve_database_places(templace);
            retrieve_database_persons(ID, tempshooter);
            retrieve_database_keywords(ID);
            markChange(false);
        }

        /// <summary>
        /// ID here is a place ID, not a movie ID. i is the combo index to select and e counts rows.
        /// Example: places sorted A(5), B(2), C(9) with ID 2 match at e = 1, so i = 2, which is B
        /// since slot 0 is unspecified; an unknown ID leaves i at 0, the unspecified entry.
        /// </summary>
        public void retrieve_database_places(int ID)
        {
            OleDbDataAdapter adapter;
            OleDbCommand cmd;
            string query;
            int i = 0;
            int e = 0;

            try
            {
                parent.myConn.connect();
                query = "SELECT ID, place FROM `places` ORDER BY `place` ASC";
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                // Items can't be cleared while a DataSource is bound, so the binding is dropped
                // first.
                cboPlace.DataSource = null;
                cboPlace.Items.Clear();
                // load the combo box
                adapter.Fill(ds);
                // Slot 0 of the list is always the "<unspecified>" entry with value 0, so a
                // place's combo index is its row position plus one. The list is built anew on
                // every call, so loading another clip through set_ID lists each place once.
                locations.Clear();
                locations.Add(new AddValue("<" + lang.unspecified + ">", 0));

                // create a list with all places, using the place id as value and the name as display
                foreach (DataRow dr in ds.Rows)
                {
                    locations.Add(new AddValue(dr["place"].ToString(), int.Parse(dr["ID"].ToString())));
                    if (int.Parse(dr["ID"].ToString()) == ID)
                    {
                        i = (e + 1);
                    }
                    e++;
                }
                places_update_datasource();

                // Set after rebinding, since rebinding resets the selection.
                cboPlace.SelectedIndex = i;
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();
        }

        /// <summary>
        /// ID is the movie, shooter a person ID. Each person goes to the used list if person_exists
        /// finds a link for this movie, otherwise to the available list, and every person is also
        /// added to people for the shooter combo with the same plus-one index rule as places.
        /// </summary>
        public void retrieve_database_persons(int ID, int shooter)
        {
            OleDbDataAdapter adapter;
            OleDbCommand cmd;
            string query;
            
            int e = 0;
            int s = 0;

            try
            {
                parent.myConn.connect();
                query = "SELECT ID, person FROM `people` ORDER BY `person` ASC";
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                adapter.Fill(ds);
                
                // Clear before retrieving new from DB
                lvwPersons.Items.Clear();
                // person_exists connects and closes once per person, so the shared connection is
                // closed here before the loop.
                lvwPersonsUsed.Items.Clear();

                //Close connection
                parent.myConn.close();

                // As with places, index 0 is the "<unspecified>" shooter with value 0, and the
                // list is built anew on every call.
                people.Clear();
                people.Add(new AddValue("<" + lang.unspecified + ">", 0));

                // create a list with all people, using the person id as value and the name as display
                foreach (DataRow dr in ds.Rows)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = dr["person"].ToString();
                    lvi.SubItems.Add(dr["ID"].ToString());

                    // One extra query per person in the table.
                    if (person_exists(ID, int.Parse(dr["ID"].ToString())))
                        lvwPersonsUsed.Items.Add(lvi);
                    else
                        lvwPersons.Items.Add(lvi);

                    people.Add(new AddValue(dr["person"].ToString(), int.Parse(dr["ID"].ToString())));
                    if (int.Parse(dr["ID"].ToString()) == shooter)
                    {
                       s = (e + 1);
                    }
                    e++;
                }
                people_update_datasource();
                cboShooter.SelectedIndex = s;
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();
        }

        /// <summary>
        /// Same split as the people lists, using tag_exists for each tag; there is no combo for
        /// tags.
        /// </summary>
        public void retrieve_database_keywords(int ID)
        {
            try
            {
                parent.myConn.connect();
                OleDbDataAdapter adapter;
                OleDbCommand cmd;
                string query;
                query = "SELECT ID, tag FROM `tags` ORDER BY `tag` ASC";
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                adapter.Fill(ds);

                // Clear before retrieving new from DB
                lvwKeywords.Items.Clear();
                lvwKeywordsUsed.Items.Clear();

                //Close connection
                parent.myConn.close();

                foreach (DataRow dr in ds.Rows)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = dr["tag"].ToString();
                    lvi.SubItems.Add(dr["ID"].ToString());

                    if (tag_exists(ID, int.Parse(dr["ID"].ToString())))
                        lvwKeywordsUsed.Items.Add(lvi);
                    else
                        lvwKeywords.Items.Add(lvi);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();
        }

        /// <summary>
        /// True when at least one movie_people row links this person to this movie; duplicate links
        /// still give true. On a query error the message is shown and false is returned.
        /// </summary>
        public Boolean person_exists(int movie, int person)
        {
            Boolean b = false;
            try
            {
                parent.myConn.connect();
                OleDbDataAdapter adapter;
                OleDbCommand cmd;
                string query;
                query = "SELECT ID FROM `movie_people` WHERE people = " + person + " AND movie = " + movie;
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                adapter.Fill(ds);

                foreach (DataRow dr in ds.Rows)
                {
                    b = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();
            return b;
        }

        /// <summary>
        /// Same as person_exists for the movie_tags table.
        /// </summary>
        public Boolean tag_exists(int movie, int tag)
        {
           Boolean b = false;
            try
            {
                parent.myConn.connect();
                OleDbDataAdapter adapter;
                OleDbCommand cmd;
                string query;
                query = "SELECT ID FROM `movie_tags` WHERE tag = " + tag + " AND movie = " + movie;
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                adapter.Fill(ds);

                foreach (DataRow dr in ds.Rows)
                {
                    b = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();
            return b;
        }

        /// <summary>
        /// Reads every ID of table s in ascending order and keeps the last, so it returns the
        /// largest ID, or 0 for an empty table or a failed query. Callers use it right after an
        /// insert to get the new row's ID; the table name is spliced into the query.
        /// </summary>
        public int last_id(String s)
        {
            int i = 0;
            try
            {
                parent.myConn.connect();
                OleDbDataAdapter adapter;
                OleDbCommand cmd;
                string query;
                query = "SELECT ID FROM `" + s + "` ORDER BY ID ASC";
                cmd = new OleDbCommand(query, parent.myConn.conn);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable ds = new DataTable();
                adapter.Fill(ds);

                foreach (DataRow dr in ds.Rows)
                {
                    i = int.Parse(dr["ID"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
            parent.myConn.close();
            return i;
        }

        /// <summary>
        /// Writes the form back: the movie row first, then the link tables. SelectedValue is the
        /// AddValue's Value, 0 for the unspecified entries, and lockedB becomes the locked column.
        /// </summary>
        private void update_db()
        {
            try
            {
                SQLquery sql = new SQLquery();
                String keeper = "False";
                String indoor = "False";
                String locked = "False";

                if (chkKeeper.Checked == true)
                    keeper = "True";

                if (chkIndoor.Checked == true)
                    indoor = "True";

                if (lockedB == true)
                    locked = "True";

                // The length column is written in seconds from the m:ss that the form shows. The
                // date in txtDate is read in the culture's format and wrapped in # delimiters as
                // yyyy-MM-dd, which Jet reads the same in every culture. Title and description
                // have their single quotes doubled by sql_escape.
                sql.update("UPDATE `movies` SET `title` = '" + sql_escape(txtTitle.Text) + "', `description` = '" + sql_escape(txtDescription.Text)
                    + "', `shooter` = " + cboShooter.SelectedValue + ", `place` = " + cboPlace.SelectedValue
                    + ", `important` = " + keeper + ", `indoor` = " + indoor + ", `capDate` = #" + DateTime.Parse(txtDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "#, `length` = " + parent.mins_to_secs(txtLength.Text) + ", `locked` = " + locked
                    + " WHERE `ID` = " + id, parent);

                // Debug
                System.Diagnostics.Debug.WriteLine(sql.error);

                // Links are replaced rather than compared: all of this movie's links are deleted,
                // then one row is inserted per item in the used list, taking the ID from
                // SubItems[1], so removed entries vanish and list order does not matter.
                sql.delete("DELETE FROM `movie_people` WHERE `movie` = " + id, parent);
                int item_count1 = lvwPersonsUsed.Items.Count;
                for (int i = 0; i < item_count1; i++)
                {
                    sql.insert("INSERT INTO `movie_people` (`movie`, `people`) VALUES (" + id + ", "
                        + lvwPersonsUsed.Items[i].SubItems[1].Text + ")", parent);
                }

                sql.delete("DELETE FROM `movie_tags` WHERE `movie` = " + id, parent);
                int item_count2 = lvwKeywordsUsed.Items.Count;
                for (int i = 0; i < item_count2; i++)
                {
                    sql.insert("INSERT INTO `movie_tags` (`movie`, `tag`) VALUES (" + id + ", "
                        + lvwKeywordsUsed.Items[i].SubItems[1].Text + ")", parent);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts the person at once and takes its ID from last_id. With source_people true the
        /// person goes into the used list, to be linked on the next save, and the shooter selection
        /// is kept; with false it goes into the available list and becomes the selected shooter.
        /// </summary>
        public void add_people(String value, Boolean source_people = true)
        {
            try
            {
                SQLquery sql = new SQLquery();
                sql.insert("INSERT INTO `people` (`person`) VALUES ('" + sql_escape(value) + "')", parent);
                int lastid = last_id("people");

                if (source_people == true)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = value;
                    lvi.SubItems.Add(lastid.ToString());
                    lvwPersonsUsed.Items.Add(lvi);

                    // Kept because rebinding the combo resets its selection.
                    int current = cboShooter.SelectedIndex;

                    people.Add(new AddValue(value,lastid));
                    people_update_datasource();

                    cboShooter.SelectedIndex = current;
                }
                else
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = value;
                    lvi.SubItems.Add(lastid.ToString());
                    lvwPersons.Items.Add(lvi);

                    people.Add(new AddValue(value, lastid));
                    people_update_datasource();

                    // The new person is the last item, e.g. unspecified plus 3 people becomes 5
                    // items, index 4.
                    cboShooter.SelectedIndex = (cboShooter.Items.Count - 1);
                }
                markChange();
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
        }

        /// <summary>
        /// The tag row is inserted at once and shown in the used list; the link to this movie is
        /// written only on save.
        /// </summary>
        public void add_keyword(String value)
        {
            try
            {
                SQLquery sql = new SQLquery();
                sql.insert("INSERT INTO `tags` (`tag`) VALUES ('" + sql_escape(value) + "')", parent);
                int lastid = last_id("tags");
                ListViewItem lvi = new ListViewItem();
                lvi.Text = value;
                lvi.SubItems.Add(lastid.ToString());
                lvwKeywordsUsed.Items.Add(lvi);
                markChange();
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts the place at once, appends it to locations, and selects it; the movie's place
        /// column changes only on save.
        /// </summary>
        public void add_location(String value)
        {
            try
            {
                SQLquery sql = new SQLquery();
                sql.insert("INSERT INTO `places` (`place`) VALUES ('" + sql_escape(value) + "')", parent);
                int lastid = last_id("places");

                locations.Add(new AddValue(value, lastid));
                places_update_datasource();

                // The new place is the last item, after the unspecified entry and the loaded
                // places.
                cboPlace.SelectedIndex = (cboPlace.Items.Count - 1);

                markChange();
            }
            catch (Exception ex)
            {
                MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
            }
        }
    }
}
