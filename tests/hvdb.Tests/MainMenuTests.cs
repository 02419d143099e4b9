/*
 * Each test here drives the main window on the shared UI thread that Run provides. NewCatalogue
 * builds a fresh catalogue first, and menu handlers are then called by reflection. The tests check
 * list rows, database rows, saved settings and the message-box texts gathered in Messages. Answers
 * queued with WhenMessage are used in order, and any message box left unanswered is cancelled but
 * still recorded. The update test starts one local python server per served version and points
 * http_proxy at the port that server listens on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using hvdb.Properties;
using Xunit;
using static hvdb.Tests.Harness;

namespace hvdb.Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void Remove_drops_found_rows_and_deletes_stored_clips_but_not_locked_ones()
        {
            NewCatalogue();
            Query("INSERT INTO movies (filebase, filename, capDate, addDate) VALUES ('/clips', 'a.avi', '2024-05-01 10:20:30', '2024-06-02 08:00:00')");
            Query("INSERT INTO movies (filebase, filename, capDate, addDate, locked) VALUES ('/clips', 'b.avi', '2024-05-02 10:20:30', '2024-06-02 08:00:00', TRUE)");
            Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                ToolStripMenuItem remove = Get<ToolStripMenuItem>(main, "removeClipToolStripMenuItem");
                // Rows are listed by capture date, so a.avi (05-01) is at index 0 and the locked
                // b.avi (05-02) at index 1.
                ListViewItem stored = main.lvwMovies.Items[0], locked = main.lvwMovies.Items[1];

                // With a locked row selected, the menu item is disabled but keeps its image and
                // shows its locked wording.
                locked.Selected = true;
                Assert.False(remove.Enabled);
                Assert.NotNull(remove.Image);
                Assert.Equal("Ta bort klippet (låst)", remove.Text);

                // This row exists only in the list and not in the database. Removing it opens no
                // message box, since Messages ends up holding just the one confirmation from the
                // stored clip.
                ListViewItem found = main.lvwMovies.Items.Add(new ListViewItem(new[] { "0", "", "0:00", "c", "", "/clips\\c.avi", "False" }));
                found.Selected = true;
                Assert.True(remove.Enabled);
                Handle(main, "removeClipToolStripMenuItem_Click");
                Assert.DoesNotContain(found, main.lvwMovies.Items.Cast<ListViewItem>());

                stored.Selected = true;
                // The stored clip asks for confirmation, and the Yes answer lets both its list row
                // and its database row go.
                WhenMessage(DialogResult.Yes);
                Handle(main, "removeClipToolStripMenuItem_Click");
                Assert.Equal(new[] { locked }, main.lvwMovies.Items.Cast<ListViewItem>());
                Assert.Equal(new[] { new[] { "b.avi" } }, Query("SELECT filename FROM movies"));
            });
            // Harness records a message box as title, ": " and text, so this one entry is the
            // confirmation that the stored clip asked for.
            Assert.Equal(new[] { "Ta bort klippet: " + new Language().remove_confirm }, Messages);
        }

        [Fact]
        public void Language_choice_changes_the_texts_and_is_kept_for_the_next_start()
        {
            NewCatalogue();
            Run(() =>
            {
                frmMain main = new frmMain();
                Handle(main, "englishToolStripMenuItem_Click");
                Assert.Equal("Title", Get<ColumnHeader>(main, "clnTitle").Text);
                Assert.Equal("Scan folder", Get<ToolStripMenuItem>(main, "scanToolStripMenuItem").Text);
                Assert.Equal("Remove clip", Get<ToolStripMenuItem>(main, "removeClipToolStripMenuItem").Text);
                Assert.Equal("English", Get<ToolStripStatusLabel>(main, "lblLanguage").Text);
                Assert.False(Get<ToolStripMenuItem>(main, "englishToolStripMenuItem").Enabled);
                Assert.True(Get<ToolStripMenuItem>(main, "swedishToolStripMenuItem").Enabled);
                // Reload reads the settings back from storage, so the check sees what was saved
                // and not just the value held in memory.
                Settings.Default.Reload();
                Assert.Equal("en", Settings.Default.default_lang);
                // A second window built after the switch starts in English, which shows the choice
                // carries over to the next start.
                Assert.Equal("Title", Get<ColumnHeader>(new frmMain(), "clnTitle").Text);

                Handle(main, "swedishToolStripMenuItem_Click");
                Assert.Equal("Titel", Get<ColumnHeader>(main, "clnTitle").Text);
                Assert.Equal("Arkiv", Get<ToolStripMenuItem>(main, "fileToolStripMenuItem").Text);
                Assert.False(Get<ToolStripMenuItem>(main, "swedishToolStripMenuItem").Enabled);
                Settings.Default.Reload();
                Assert.Equal("sv", Settings.Default.default_lang);
            });
        }

        [Fact]
        public void Update_check_compares_the_served_version_with_the_program()
        {
            NewCatalogue();
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so that the servers can bind the same port later.
            TcpListener free = new TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Requests that go through the default proxy are sent to the local port, where each
            // server answers.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            Language sv = new Language();

            // The first served version must give the "no update" text and the second the "update
            // available" text. The second also carries the version cut to three parts, "1.10.0",
            // which the check at the end expects.
            foreach (string latest in new[] { "1.0.0.0", "1.10.0.0" })
            {
                Process server = UpdateServer(latest, port);
                try
                {
                    Run(() =>
                    {
                        frmMain main = new frmMain();
                        // Each run answers its one message box with No, so nothing further follows
                        // the check.
                        WhenMessage(DialogResult.No);
                        Call(main, "check_update");
                    });
                }
                finally
                {
                    // The server is killed and awaited so that the port is free for the next
                    // server and for the run with no server at all.
                    server.Kill();
                    server.WaitForExit();
                }
            }
            // With no server to answer, the error is shown and the program goes on.
            Run(() => Call(new frmMain(), "check_update"));
            // The first two entries have the menu's title and come in the order the versions were
            // served.
            Assert.Equal(new[] { sv.ctrl_menu_update + ": " + sv.update_no, sv.ctrl_menu_update + ": " + sv.update_available + "\n\n1.10.0" }, Messages.Take(2));
            // The error box has an empty title, so its entry starts with ": ".
            Assert.StartsWith(": " + sv.query_error, Messages[2]);
        }

        /// <summary>Starts the update server stand-in and waits until it answers.</summary>
        static Process UpdateServer(string latest, int port)
        {
            // The script sits five folders up from the test output folder.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update-server/update_server.py"));
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + latest + " " + port) { UseShellExecute = false });
            // Up to 100 tries, 50 ms apart (about 5 s), are made until a connection succeeds. If
            // none does, the process is returned anyway and the message checks fail.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return server; }
                catch (SocketException) { System.Threading.Thread.Sleep(50); }
            }
            return server;
        }
    }
}
