/*
 * A temporary folder gets two new clips of the listed types, a text file, a clip in an excluded
 * subfolder and a clip already stored. The scan runs through the filter dialog that its answer
 * fills in. The test then waits for the scan to end and checks which rows are marked new and which
 * filter values were saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using hvdb.Properties;
using Xunit;
using static hvdb.Tests.Harness;

namespace hvdb.Tests
{
    public class ScanTests
    {
        [Fact]
        public void Scan_lists_new_clips_of_the_listed_types_outside_excluded_folders()
        {
            NewCatalogue();
            string dir = Path.Combine(Path.GetTempPath(), "hvdb-scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            Directory.CreateDirectory(Path.Combine(dir, "skip"));
            foreach (string file in new[] { "new.avi", "sub/deeper.mp4", "notes.txt", "skip/hidden.avi", "stored.avi" })
                File.WriteAllText(Path.Combine(dir, file), "");
            // The row is stored under the same folder, so the scan does not list stored.avi as
            // new.
            Query("INSERT INTO movies (filebase, filename, capDate, addDate) VALUES (?, 'stored.avi', '2024-01-01 00:00:00', '2024-01-01 00:00:00')", dir);

            try
            {
                Run(() =>
                {
                    frmMain main = new frmMain();
                    // The next start reads what this one saved.
                    Settings.Default.Reload();
                    string offered = null;
                    When<frmSearchFilters>(f =>
                    {
                        // The dialog's include text is kept before it is changed, to check the
                        // default that it offers.
                        offered = f.txtInclude.Text;
                        f.txtFolder.Text = dir;
                        f.txtExclude.Text = "skip";
                        f.txtInclude.Text = "avi|mp4";
                        f.AcceptButton.PerformClick();
                    });
                    Handle(main, "scanToolStripMenuItem_Click");
                    ToolStripMenuItem scan = Get<ToolStripMenuItem>(main, "scanToolStripMenuItem");
                    // The wait ends once the menu item is enabled again and the list holds more
                    // than the one stored row, or after 30 s.
                    Until(() => scan.Enabled && main.lvwMovies.Items.Count > 1);

                    // New rows are coloured green; column 0 holds "0" and column 5 the folder and
                    // file name joined with "\\".
                    string[] found = main.lvwMovies.Items.Cast<ListViewItem>()
                        .Where(row => row.ForeColor == System.Drawing.Color.Green)
                        .Select(row => row.Text + " " + row.SubItems[5].Text).OrderBy(s => s).ToArray();
                    Assert.Equal(new[] { "0 " + Path.Combine(dir, "sub") + "\\deeper.mp4", "0 " + dir + "\\new.avi" }, found);
                    // The default offered by the dialog, the saved folder and both filters are
                    // checked after the settings are reloaded.
                    Assert.Equal("avi|mpg|mpeg|mov|mp4|wmv", offered);
                    Settings.Default.Reload();
                    Assert.Equal(dir, Settings.Default.default_location);
                    Assert.Equal("skip", Settings.Default.default_exclude_dirs);
                    Assert.Equal("avi|mp4", Settings.Default.default_include_types);
                });
            }
            finally
            {
                // The folder is deleted in finally, so a failed scan still leaves no files behind.
                Directory.Delete(dir, true);
            }
            Assert.Empty(Messages);
        }
    }
}
