/*
 * Scans folders for files with chosen extensions, and holds the database helpers and texts the
 * main form uses. FileSearch walks a root folder depth first and gathers a FileProperty for each
 * file whose extension is in a '|'-separated list, skipping excluded immediate subfolders. It then
 * turns every file for which parent.movie_added returns false into a ListViewItem, hands the list
 * to parent.f_files, and reports progress through parent.backWorker as it goes. SQLquery runs one
 * SQL statement per call on parent.myConn, a DBconnection that is opened and closed around each
 * statement. Language holds every UI text in Swedish or English.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb; 




namespace hvdb
{
    /// <summary>
    /// One instance serves one scan: f_files and items only grow and are never cleared, so running
    /// the search twice on the same object would list the first run's files again alongside the
    /// second.
    /// </summary>
    public class FileSearch
    {
        
        // assign to search gui
        frmMain parent;
        /// <summary>
        /// ex and inc are '|'-separated lists: ex names subfolders of the root to skip, and inc
        /// lists extensions without the dot, so "avi|mpg" searches for "*.avi" and "*.mpg".
        /// </summary>
        string ex;
        string inc;
        /// <summary>
        /// Collects one FileProperty per file found, in the order folders are visited; an extension
        /// listed twice in inc adds the same file twice.
        /// </summary>
        System.Collections.ArrayList f_files = new System.Collections.ArrayList();
        string directory = "";
        /// <summary>
        /// ListViewItems built for the files that pass parent.movie_added; at the end of the scan
        /// the form's f_files is pointed at this same list.
        /// </summary>
        public System.Collections.ArrayList items = new System.Collections.ArrayList();
        
        public FileSearch(frmMain p, string dir = @"C:\", string exclude = "", string include = "")
        {
            directory = dir;
            parent = p;
            ex = exclude;
            inc = include;
        }
        
        
        /// <summary>
        /// Matches the DoWorkEventHandler signature so it can be attached to a BackgroundWorker's
        /// DoWork; sender and e are not read, and the whole scan runs inside this call.
        /// </summary>
        public void bw_search(object sender, DoWorkEventArgs e)
        {
            search_in_dir();
        }
        
        /// <summary>
        /// Runs the scan in fixed steps, each followed by a ReportProgress call with its share of
        /// the bar: 5 once the search label is set, 10 after all folders are read, 10 to 95 while
        /// items are built, and 100 once the list is handed to the form.
        /// </summary>
        void search_in_dir()
        {
            int i = 0;
            
            char[] delimiters = {'|'};
            string dir = directory;
            // search_label is always written before the ReportProgress call that follows it, so
            // each reported percentage comes with its matching text.
            parent.search_label =  parent.lang.searching + "...";
            
            // show label
            parent.backWorker.ReportProgress(5);
            
            // delimit the extension filters with char '|'
            String[] filter = inc.Split(delimiters);
            String[] exclude = ex.Split(delimiters);
            
            for ( i = 0; i < exclude.Length; i++) {
                // Joining with the root turns entries into full paths as GetDirectories returns
                // them, whatever the separator and whether or not dir ends with one. So only
                // immediate subfolders of dir can be excluded, and only by exact, case-sensitive
                // match. An empty exclude string yields dir itself, which matches no subfolder.
                exclude[i] = Path.Combine(dir, exclude[i]);
            }
                       
            // search the folders specified, and then search the selected folder
            try {
                
                // Subfolders are read before the root's own files, and search_dir collects each
                // subfolder's files only after its children, so f_files lists the deepest files
                // first and the root's files last.
                search_dir(dir, filter, exclude);
                
                search_files(dir, filter);
                
            }
	        catch (Exception e) {
                System.Diagnostics.Debug.WriteLine(e.Message);
            }
            
            parent.search_label = parent.lang.found + ": " + f_files.Count.ToString();
            parent.backWorker.ReportProgress(10);
            
            // Spreads 85 percent over the files found: with 17 files each step is 5.0, so file i =
            // 16 reports 10 + 5.0 × 17 = 95. With no files the division gives double infinity
            // rather than throwing, and the loop below does not run.
            double total_progress = 85.0 / f_files.Count;
            int add_progress = 10;
            int progress = 10;
            int items = 0;
            

            // Progress is taken from the index i, not from the count of added files, so skipped
            // files leave gaps in the reported values and the last report reaches 95 only if the
            // final file is added.
            for (i = 0; i < f_files.Count; i++)
            {
                
                FileProperty m = (FileProperty)f_files[i];
                // The check receives the folder and the file name with its extension, such as
                // "C:\Clips" and "a.avi"; files it reports as present get no item and no progress
                // report.
                if(!parent.movie_added(m.dir,m.file + m.extension)){
                    
                    ListViewItem lvi_add = new ListViewItem();
                    // Each item has seven columns in fixed order; only the date, the file name and
                    // the full path come from the file, while "0", "0:00", "" and "False" are
                    // written as fixed text.
                    lvi_add.Text = "0";
                    // The culture-formatted creation time is shown down to minutes, in the
                    // culture's short date and time.
                    lvi_add.SubItems.Add(DateTime.Parse(m.created).ToString("g"));
                    lvi_add.SubItems.Add("0:00");
                    lvi_add.SubItems.Add(m.file);
                    lvi_add.SubItems.Add("");
                    lvi_add.SubItems.Add(m.dir + "\\" + m.file + m.extension);
                    lvi_add.SubItems.Add("False");
                    
                    lvi_add.ForeColor = System.Drawing.Color.Green;
                    this.items.Add(lvi_add);
                    
                    progress = Convert.ToInt32(add_progress + (total_progress * (i + 1)));
                    parent.search_label = parent.lang.checking + ": " + (i + 1).ToString() + "/" + f_files.Count.ToString();
                    
                    parent.backWorker.ReportProgress(progress);
                    
                    
                    // items here is a local counter that hides the field of the same name, which
                    // is why the list is reached as this.items.
                    items = items + 1;
                }
                
            }
            parent.search_label = parent.lang.added + ": " + items.ToString();
            
            // ArrayList is a reference type, so the form and this object now share one list rather
            // than two copies.
            parent.f_files = this.items;
            parent.backWorker.ReportProgress(100);
        }
        
        /// <summary>
        /// Recurses depth first: for each immediate subfolder of dir that is not excluded, it first
        /// descends into that folder and then collects the folder's own files. Files directly in
        /// dir are not collected here; search_in_dir does that for the root.
        /// </summary>
        void search_dir(string dir, Array filter, Array exclude)
        {
            bool do_directory = true;
            try
            {
                string[] folder = Directory.GetDirectories(dir);

                for (int i = 0; i < folder.Length; i++)
                {
                    // Reset for every folder, so one excluded folder does not cause its later
                    // siblings to be skipped.
                    do_directory = true;
                    //find the folder in the exclude array
                    foreach (string ex in exclude)
                    {
                        // Compares full paths exactly; the same exclude array is passed down
                        // unchanged, so the test is repeated at every depth.
                        if (folder[i] == ex)
                        {
                            do_directory = false;
                        }
                    }

                    // if the folder is not excluded, search it
                    if (do_directory == true)
                    {
                        search_dir(folder[i], filter, exclude);
                        search_files(folder[i], filter);
                    }
                    
                }
            }
            catch (Exception e) {
                // An error here, such as access denied, means dir itself cannot be listed, so
                // its subfolders are skipped. Files already collected stay.
                System.Diagnostics.Debug.WriteLine(e);
            }
            
        }

        /// <summary>
        /// Lists only files directly in dir, with one Directory.GetFiles call per extension. One
        /// try wraps the whole loop, so if any call throws, the extensions after it are not
        /// searched in this folder, while files already added stay.
        /// </summary>
        void search_files(string dir, Array filter)
        {
            
            try
            {
                foreach (string fil in filter)
                {
                
                    string[] files = Directory.GetFiles(dir, "*." + fil);
                

                    for (int i = 0; i < files.Length; i++)
                    {
                    
                        // Both timestamps are stored as strings formatted with the current
                        // culture; search_in_dir later reads the creation time back with
                        // DateTime.Parse under that same culture.
                        f_files.Add(new FileProperty(files[i], File.GetLastWriteTime(files[i]).ToString(), File.GetCreationTime(files[i]).ToString(), dir));
                    } 
                
                }
            }
            catch (Exception e) {
                // A folder whose files cannot be listed, such as one that denies access, is
                // skipped; the scan goes on with its sibling folders.
                System.Diagnostics.Debug.WriteLine(e);
            }
           
        }

    }
    
    
    /// <summary>
    /// Each method runs the given SQL text as-is through ExecuteNonQuery on p.myConn.conn, opening
    /// the connection first and closing it in finally. The data adapter only holds the command, so
    /// update, insert and delete act alike for any statement; error and lastQuery describe the most
    /// recent call.
    /// </summary>
    public class SQLquery
    {
        /// <summary>
        /// Empty after a successful call; otherwise the full text of the exception, stack trace
        /// included.
        /// </summary>
        public string error = "";
        public string lastQuery = "";
        
        /// <summary>
        /// Returns true once the statement runs, even if it touched no rows, and false if opening
        /// the connection or running the statement throws.
        /// </summary>
        public bool update(string SQL, frmMain p)
        {
            
            lastQuery = SQL;
            try
            {
                
                // If Open throws, the catch records the error and finally still calls close.
                p.myConn.connect();
                
                OleDbCommand myCmd = new OleDbCommand(SQL, p.myConn.conn);
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.UpdateCommand = myCmd;
                adapter.UpdateCommand.ExecuteNonQuery();
                
                error = "";
                
                return true;
            }
            catch (Exception e)
            {
                error = e.ToString();
                
                return false;
            }
            finally
            {
                // Closing after every statement means no connection stays open between calls; each
                // call opens its own.
                p.myConn.close();
            }
        }
        
        /// <summary>
        /// Works exactly like update; only the adapter property holding the command differs.
        /// </summary>
        public bool insert(string SQL, frmMain p)
        {
            lastQuery = SQL;
            try
            {
                
                p.myConn.connect();
                
                OleDbCommand myCmd = new OleDbCommand(SQL, p.myConn.conn);
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.InsertCommand = myCmd;
                adapter.InsertCommand.ExecuteNonQuery();
                
                error = "";
                
                return true;
            }
            catch (Exception e)
            {
                
                error = e.ToString();
                
                return false;
            }
            finally
            {
                p.myConn.close();
            }
        }
        
        /// <summary>
        /// Works exactly like update, and returns true even when no row matched.
        /// </summary>
        public bool delete(string SQL, frmMain p)
        {
            lastQuery = SQL;
            try
            {
                
                p.myConn.connect();
                
                OleDbCommand myCmd = new OleDbCommand(SQL, p.myConn.conn);
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.DeleteCommand = myCmd;
                adapter.DeleteCommand.ExecuteNonQuery();
                
                error = "";
                
                return true;
            }
            catch (Exception e)
            {
                error = e.ToString();
                return false;
            }
            finally
            {
                p.myConn.close();
            }
        }
        
    }
    
    /// <summary>
    /// Holds every UI text as a public field. A new instance starts with Swedish texts, set_lang
    /// rewrites all of them at once, and lang_set holds the display name of the active language.
    /// </summary>
    public class Language
    {
        
        // data
        public string connection_error = "Det går tyvärr inte att koppla upp dig mot databasen.";
        /// <summary>
        /// When passed to string.Format, {0} takes the folder and {1} the file name, so every
        /// translation must keep both placeholders.
        /// </summary>
        public string connection_error_try = "Kontrollera att databasen ligger i mappen '{0}' och döpt exakt till '{1}'.";
        public string query_error = "Det har uppstått ett fel.";
        public string save_changed = "Du har osparade ändringar. Vill du spara dessa nu?";
        public string remove_confirm = "Vill du verkligen ta bort det här klippet från databasen? Information som du har sparat om klippet kommer att försvinna för alltid!";
        public string save = "Spara?";
        public string choose_date = "Välj datum";
        public string unspecified = "Ej valt";
        public string movie_added = "Klippet som du försöker lägga till finns redan i databasen!";
        
        // control labels
        public string ctrl_date = "Datum";
        public string ctrl_length = "Längd";
        public string ctrl_title = "Titel";
        public string ctrl_description = "Beskrivning";
        public string ctrl_id = "ID";
        public string ctrl_file_path = "Sökväg";
        public string ctrl_location = "Plats";
        public string ctrl_shooter = "Filmare";
        public string ctrl_keeper = "Viktig";
        public string ctrl_indoor = "Inomhus";
        public string ctrl_addedon = "Tillagd";
        public string ctrl_locked = "Låst";
        public string ctrl_people = "Personer";
        public string ctrl_tags = "Taggar";
        public string ctrl_save = "Spara";
        public string ctrl_saveclose = "Spara och stäng";
        public string ctrl_cancel = "Avbryt";
        public string ctrl_ok = "OK";
        public string ctrl_new = "Ny";
        public string ctrl_menu_file = "Arkiv";
        public string ctrl_menu_scan = "Scanna";
        public string ctrl_menu_exit = "Avsluta";
        public string ctrl_menu_lang = "Språk";
        public string ctrl_menu_settings = "Inställningar";
        public string ctrl_menu_help = "Hjälp";
        public string ctrl_menu_about = "Om";
        public string ctrl_menu_update = "Uppdatera";
        public string ctrl_play_movie = "Spela filmen";
        public string ctrl_remove_clip = "Ta bort klipp";
        public string ctrl_information = "Information";
        public string ctrl_content = "Innehåll";
        public string file_extracted = "Utvunnet från filnamn";
        public string file_modified = "Senast ändrad";
        public string file_created = "Skapad";
        public string custom = "Anpassat";
        public string lang_set = "Svenska";
        public string lang_sv = "Svenska";
        public string lang_en = "Engelska";
        
        // frmInfo
        public string movie_details = "Klippinformation";
        public string add = "Lägg till";
        public string added = "La till";
        public string checking = "Kollar";
        public string found = "Hittade";
        public string searching = "Söker";
        public string search_filters = "Sökfilter";
        public string exclude_dirs = "Exkludera underkataloger";
        public string include_types = "Inkludera filtyper";
        public string update_available = "Det finns en uppdatering! Vill du ladda ner den nu?";
        public string update_no = "Du har den senaste versionen!";


        
        // methods
        public void set_lang(string lang)
        {
            // Only the exact, case-sensitive string "sv" selects Swedish; any other value,
            // including null, "SV" or "en", selects English. The Swedish branch differs from the
            // starting field values in three texts, the scan menu, play and remove labels, so a
            // fresh instance reads differently from one after set_lang("sv").
            if (lang == "sv")
            {
                // data
                connection_error = "Det går tyvärr inte att koppla upp dig mot databasen.";
                connection_error_try = "Kontrollera att databasen ligger i mappen '{0}' och döpt exakt till '{1}'.";
                query_error = "Det har uppstått ett fel.";
                save_changed = "Du har osparade ändringar. Vill du spara dessa nu?";
                remove_confirm = "Vill du verkligen ta bort det här klippet från databasen? Information som du har sparat om klippet kommer att försvinna för alltid!";
                save = "Spara?";
                choose_date = "Välj datum";
                unspecified = "Ej valt";
                movie_added = "Klippet som du försöker lägga till finns redan i databasen!";

                // control labels
                ctrl_date = "Datum";
                ctrl_length = "Längd";
                ctrl_title = "Titel";
                ctrl_description = "Beskrivning";
                ctrl_id = "ID";
                ctrl_file_path = "Sökväg";
                ctrl_location = "Plats";
                ctrl_shooter = "Filmare";
                ctrl_keeper = "Viktig";
                ctrl_indoor = "Inomhus";
                ctrl_addedon = "Tillagd";
                ctrl_locked = "Låst";
                ctrl_people = "Personer";
                ctrl_tags = "Taggar";
                ctrl_save = "Spara";
                ctrl_saveclose = "Spara och stäng";
                ctrl_cancel = "Avbryt";
                ctrl_ok = "OK";
                ctrl_new = "Ny";
                ctrl_menu_file = "Arkiv";
                ctrl_menu_scan = "Scanna mapp";
                ctrl_menu_exit = "Avsluta";
                ctrl_menu_lang = "Språk";
                ctrl_menu_settings = "Inställningar";
                ctrl_menu_help = "Hjälp";
                ctrl_menu_about = "Om";
                ctrl_menu_update = "Uppdatera";
                ctrl_play_movie = "Spela klippet";
                ctrl_remove_clip = "Ta bort klippet";
                ctrl_information = "Information";
                ctrl_content = "Innehåll";
                file_extracted = "Utvunnet från filnamn";
                file_modified = "Senast ändrad";
                file_created = "Skapad";
                custom = "Anpassat";
                lang_sv = "Svenska";
                lang_en = "Engelska";
                
                // frmInfo

                movie_details = "Klippinformation";
                add = "Lägg till";
                added = "La till";
                checking = "Kollar";
                found = "Hittade";
                searching = "Söker";
                search_filters = "Sökfilter";
                exclude_dirs = "Exkludera underkataloger";
                include_types = "Inkludera filtyper";    
                update_available = "Det finns en uppdatering! Vill du ladda ner den nu?";
                update_no = "Du har den senaste versionen!";

                // Copies the freshly set lang_sv, so lang_set reads "Svenska".
                lang_set = lang_sv;
            }
            else
            {
                connection_error = "Unfortunately you cannot connect to the database.";
                // Translations of this text must keep both the {0} and {1} placeholders used by
                // string.Format.
                connection_error_try = "Please make sure that the database is put in folder '{0}' and named exactly '{1}'.";
                query_error = "There has been an error.";
                save_changed = "You have unsaved changes. Do you want to save them now?";
                remove_confirm = "Do you really want to remove this clip from the database? Clip information which you have saved will be erased forever!";
                save = "Save?";
                choose_date = "Choose date";
                unspecified = "Not choosen";
                movie_added = "The clip which you are trying to add already exists in the database!";

                // control labels
                ctrl_date = "Date";
                ctrl_length = "Length";
                ctrl_title = "Title";
                ctrl_description = "Description";
                ctrl_id = "ID";
                ctrl_file_path = "Path";
                ctrl_location = "Location";
                ctrl_shooter = "Shooter";
                ctrl_keeper = "Keeper";
                ctrl_indoor = "Indoor";
                ctrl_addedon = "Added";
                ctrl_locked = "Locked";
                ctrl_people = "People";
                ctrl_tags = "Tags";
                ctrl_save = "Save";
                ctrl_saveclose = "Save and close";
                ctrl_cancel = "Cancel";
                ctrl_ok = "OK";
                ctrl_new = "New";
                ctrl_menu_file = "File";
                ctrl_menu_scan = "Scan folder";
                ctrl_menu_exit = "Exit";
                ctrl_menu_lang = "Language";
                ctrl_menu_settings = "Settings";
                ctrl_menu_help = "Help";
                ctrl_menu_about = "About";
                ctrl_menu_update = "Update";
                ctrl_play_movie = "Play clip";
                ctrl_remove_clip = "Remove clip";
                ctrl_information = "Information";
                ctrl_content = "Content";
                file_extracted = "Extracted from file name";
                file_modified = "Last modified";
                file_created = "Created";
                custom = "Custom";
                lang_sv = "Swedish";
                lang_en = "English";
                
                // frmInfo
                movie_details = "Clip details";
                add = "Add";
                added = "Added";
                checking = "Checking";
                found = "Found";
                searching = "Searching";
                search_filters = "Search filters";
                exclude_dirs = "Exclude sub folders";
                include_types = "Include file types";
                update_available = "There's an update available. Do you want to download it?";
                update_no = "You have the latest version!";

                // Assigned after lang_en, so lang_set takes the name just written; language names
                // are shown in the active language, so in English lang_sv reads "Swedish".
                lang_set = lang_en;
            }
        }


        
    }
    
    /// <summary>
    /// Builds a Jet OLE DB connection to Database.mdb in the "Home Video Database" folder under the
    /// user's application data folder. The constructor only creates the connection object; the file
    /// is not opened until connect.
    /// </summary>
    public class DBconnection
    {
        /// <summary>
        /// A private Language on which set_lang is never called, so the error message below is
        /// always in Swedish.
        /// </summary>
        Language lang = new Language();
        /// <summary>
        /// Shared with SQLquery, which passes it to each OleDbCommand it builds.
        /// </summary>
        public OleDbConnection conn;
        

        public DBconnection()
        {

            try
            {
                // Creating an OleDbConnection parses the connection string but does not open it,
                // so a missing database file surfaces as an exception from connect, not here.
                conn = new OleDbConnection("PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source = " + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Home Video Database\Database.mdb");
            }
            catch (Exception e)
            {

                // Shows the folder and file name the connection string points to, filled into
                // connection_error_try's placeholders.
                MessageBox.Show(lang.connection_error + "\n\n" + e.Message + "\n\n" + string.Format(lang.connection_error_try, System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Home Video Database", "Database.mdb"));
            }
        }


        /// <summary>
        /// Opening a connection that is already open throws InvalidOperationException, so each
        /// connect must be paired with close, as SQLquery does in finally.
        /// </summary>
        public void connect()
        {
            conn.Open();
        }

        /// <summary>
        /// Closing an already closed OleDbConnection does not throw, so close is harmless after a
        /// failed connect.
        /// </summary>
        public void close()
        {
            conn.Close();
        }
    }  
    
    /// <summary>
    /// Describes one found file: the name parts come from the path, the date and time may be read
    /// from the file name, and dateToUse picks which timestamp getSelectedDate returns.
    /// </summary>
    public class FileProperty
    {
        
        public string path = "";
        public string lastChange = "";
        public string created = "";
        public string file = "";
        public string extension = "";
        /// <summary>
        /// Defaults kept when the file name holds no date or time, so such a file yields a stamp of
        /// the two defaults joined by a space.
        /// </summary>
        public string dateFromName = "1950-01-01";
        public string timeFromName = "00:00:00";
        /// <summary>
        /// 1 selects the stamp from the file name, 2 the last write time, and any other value,
        /// including the default 3, the creation time.
        /// </summary>
        public int dateToUse = 3;
        public string dir= "";
        
        
        /// <summary>
        /// p is the full path, l the last write time and c the creation time, both times as already
        /// formatted strings.
        /// </summary>
        public FileProperty(string p, string l, string c, string d)
        {
            path = p;
            lastChange = l;
            created = c;
            file = Path.GetFileNameWithoutExtension(p);
            // Keeps the leading dot, so "a.avi" gives ".avi", and file plus extension rebuilds the
            // file name.
            extension = Path.GetExtension(p);
            dir = Path.GetDirectoryName(p);
            
            System.Text.RegularExpressions.Match m;
            
            // Takes the first run of four, two and two digits joined by hyphens anywhere in the
            // name, with no range check: "x 1111-22-33 44_55_66" gives "1111-22-33", and a longer
            // digit run such as "12345-67-89" matches from its second digit.
            m = System.Text.RegularExpressions.Regex.Match(file, "([0-9]{4}-[0-9]{2}-[0-9]{2})");
            if(m.Success){
                dateFromName = m.Value;
            }
            
            // The same name gives "44_55_66", stored as "44:55:66" after underscores become
            // colons.
            m = System.Text.RegularExpressions.Regex.Match(file, "([0-9]{2}_[0-9]{2}_[0-9]{2})");
            if(m.Success){
                timeFromName = m.Value.Replace("_", ":");
            }
            
        }
        
        /// <summary>
        /// Joins date and time with one space; when the name holds neither, the result is the two
        /// defaults.
        /// </summary>
        public string stampFromFile()
        {
            return dateFromName + " " + timeFromName;
        }
        
        /// <summary>
        /// Returns the strings as stored, so the creation and last write values keep their culture
        /// format, while the file name stamp always has the shape of four digits, two, two, then
        /// two, two, two.
        /// </summary>
        public string getSelectedDate()
        {
            if (dateToUse == 1)
            {
                return stampFromFile();
            }
            else if (dateToUse == 2)
            {
                return lastChange;
            }
            else
            {
                return created;
            }
        }
        
    }
    
    
}
