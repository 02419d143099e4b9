/*
 * Runs the main catalogue window, which lists the movies stored in an OleDb database and lets the
 * user open, edit, remove or add clips. The constructor fills the list through retrieve_database
 * and then applies the saved language. A scan runs FileSearch on a BackgroundWorker; the search
 * fills the shared f_files list and search_label, and the completion handler moves the found rows
 * into lvwMovies. Double-clicking a green (not yet stored) row inserts it through add_movie, reads
 * its new ID back with get_latest_movie, and opens frmMovieDetails. Every query method connects
 * myConn and closes it after its try/catch, so calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.OleDb;
using System.Diagnostics;
using System.Collections;
using System.Net;
using System.Reflection;
using hvdb.Properties;

namespace hvdb
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Shared connection; each query method opens it and closes it again before returning.
		/// </summary>
		public DBconnection myConn;
		public BackgroundWorker backWorker;
		private frmMovieDetails objMovieDetails;
		/// <summary>
		/// Code of the active language ("en" or "sv"), also appended to the help and about links.
		/// </summary>
		public string u_l = "";
		public Language lang = new Language();
		/// <summary>
		/// Filled by the background search with ListViewItem objects; read by bw_addFoundFiles once
		/// the worker completes.
		/// </summary>
		public ArrayList f_files = new ArrayList();
		public string search_label = "";
		public string default_path = "";

		/// <summary>
		/// InitializeComponent must run first because retrieve_database fills lvwMovies. The
		/// details form made with ID 0 exists so that the double-click handler always has an object
		/// to Hide.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
			myConn = new DBconnection();
			retrieve_database();
			u_l = Settings.Default.default_lang;
			default_path = Settings.Default.default_location;
			set_control_texts(u_l);
			objMovieDetails = new frmMovieDetails(this, 0);
		}

		/// <summary>
		/// Applies the texts for language l to every column and menu, disables the menu entry of
		/// the language now active, and saves l as the default in the settings.
		/// </summary>
		private void set_control_texts(string l)
		{
			lang.set_lang(l);

			clnID.Text = lang.ctrl_id;
			clnDate.Text = lang.ctrl_date;
			clnLength.Text = lang.ctrl_length;
			clnTitle.Text = lang.ctrl_title;
			clnDescription.Text = lang.ctrl_description;
			clnPath.Text = lang.ctrl_file_path;
			clnLocked.Text = lang.ctrl_locked;

			cxiOpen.Text = lang.ctrl_play_movie;
			removeClipToolStripMenuItem.Text = lang.ctrl_remove_clip;

			fileToolStripMenuItem.Text = lang.ctrl_menu_file;
			scanToolStripMenuItem.Text = lang.ctrl_menu_scan;
			exitToolStripMenuItem.Text = lang.ctrl_menu_exit;
			languageToolStripMenuItem.Text = lang.ctrl_menu_lang;
			settingsToolStripMenuItem.Text = lang.ctrl_menu_settings;
			helpToolStripMenuItem.Text = lang.ctrl_menu_help;
			helpToolStripMenuItem1.Text = lang.ctrl_menu_help;
			aboutToolStripMenuItem.Text = lang.ctrl_menu_about;
			updateToolStripMenuItem.Text = lang.ctrl_menu_update;

			englishToolStripMenuItem.Text = lang.lang_en;
			swedishToolStripMenuItem.Text = lang.lang_sv;

			if (l == "en")  englishToolStripMenuItem.Enabled = false;
			else            englishToolStripMenuItem.Enabled = true;

			if (l == "sv")  swedishToolStripMenuItem.Enabled = false;
			else            swedishToolStripMenuItem.Enabled = true;

			cxiOpen.Text = lang.ctrl_play_movie;

			lblLanguage.Text = lang.lang_set;

			u_l = l;
			Settings.Default.default_lang = l;
			Settings.Default.Save();
		}

		/// <summary>
		/// Formats a length in seconds as m:ss. Because seconds / 60 is integer division, 754 gives
		/// 12 minutes and 754 - 720 = 34, so "12:34"; 187 gives 3 and 7, padded to "3:07".
		/// </summary>
		private string secs_to_mins(int seconds)
		{
			double minutes = seconds / 60;
			double minuteTime = Math.Floor(minutes);
			double secondTime = seconds - (minuteTime * 60);

			if ( Math.Round(secondTime) < 10)
				return minuteTime.ToString() + ":0" + Math.Round(secondTime).ToString();
			else
				return minuteTime.ToString() + ":" + Math.Round(secondTime).ToString();
		}

		/// <summary>
		/// Reverses secs_to_mins: i is the number of minute digits, taken from the string length (4
		/// gives 1, 5 gives 2, 6 gives 3, 7 gives 4, any other length gives 1). For "12:34", i = 2,
		/// minutes = 12, seconds = Substring(3, 2) = 34, result 754.
		/// </summary>
		public int mins_to_secs(string mins)
		{
			int i = 1;
			if (mins.Length == 5) i = 2;
			else if (mins.Length == 6) i = 3;
			else if (mins.Length == 7) i = 4;

			Debug.WriteLine(i);

			int lenm = int.Parse(mins.Substring(0, i));
			int lens = int.Parse(mins.Substring(i + 1, mins.Length - 1 - i));

			int seconds = (lenm * 60) + lens;
			return seconds;
		}

		/// <summary>
		/// Green rows stand for files not yet in the database. Any other row holds a stored ID in
		/// cell 0 and opens in the details form. Cell order matches retrieve_database: 0 ID, 1
		/// date, 2 length, 5 full path.
		/// </summary>
		private void lvwMovies_DoubleClick(object sender, EventArgs e)
		{
			if (lvwMovies.SelectedItems.Count > 0)
			{
				objMovieDetails.Hide();

				if (lvwMovies.SelectedItems[0].ForeColor == Color.Green)
				{
					// ACTION WITH NEW FILES //
					string fbase = Path.GetDirectoryName(lvwMovies.SelectedItems[0].SubItems[5].Text);
					string fn = Path.GetFileName(lvwMovies.SelectedItems[0].SubItems[5].Text);
					string flen = lvwMovies.SelectedItems[0].SubItems[2].Text;
					string fdate = lvwMovies.SelectedItems[0].SubItems[1].Text;
					string fpath = lvwMovies.SelectedItems[0].SubItems[5].Text;
					string fchange = File.GetLastWriteTime(fpath).ToString();
					string fcreate = File.GetCreationTime(fpath).ToString();

					FileProperty fp = new FileProperty(fpath, "", "", "");

					// A file that is already stored is not added again; its row is dropped from
					// the list instead.
					if (!movie_added(fbase, fn))
					{
						// Lets the user pick the capture date from the stamp read out of the file,
						// its last write time or its creation time.
						frmChooseDate frm = new frmChooseDate(fp.stampFromFile(), fchange, fcreate, this,"");
						DialogResult res = frm.ShowDialog();

						if (res == DialogResult.OK)
						{
							fdate = frm.selDate();

							frm = null;

							// add to db and retrieve new id ->
							add_movie(fbase, fn, mins_to_secs(flen), fdate, fchange, fcreate);
							// Relies on the new row having the highest ID, since get_latest_movie
							// returns the largest one.
							int new_id = get_latest_movie();

							// open edit movie form //
							objMovieDetails = new frmMovieDetails(this, new_id);
							objMovieDetails.ShowDialog();

							// change lvw item
							lvwMovies.SelectedItems[0].ForeColor = Color.Black;
							lvwMovies.SelectedItems[0].SubItems[0].Text = new_id.ToString();
						}
					}
					else
					{
						MessageBox.Show(lang.movie_added);
						lvwMovies.Items.Remove(lvwMovies.SelectedItems[0]);
					}
				}
				else
				{
					objMovieDetails = new frmMovieDetails(this, int.Parse(lvwMovies.SelectedItems[0].SubItems[0].Text));
					objMovieDetails.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Needs a selected row; the context menu is only attached while one is selected (see
		/// context_handle).
		/// </summary>
		private void cxiOpen_Click(object sender, EventArgs e)
		{
			Process.Start(lvwMovies.SelectedItems[0].SubItems[5].Text);
		}

		/// <summary>
		/// The filters are saved before the search starts. The scan item stays disabled until
		/// bw_progChanged sees a progress of 0 or 100 or more.
		/// </summary>
		private void scanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmSearchFilters fsf = new frmSearchFilters(Settings.Default.default_exclude_dirs, Settings.Default.default_include_types, default_path, this);
			DialogResult res = fsf.ShowDialog();

			if (res == DialogResult.OK)
			{
				Settings.Default.default_exclude_dirs = fsf.txtExclude.Text;
				Settings.Default.default_include_types = fsf.txtInclude.Text;
				default_path = fsf.txtFolder.Text;

				Settings.Default.default_location = default_path;
				Settings.Default.Save();

				scanToolStripMenuItem.Enabled = false;

				FileSearch fs = new FileSearch(this, default_path, fsf.txtExclude.Text, fsf.txtInclude.Text);

				pgbMain.Visible = true;

				backWorker = new BackgroundWorker();
				backWorker.DoWork += new DoWorkEventHandler(fs.bw_search);
				backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_addFoundFiles);
				backWorker.WorkerReportsProgress = true;
				backWorker.ProgressChanged += new ProgressChangedEventHandler(bw_progChanged);
				backWorker.RunWorkerAsync();
			}

		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Each entry must be a ListViewItem, because the cast fails on any other type.
		/// </summary>
		public void addFoundFiles(ArrayList al)
		{
			ListViewItem the_item;

			for (int i = 0; i < al.Count; i++)
			{
				the_item = (ListViewItem)al[i];
				lvwMovies.Items.Add(the_item);
			}
		}

		/// <summary>
		/// RunWorkerCompleted is raised on the thread that started the worker, so lvwMovies can be
		/// changed here.
		/// </summary>
		public void bw_addFoundFiles(object sender, EventArgs e)
		{
			addFoundFiles(f_files);
		}

		/// <summary>
		/// Values from 1 to 99 move the bar. 0 or anything from 100 up ends the scan: the bar is
		/// hidden, scanning is enabled again and the worker is released.
		/// </summary>
		private void bw_progChanged(object sender, ProgressChangedEventArgs e)
		{
			lblFound.Visible = true;

			if (!(e.ProgressPercentage >= 100 || e.ProgressPercentage <= 0))
			{
				pgbMain.Value = e.ProgressPercentage;

				lblFound.Text = search_label;
			}
			else
			{
				pgbMain.Visible = false;
				scanToolStripMenuItem.Enabled = true;
				backWorker = null;

				lblFound.Text = search_label;

			}
		}

		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			set_control_texts("en");
		}

		private void swedishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			set_control_texts("sv");
		}

		private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Process.Start("http://videocatalog.example/help.php?lang=" + u_l);
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://videocatalog.example/about.php?lang=" + u_l);
		}

		/// <summary>
		/// Overwrites the seven cells of the selected row in the column order of retrieve_database;
		/// a row must be selected.
		/// </summary>
		public void updateSelected(int ID, string date, string length, string title, string description, string file_path, bool locked)
		{
			lvwMovies.SelectedItems[0].SubItems[0].Text = ID.ToString();
			lvwMovies.SelectedItems[0].SubItems[1].Text = date;
			lvwMovies.SelectedItems[0].SubItems[2].Text = length;
			lvwMovies.SelectedItems[0].SubItems[3].Text = title;
			lvwMovies.SelectedItems[0].SubItems[4].Text = description;
			lvwMovies.SelectedItems[0].SubItems[5].Text = file_path;
			lvwMovies.SelectedItems[0].SubItems[6].Text = locked.ToString();
		}

		/// <summary>
		/// Compares the running assembly version with the one the server returns, across all four
		/// parts. Any difference, in either direction, offers the download named by latest_release.
		/// </summary>
		private void check_update()
		{
			WebClient web_client = new WebClient();
			Version curr_version = Assembly.GetExecutingAssembly().GetName().Version;
			Version latest_version;
			string latest_release;
			try
			{
				// The server answers with a four-part version; a release is named by its first three.
				latest_version = new Version(web_client.DownloadString("http://videocatalog.example/app/latest_version.php").Trim());
				latest_release = latest_version.ToString(3);
			}
			catch (Exception ex)
			{
				MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
				return;
			}
			finally
			{
				web_client.Dispose();
			}
			
			Debug.WriteLine(curr_version + ";" + latest_version);

			if (curr_version != latest_version)
			{
				DialogResult dr = MessageBox.Show(lang.update_available + "\n\n" + latest_release, lang.ctrl_menu_update, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dr == DialogResult.Yes)
				{
					Process.Start("http://videocatalog.example/releases/" + latest_release + "/update-" + latest_release + ".exe/download");
				}
			}
			else
			{
				MessageBox.Show(lang.update_no, lang.ctrl_menu_update, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void updateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			check_update();
		}

		/// <summary>
		/// A row whose ID cell is "0" is taken out of the list only. A stored row is deleted from
		/// the database after confirmation, where No is the default button.
		/// </summary>
		private void removeClipToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (lvwMovies.SelectedItems[0].SubItems[0].Text == "0")
			{
				lvwMovies.Items.Remove(lvwMovies.SelectedItems[0]);
			}
			else
			{
				DialogResult dr = MessageBox.Show(lang.remove_confirm, lang.ctrl_remove_clip, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

				if (dr == DialogResult.Yes)
				{
					this.delete_movie(int.Parse(lvwMovies.SelectedItems[0].SubItems[0].Text));
					lvwMovies.Items.Remove(lvwMovies.SelectedItems[0]);
				}
			}
		}

		/// <summary>
		/// Attaches the context menu only while a row is selected. For a locked row (cell 6 reads
		/// "True") removal is disabled and shown with the lock icon from the frmMovieDetails
		/// resources.
		/// </summary>
		private void context_handle(object sender, EventArgs e)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMovieDetails));

			if (lvwMovies.SelectedItems.Count > 0)
			{
				if (lvwMovies.SelectedItems[0].SubItems[6].Text == "True")
				{
					removeClipToolStripMenuItem.Enabled = false;
					removeClipToolStripMenuItem.Image = ((Image)(resources.GetObject("btnLockA.Image")));
					removeClipToolStripMenuItem.Text = lang.ctrl_remove_clip + " (" + lang.ctrl_locked.ToLower() + ")";
				}
				else
				{
					removeClipToolStripMenuItem.Enabled = true;
					removeClipToolStripMenuItem.Image = null;
					removeClipToolStripMenuItem.Text = lang.ctrl_remove_clip;
				}
				lvwMovies.ContextMenuStrip = cxtMovieRightClick;
			}
			else
			{
				lvwMovies.ContextMenuStrip = null;
			}
		}

		/// <summary>
		/// Rebuilds the list from the database, oldest capture date first. Jet joins filebase and
		/// filename with a backslash to give the full path, and capDate is shown in the short "g"
		/// format.
		/// </summary>
		public void retrieve_database()
		{
			try
			{
				myConn.connect();

				OleDbDataAdapter da;
				OleDbCommand cmd;
				DataTable dt;

				string sqlString = "SELECT ID, capDate, length, title, description, filebase & '\\' & filename AS filename, `locked` FROM `Movies` ORDER BY `capDate` ASC";

				cmd = new OleDbCommand(sqlString, myConn.conn);

				da = new OleDbDataAdapter();
				da.SelectCommand = cmd;

				dt = new DataTable();
				da.Fill(dt);

				lvwMovies.Items.Clear();

				ListViewItem temp;

				foreach (DataRow r in dt.Rows)
				{
					temp = new ListViewItem();

					temp.Text = r["ID"].ToString();
					temp.SubItems.Add(((DateTime)r["capDate"]).ToString("g"));
					temp.SubItems.Add(secs_to_mins(int.Parse(r["length"].ToString())));
					temp.SubItems.Add(r["title"].ToString());
					temp.SubItems.Add(r["description"].ToString());
					temp.SubItems.Add(r["filename"].ToString());
					temp.SubItems.Add(r["locked"].ToString());

					lvwMovies.Items.Add(temp);
				}


			}
			catch (Exception ex)
			{
				MessageBox.Show( lang.query_error + "\n\n" + ex.Message);
			}

			// Runs on success and on error alike, since the catch does not return.
			myConn.close();
		}

		/// <summary>
		/// The two ? placeholders are bound by position, so the parameter names carry no meaning.
		/// The result is true when at least one row matches, and false on error.
		/// </summary>
		public bool movie_added(string path, string name)
		{
			OleDbDataAdapter da;
			OleDbCommand cmd;
			bool added = false;
			string sqlString;
			DataTable dt;

			try
			{
				myConn.connect();

				sqlString = "SELECT ID FROM `movies` WHERE filebase LIKE ? AND filename LIKE ?";
				cmd = new OleDbCommand(sqlString, myConn.conn);
				cmd.Parameters.AddWithValue("@filebase", path);
				cmd.Parameters.AddWithValue("@filename", name);

				da = new OleDbDataAdapter();
				da.SelectCommand = cmd;

				dt = new DataTable();
				da.Fill(dt);

				foreach (DataRow r in dt.Rows)
				{
					added = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
			}

			myConn.close();
			return added;
		}

		/// <summary>
		/// Single quotes are doubled so that the names fit inside SQL string literals, and the
		/// dates are wrapped in # as Jet date literals. shooter and place start at 0, and addDate
		/// is the current time.
		/// </summary>
		private void add_movie(string fb, string fn, int l, string ca, string ch, string cr)
		{
			try
			{
				SQLquery sq = new SQLquery();

				string dnow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");


				fb = fb.Replace("'", "''");
				fn = fn.Replace("'", "''");
				// The dates come in the culture's format; Jet reads a yyyy-MM-dd literal the same in every culture.
				ca = DateTime.Parse(ca).ToString("yyyy-MM-dd HH:mm:ss");
				ch = DateTime.Parse(ch).ToString("yyyy-MM-dd HH:mm:ss");
				cr = DateTime.Parse(cr).ToString("yyyy-MM-dd HH:mm:ss");

				sq.insert("INSERT INTO `movies` (`filebase`, `filename`, `shooter`, `place`, `capDate`, `changeDate`, `createDate`, `length`, `addDate`) VALUES ('" + fb + "', '" + fn + "', 0, 0, #" + ca + "#, #" + ch + "#, #" + cr + "#, " + l.ToString() + ", #" + dnow + "#)", this);
			}
			catch (Exception ex)
			{
				MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
			}
		}

		/// <summary>
		/// Walks the IDs in ascending order and keeps the last one, so it returns the highest ID,
		/// or 0 when the table is empty or the query fails.
		/// </summary>
		public int get_latest_movie()
		{
			OleDbDataAdapter da;
			OleDbCommand cmd;
			string sqlString;
			DataTable dt;
			int r_id = 0;

			try
			{
				myConn.connect();

				sqlString = "SELECT ID FROM `movies` ORDER BY ID ASC";
				cmd = new OleDbCommand(sqlString, myConn.conn);

				da = new OleDbDataAdapter();
				da.SelectCommand = cmd;

				dt = new DataTable();
				da.Fill(dt);

				foreach (DataRow r in dt.Rows)
				{
					r_id = int.Parse(r["ID"].ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
			}

			myConn.close();
			return r_id;
		}

		/// <summary>
		/// Errors are shown to the user and not rethrown, so the caller still removes the row from
		/// the list.
		/// </summary>
		private void delete_movie(int id)
		{
			try
			{
				SQLquery sq = new SQLquery();

				sq.delete("DELETE FROM `movies` WHERE `ID` = " + id.ToString(), this);
			}
			catch (Exception ex)
			{
				MessageBox.Show(lang.query_error + "\n\n" + ex.Message);
			}
		}
	}
}
